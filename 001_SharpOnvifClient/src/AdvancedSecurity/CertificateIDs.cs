/*
 * Wraps a list of certificate IDs, one CertificateID element per entry, and keeps any attributes
 * on the element. Reading appends each matching element's text to the array and writing loops over
 * it; both arrays go to Trim when reading ends, and a null ID array writes nothing.
 */
namespace SharpOnvifClient.AdvancedSecurity;

using SharpOnvifCommon.Xml;
using System.Xml;
using System.Xml.Serialization;

[XmlType(Namespace=
"http://www.onvif.org/ver10/advancedsecurity/wsdl")]
public class CertificateIDs : XmlContract
{    
    private string[] certificateIDField;    
    private XmlAttribute[] anyAttrField;

    /// <summary>
    /// Repeats: each array entry becomes its own CertificateID element, in array order.
    /// </summary>
    [XmlElement("CertificateID", Order=0, DataType="NCName")]
    public string[] CertificateID { 
        get {
            return this.certificateIDField;
        }
        set {
            this.certificateIDField = value;
        }
    }
    
    [XmlAnyAttribute()]
    public XmlAttribute[] AnyAttr { 
        get {
            return this.anyAttrField;
        }
        set {
            this.anyAttrField = value;
        }
    }

    protected override string XmlTypeName { get; } = "CertificateIDs";
    protected override string XmlTypeNamespace { get; } = "http://www.onvif.org/ver10/advancedsecurity/wsdl";

    protected override void WriteXmlAttributes(IXmlWriter writer)
    {
        writer.WriteAnyAttributes(this.anyAttrField);
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        if (this.certificateIDField != null) 
        {
            for (int i = 0; i < this.certificateIDField.Length; i++)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertificateID", this.certificateIDField[i]);
            }
        }
    }

    protected override bool ReadXmlAttribute(IXmlReader reader)
    {
        // All attributes are stored, and the method returns true for each one.
        reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
        return true;
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Both the name and the namespace must match; a CertificateID element in another namespace
        // returns false.
        if (reader.LocalName == "CertificateID" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
        {
            reader.Append(ref this.certificateIDField, reader.ReadElementText());
            return true;
        }

        // Child elements other than CertificateID in this namespace are refused and not kept.
        return false;
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref this.certificateIDField);
        reader.Trim(ref this.anyAttrField);
    }
}
