/*
 * Maps a distinguished name between objects and XML in the ONVIF advanced security namespace. It
 * holds one string array per named attribute kind, arrays of generic and multi-valued entries, a
 * single nested anyAttribute element and any extra XML attributes. WriteXmlAttributes emits only
 * the extra attributes, and WriteXmlContent writes the child elements in the sequence fixed by the
 * Order values on the properties. ReadXmlElement claims a child only when both its local name and
 * its namespace match, appending repeated elements to the matching array. EndXmlRead hands every
 * array field to reader.Trim. The XmlSerializer attributes and the hand-written read and write
 * methods describe the same shape and must change together.
 */
namespace SharpOnvifClient.AdvancedSecurity;

using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Linq;
using SharpOnvifCommon.Xml;

/// <summary>
/// The namespace given here must stay identical to the string returned by XmlTypeNamespace and to
/// the one used for every element read and written below.
/// </summary>
[XmlType(Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
public class DistinguishedName : XmlContract
{
    /// <summary>
    /// The fourteen string arrays from here down to generationQualifierField each collect the
    /// occurrences of one named element. A null array writes no element at all, and an array of two
    /// strings writes two sibling elements with the same name.
    /// </summary>
    private string[] countryField;

    private string[] organizationField;

    private string[] organizationalUnitField;

    private string[] distinguishedNameQualifierField;

    private string[] stateOrProvinceNameField;

    private string[] commonNameField;

    private string[] serialNumberField;

    private string[] localityField;

    private string[] titleField;

    private string[] surnameField;

    private string[] givenNameField;

    private string[] initialsField;

    private string[] pseudonymField;

    private string[] generationQualifierField;

    /// <summary>
    /// Structured entries, each written with the DNAttributeTypeAndValue schema type name and read
    /// into a fresh instance per element.
    /// </summary>
    private DNAttributeTypeAndValue[] genericAttributeField;

    /// <summary>
    /// Structured entries, each written with the MultiValuedRDN schema type name and read into a
    /// fresh instance per element.
    /// </summary>
    private MultiValuedRDN[] multiValuedRDNField;

    /// <summary>
    /// Despite its name, this holds a single child element called anyAttribute, not XML attributes;
    /// attributes on the DistinguishedName element itself are kept in anyAttrField.
    /// </summary>
    private DistinguishedNameAnyAttribute anyAttributeField;

    private System.Xml.XmlAttribute[] anyAttrField;

    /// <summary>
    /// The Order values 0 to 16 on these properties give the element sequence for XmlSerializer,
    /// and WriteXmlContent repeats that sequence by hand. A new element therefore needs both an
    /// Order slot and a write step in the matching position.
    /// </summary>
    [XmlElement("Country", Order = 0)]
    public string[] Country
    {
        get
        {
            return this.countryField;
        }

        set
        {
            this.countryField = value;
        }
    }

    [XmlElement("Organization", Order = 1)]
    public string[] Organization
    {
        get
        {
            return this.organizationField;
        }

        set
        {
            this.organizationField = value;
        }
    }

    [XmlElement("OrganizationalUnit", Order = 2)]
    public string[] OrganizationalUnit
    {
        get
        {
            return this.organizationalUnitField;
        }

        set
        {
            this.organizationalUnitField = value;
        }
    }

    [XmlElement("DistinguishedNameQualifier", Order = 3)]
    public string[] DistinguishedNameQualifier
    {
        get
        {
            return this.distinguishedNameQualifierField;
        }

        set
        {
            this.distinguishedNameQualifierField = value;
        }
    }

    [XmlElement("StateOrProvinceName", Order = 4)]
    public string[] StateOrProvinceName
    {
        get
        {
            return this.stateOrProvinceNameField;
        }

        set
        {
            this.stateOrProvinceNameField = value;
        }
    }

    [XmlElement("CommonName", Order = 5)]
    public string[] CommonName
    {
        get
        {
            return this.commonNameField;
        }

        set
        {
            this.commonNameField = value;
        }
    }

    [XmlElement("SerialNumber", Order = 6)]
    public string[] SerialNumber
    {
        get
        {
            return this.serialNumberField;
        }

        set
        {
            this.serialNumberField = value;
        }
    }

    [XmlElement("Locality", Order = 7)]
    public string[] Locality
    {
        get
        {
            return this.localityField;
        }

        set
        {
            this.localityField = value;
        }
    }

    [XmlElement("Title", Order = 8)]
    public string[] Title
    {
        get
        {
            return this.titleField;
        }

        set
        {
            this.titleField = value;
        }
    }

    [XmlElement("Surname", Order = 9)]
    public string[] Surname
    {
        get
        {
            return this.surnameField;
        }

        set
        {
            this.surnameField = value;
        }
    }

    [XmlElement("GivenName", Order = 10)]
    public string[] GivenName
    {
        get
        {
            return this.givenNameField;
        }

        set
        {
            this.givenNameField = value;
        }
    }

    [XmlElement("Initials", Order = 11)]
    public string[] Initials
    {
        get
        {
            return this.initialsField;
        }

        set
        {
            this.initialsField = value;
        }
    }

    [XmlElement("Pseudonym", Order = 12)]
    public string[] Pseudonym
    {
        get
        {
            return this.pseudonymField;
        }

        set
        {
            this.pseudonymField = value;
        }
    }

    [XmlElement("GenerationQualifier", Order = 13)]
    public string[] GenerationQualifier
    {
        get
        {
            return this.generationQualifierField;
        }

        set
        {
            this.generationQualifierField = value;
        }
    }

    [XmlElement("GenericAttribute", Order = 14)]
    public DNAttributeTypeAndValue[] GenericAttribute
    {
        get
        {
            return this.genericAttributeField;
        }

        set
        {
            this.genericAttributeField = value;
        }
    }

    [XmlElement("MultiValuedRDN", Order = 15)]
    public MultiValuedRDN[] MultiValuedRDN
    {
        get
        {
            return this.multiValuedRDNField;
        }

        set
        {
            this.multiValuedRDNField = value;
        }
    }

    /// <summary>
    /// No element name is given, so XmlSerializer uses the property name anyAttribute, which is
    /// also the literal that WriteXmlContent and ReadXmlElement use.
    /// </summary>
    [XmlElement(Order = 16)]
    public DistinguishedNameAnyAttribute anyAttribute
    {
        get
        {
            return this.anyAttributeField;
        }

        set
        {
            this.anyAttributeField = value;
        }
    }

    /// <summary>
    /// XmlAnyAttribute gathers attributes that no property claims; this type declares no named
    /// attributes, so every attribute on the element lands here.
    /// </summary>
    [XmlAnyAttribute]
    public System.Xml.XmlAttribute[] AnyAttr
    {
        get
        {
            return this.anyAttrField;
        }

        set
        {
            this.anyAttrField = value;
        }
    }

    /// <summary>
    /// Reports the schema type name; XmlTypeNamespace below repeats the namespace from the XmlType
    /// attribute on the class.
    /// </summary>
    protected override string XmlTypeName
    {
        get
        {
            return "DistinguishedName";
        }
    }

    protected override string XmlTypeNamespace
    {
        get
        {
            return "http://www.onvif.org/ver10/advancedsecurity/wsdl";
        }
    }

    /// <summary>
    /// Only the catch-all attributes are written, because the type has no named attributes.
    /// </summary>
    protected override void WriteXmlAttributes(IXmlWriter writer)
    {
        writer.WriteAnyAttributes(this.anyAttrField);
    }

    /// <summary>
    /// Each array is written element by element in Order sequence. A null array is skipped by its
    /// guard, and an empty array writes nothing because its loop never runs. For example, Country
    /// holding two strings and CommonName holding one yields Country, Country, CommonName, whatever
    /// order the properties were set in.
    /// </summary>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        if (this.countryField is not null) {
            for (int i = 0; i < this.countryField.Length; i++) {
                writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Country", this.countryField[i]);
            }
        }

        if (this.organizationField is not null) {
            for (int i = 0; i < this.organizationField.Length; i++) {
                writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Organization", this.organizationField[i]);
            }
        }

        if (this.organizationalUnitField is not null) {
            for (int i = 0; i < this.organizationalUnitField.Length; i++) {
                writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "OrganizationalUnit", this.organizationalUnitField[i]);
            }
        }

        if (this.distinguishedNameQualifierField is not null) {
            for (int i = 0; i < this.distinguishedNameQualifierField.Length; i++) {
                writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "DistinguishedNameQualifier", this.distinguishedNameQualifierField[i]);
            }
        }

        if (this.stateOrProvinceNameField is not null) {
            for (int i = 0; i < this.stateOrProvinceNameField.Length; i++) {
                writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "StateOrProvinceName", this.stateOrProvinceNameField[i]);
            }
        }

        if (this.commonNameField is not null) {
            for (int i = 0; i < this.commonNameField.Length; i++) {
                writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CommonName", this.commonNameField[i]);
            }
        }

        if (this.serialNumberField is not null) {
            for (int i = 0; i < this.serialNumberField.Length; i++) {
                writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "SerialNumber", this.serialNumberField[i]);
            }
        }

        if (this.localityField is not null) {
            for (int i = 0; i < this.localityField.Length; i++) {
                writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Locality", this.localityField[i]);
            }
        }

        if (this.titleField is not null) {
            for (int i = 0; i < this.titleField.Length; i++) {
                writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Title", this.titleField[i]);
            }
        }

        if (this.surnameField is not null) {
            for (int i = 0; i < this.surnameField.Length; i++) {
                writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Surname", this.surnameField[i]);
            }
        }

        if (this.givenNameField is not null) {
            for (int i = 0; i < this.givenNameField.Length; i++) {
                writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "GivenName", this.givenNameField[i]);
            }
        }

        if (this.initialsField is not null) {
            for (int i = 0; i < this.initialsField.Length; i++) {
                writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Initials", this.initialsField[i]);
            }
        }

        if (this.pseudonymField is not null) {
            for (int i = 0; i < this.pseudonymField.Length; i++) {
                writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Pseudonym", this.pseudonymField[i]);
            }
        }

        if (this.generationQualifierField is not null) {
            for (int i = 0; i < this.generationQualifierField.Length; i++) {
                writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "GenerationQualifier", this.generationQualifierField[i]);
            }
        }

        // Structured entries pass both the element name and a schema type name, unlike the plain
        // string writes above.
        if (this.genericAttributeField is not null) {
            for (int i = 0; i < this.genericAttributeField.Length; i++) {
                writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "GenericAttribute", this.genericAttributeField[i], "http://www.onvif.org/ver10/advancedsecurity/wsdl", "DNAttributeTypeAndValue");
            }
        }

        if (this.multiValuedRDNField is not null) {
            for (int i = 0; i < this.multiValuedRDNField.Length; i++) {
                writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "MultiValuedRDN", this.multiValuedRDNField[i], "http://www.onvif.org/ver10/advancedsecurity/wsdl", "MultiValuedRDN");
            }
        }

        // Unlike the arrays, the single anyAttribute object is passed without a null check, and
        // with null type namespace and type name.
        writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "anyAttribute", this.anyAttributeField, null, null);
    }

    /// <summary>
    /// Every attribute, whatever its name or namespace, is appended to anyAttrField and reported as
    /// handled.
    /// </summary>
    protected override bool ReadXmlAttribute(IXmlReader reader)
    {
        reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
        return true;
    }

    /// <summary>
    /// Claims a child only when its local name matches a case and its namespace is the advanced
    /// security namespace. A matching name in any other namespace breaks out of the switch and,
    /// like an unknown name, returns false, so nothing is stored for it.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case "Country":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                {
                    break;
                }

                // Append takes the field by ref so it can replace the array as each repeated
                // element is read; string-valued elements are read as text.
                reader.Append(ref this.countryField, reader.ReadElementText());
                return true;
            case "Organization":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                {
                    break;
                }

                reader.Append(ref this.organizationField, reader.ReadElementText());
                return true;
            case "OrganizationalUnit":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                {
                    break;
                }

                reader.Append(ref this.organizationalUnitField, reader.ReadElementText());
                return true;
            case "DistinguishedNameQualifier":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                {
                    break;
                }

                reader.Append(ref this.distinguishedNameQualifierField, reader.ReadElementText());
                return true;
            case "StateOrProvinceName":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                {
                    break;
                }

                reader.Append(ref this.stateOrProvinceNameField, reader.ReadElementText());
                return true;
            case "CommonName":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                {
                    break;
                }

                reader.Append(ref this.commonNameField, reader.ReadElementText());
                return true;
            case "SerialNumber":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                {
                    break;
                }

                reader.Append(ref this.serialNumberField, reader.ReadElementText());
                return true;
            case "Locality":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                {
                    break;
                }

                reader.Append(ref this.localityField, reader.ReadElementText());
                return true;
            case "Title":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                {
                    break;
                }

                reader.Append(ref this.titleField, reader.ReadElementText());
                return true;
            case "Surname":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                {
                    break;
                }

                reader.Append(ref this.surnameField, reader.ReadElementText());
                return true;
            case "GivenName":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                {
                    break;
                }

                reader.Append(ref this.givenNameField, reader.ReadElementText());
                return true;
            case "Initials":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                {
                    break;
                }

                reader.Append(ref this.initialsField, reader.ReadElementText());
                return true;
            case "Pseudonym":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                {
                    break;
                }

                reader.Append(ref this.pseudonymField, reader.ReadElementText());
                return true;
            case "GenerationQualifier":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                {
                    break;
                }

                reader.Append(ref this.generationQualifierField, reader.ReadElementText());
                return true;
            case "GenericAttribute":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                {
                    break;
                }

                // Each GenericAttribute gets a fresh DNAttributeTypeAndValue from the factory,
                // which ReadElementObject fills and Append then adds to the array.
                reader.Append(ref this.genericAttributeField, reader.ReadElementObject<DNAttributeTypeAndValue>(() => new DNAttributeTypeAndValue()));
                return true;
            case "MultiValuedRDN":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                {
                    break;
                }

                reader.Append(ref this.multiValuedRDNField, reader.ReadElementObject<MultiValuedRDN>(() => new MultiValuedRDN()));
                return true;
            case "anyAttribute":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                {
                    break;
                }

                // Assigned, not appended: if anyAttribute appears more than once, the last one
                // read replaces any earlier one.
                this.anyAttributeField = (reader.ReadElementObject<DistinguishedNameAnyAttribute>(() => new DistinguishedNameAnyAttribute()));
                return true;
        }

        // Reached for unknown names and for known names in another namespace; unlike
        // Dot1XConfiguration, this type has no catch-all element array, so such children are not
        // stored by this method.
        return false;
    }

    /// <summary>
    /// Every array field, anyAttrField included, goes to reader.Trim by ref, so the reader may swap
    /// in a different array; anyAttributeField is a single object and is not passed.
    /// </summary>
    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref this.countryField);
        reader.Trim(ref this.organizationField);
        reader.Trim(ref this.organizationalUnitField);
        reader.Trim(ref this.distinguishedNameQualifierField);
        reader.Trim(ref this.stateOrProvinceNameField);
        reader.Trim(ref this.commonNameField);
        reader.Trim(ref this.serialNumberField);
        reader.Trim(ref this.localityField);
        reader.Trim(ref this.titleField);
        reader.Trim(ref this.surnameField);
        reader.Trim(ref this.givenNameField);
        reader.Trim(ref this.initialsField);
        reader.Trim(ref this.pseudonymField);
        reader.Trim(ref this.generationQualifierField);
        reader.Trim(ref this.genericAttributeField);
        reader.Trim(ref this.multiValuedRDNField);
        reader.Trim(ref this.anyAttrField);
    }
}
