/*
 * Models a device's network capability flags as nine optional XML attributes, and keeps any other
 * attributes so they can be written back. Each value field is paired with a Specified flag.
 * WriteXmlAttributes emits an attribute only when its flag is true. ReadXmlAttribute sets the
 * value and raises the flag whenever it parses a matching attribute that has no namespace.
 * Attributes that match no named case are read with ReadAnyAttribute and appended to the AnyAttr
 * array. EndXmlRead passes that array to reader.Trim, and writing ends by passing it to
 * WriteAnyAttributes.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

/// <summary>
/// Indicates the set of network capabilities supported by the device.
/// </summary>
[XmlType(Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class NetworkCapabilities : XmlContract
{
    /// <summary>
    /// Holds the IPFilter value. It is serialized only while iPFilterFieldSpecified is true, so an
    /// unflagged value writes nothing at all, whether it is true or false.
    /// </summary>
    private bool iPFilterField;
    private bool iPFilterFieldSpecified;

    private bool zeroConfigurationField;
    private bool zeroConfigurationFieldSpecified;

    private bool iPVersion6Field;
    private bool iPVersion6FieldSpecified;

    private bool dynDNSField;
    private bool dynDNSFieldSpecified;

    private bool dot11ConfigurationField;
    private bool dot11ConfigurationFieldSpecified;

    /// <summary>
    /// Unlike most fields here this one is an int. It is parsed with ToInt32 and written through
    /// the int overload of ToXml.
    /// </summary>
    private int dot1XConfigurationsField;
    private bool dot1XConfigurationsFieldSpecified;

    private bool hostnameFromDHCPField;
    private bool hostnameFromDHCPFieldSpecified;

    /// <summary>
    /// Also an int rather than a flag, handled the same way as dot1XConfigurationsField.
    /// </summary>
    private int nTPField;
    private bool nTPFieldSpecified;

    private bool dHCPv6Field;
    private bool dHCPv6FieldSpecified;

    /// <summary>
    /// Collects attributes that no named case matched while reading. It starts null, as a reference
    /// field with no initializer.
    /// </summary>
    private XmlAttribute[] anyAttrField;

    /// <remarks>
    /// Corresponds to the XML schema attribute '{1}IPFilter'.
    /// </remarks>
    [XmlAttribute]
    public bool IPFilter
    {
        get
        {
            return this.iPFilterField;
        }

        // Assigning a value does not touch IPFilterSpecified. Callers must also set that flag to
        // true, or WriteXmlAttributes leaves IPFilter out of the output.
        set
        {
            this.iPFilterField = value;
        }
    }

    /// <remarks/>
    [XmlIgnore]
    public bool IPFilterSpecified
    {
        get
        {
            return this.iPFilterFieldSpecified;
        }

        // Setting this to false suppresses the attribute on write even when IPFilter is true.
        // Reading an IPFilter attribute with no namespace sets it back to true.
        set
        {
            this.iPFilterFieldSpecified = value;
        }
    }

    /// <remarks>
    /// Corresponds to the XML schema attribute '{1}ZeroConfiguration'.
    /// </remarks>
    [XmlAttribute]
    public bool ZeroConfiguration
    {
        get
        {
            return this.zeroConfigurationField;
        }

        set
        {
            this.zeroConfigurationField = value;
        }
    }

    /// <remarks/>
    [XmlIgnore]
    public bool ZeroConfigurationSpecified
    {
        get
        {
            return this.zeroConfigurationFieldSpecified;
        }

        set
        {
            this.zeroConfigurationFieldSpecified = value;
        }
    }

    /// <remarks>
    /// Corresponds to the XML schema attribute '{1}IPVersion6'.
    /// </remarks>
    [XmlAttribute]
    public bool IPVersion6
    {
        get
        {
            return this.iPVersion6Field;
        }

        set
        {
            this.iPVersion6Field = value;
        }
    }

    /// <remarks/>
    [XmlIgnore]
    public bool IPVersion6Specified
    {
        get
        {
            return this.iPVersion6FieldSpecified;
        }

        set
        {
            this.iPVersion6FieldSpecified = value;
        }
    }

    /// <remarks>
    /// Corresponds to the XML schema attribute '{1}DynDNS'.
    /// </remarks>
    [XmlAttribute]
    public bool DynDNS
    {
        get
        {
            return this.dynDNSField;
        }

        set
        {
            this.dynDNSField = value;
        }
    }

    /// <remarks/>
    [XmlIgnore]
    public bool DynDNSSpecified
    {
        get
        {
            return this.dynDNSFieldSpecified;
        }

        set
        {
            this.dynDNSFieldSpecified = value;
        }
    }

    /// <remarks>
    /// Corresponds to the XML schema attribute '{1}Dot11Configuration'.
    /// </remarks>
    [XmlAttribute]
    public bool Dot11Configuration
    {
        get
        {
            return this.dot11ConfigurationField;
        }

        set
        {
            this.dot11ConfigurationField = value;
        }
    }

    /// <remarks/>
    [XmlIgnore]
    public bool Dot11ConfigurationSpecified
    {
        get
        {
            return this.dot11ConfigurationFieldSpecified;
        }

        set
        {
            this.dot11ConfigurationFieldSpecified = value;
        }
    }

    /// <remarks>
    /// Corresponds to the XML schema attribute '{1}Dot1XConfigurations'.
    /// </remarks>
    [XmlAttribute]
    public int Dot1XConfigurations
    {
        get
        {
            return this.dot1XConfigurationsField;
        }

        // Like the bool properties, setting the count alone does not mark it for output.
        // Dot1XConfigurationsSpecified must also be true.
        set
        {
            this.dot1XConfigurationsField = value;
        }
    }

    /// <remarks/>
    [XmlIgnore]
    public bool Dot1XConfigurationsSpecified
    {
        get
        {
            return this.dot1XConfigurationsFieldSpecified;
        }

        set
        {
            this.dot1XConfigurationsFieldSpecified = value;
        }
    }

    /// <remarks>
    /// Corresponds to the XML schema attribute '{1}HostnameFromDHCP'.
    /// </remarks>
    [XmlAttribute]
    public bool HostnameFromDHCP
    {
        get
        {
            return this.hostnameFromDHCPField;
        }

        set
        {
            this.hostnameFromDHCPField = value;
        }
    }

    /// <remarks/>
    [XmlIgnore]
    public bool HostnameFromDHCPSpecified
    {
        get
        {
            return this.hostnameFromDHCPFieldSpecified;
        }

        set
        {
            this.hostnameFromDHCPFieldSpecified = value;
        }
    }

    /// <remarks>
    /// Corresponds to the XML schema attribute '{1}NTP'.
    /// </remarks>
    [XmlAttribute]
    public int NTP
    {
        get
        {
            return this.nTPField;
        }

        // Setting NTP does not set NTPSpecified, so an assigned value of 0 or more is still
        // skipped on write until the flag is raised.
        set
        {
            this.nTPField = value;
        }
    }

    /// <remarks/>
    [XmlIgnore]
    public bool NTPSpecified
    {
        get
        {
            return this.nTPFieldSpecified;
        }

        set
        {
            this.nTPFieldSpecified = value;
        }
    }

    /// <remarks>
    /// Corresponds to the XML schema attribute '{1}DHCPv6'.
    /// </remarks>
    [XmlAttribute]
    public bool DHCPv6
    {
        get
        {
            return this.dHCPv6Field;
        }

        set
        {
            this.dHCPv6Field = value;
        }
    }

    /// <remarks/>
    [XmlIgnore]
    public bool DHCPv6Specified
    {
        get
        {
            return this.dHCPv6FieldSpecified;
        }

        set
        {
            this.dHCPv6FieldSpecified = value;
        }
    }

    /// <remarks/>
    [XmlAnyAttribute]
    public XmlAttribute[] AnyAttr
    {
        get
        {
            return this.anyAttrField;
        }

        // Replaces the whole array of extra attributes. These are written after the nine named
        // ones by WriteXmlAttributes.
        set
        {
            this.anyAttrField = value;
        }
    }

    /// <summary>
    /// The name and namespace reported to the XmlContract base as this type's XML identity. The
    /// namespace is the same as the one in the XmlType attribute above.
    /// </summary>
    protected override string XmlTypeName => "NetworkCapabilities";

    protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/device/wsdl";

    /// <summary>
    /// Checks the flags in a fixed order: IPFilter, ZeroConfiguration, IPVersion6, DynDNS,
    /// Dot11Configuration, Dot1XConfigurations, HostnameFromDHCP, NTP, DHCPv6. Only the attributes
    /// whose Specified flag is set are emitted, each with null as the first argument to
    /// WriteAttributeString.
    /// </summary>
    protected override void WriteXmlAttributes(IXmlWriter writer)
    {
        if (this.iPFilterFieldSpecified)
        {
            // For example, with IPFilter true and IPFilterSpecified true, this writes IPFilter
            // with the text ToXml gives for true. With the flag false, nothing is written,
            // whatever the value.
            writer.WriteAttributeString(null, "IPFilter", writer.ToXml(this.iPFilterField));
        }

        if (this.zeroConfigurationFieldSpecified)
        {
            writer.WriteAttributeString(null, "ZeroConfiguration", writer.ToXml(this.zeroConfigurationField));
        }

        if (this.iPVersion6FieldSpecified)
        {
            writer.WriteAttributeString(null, "IPVersion6", writer.ToXml(this.iPVersion6Field));
        }

        if (this.dynDNSFieldSpecified)
        {
            writer.WriteAttributeString(null, "DynDNS", writer.ToXml(this.dynDNSField));
        }

        if (this.dot11ConfigurationFieldSpecified)
        {
            writer.WriteAttributeString(null, "Dot11Configuration", writer.ToXml(this.dot11ConfigurationField));
        }

        if (this.dot1XConfigurationsFieldSpecified)
        {
            // The int overload of ToXml is used here, so the attribute text comes from the
            // configuration count rather than a boolean.
            writer.WriteAttributeString(null, "Dot1XConfigurations", writer.ToXml(this.dot1XConfigurationsField));
        }

        if (this.hostnameFromDHCPFieldSpecified)
        {
            writer.WriteAttributeString(null, "HostnameFromDHCP", writer.ToXml(this.hostnameFromDHCPField));
        }

        if (this.nTPFieldSpecified)
        {
            writer.WriteAttributeString(null, "NTP", writer.ToXml(this.nTPField));
        }

        if (this.dHCPv6FieldSpecified)
        {
            writer.WriteAttributeString(null, "DHCPv6", writer.ToXml(this.dHCPv6Field));
        }

        // Runs after every named attribute, so extra attributes always follow them in the output.
        // It runs even when no Specified flag is set.
        writer.WriteAnyAttributes(this.anyAttrField);
    }

    /// <summary>
    /// Handles the attribute at the reader's current position and returns true on every path, for
    /// recognised and unrecognised attributes alike.
    /// </summary>
    protected override bool ReadXmlAttribute(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            // The when guard requires a null or empty namespace. An IPFilter attribute qualified
            // with any namespace therefore skips this case and lands in the extra-attribute path
            // instead.
            case "IPFilter" when string.IsNullOrEmpty(reader.NamespaceUri):
            {
                this.iPFilterField = reader.ToBoolean(reader.AttributeValue);
                // Raising the flag keeps a parsed false distinct from an absent attribute, so the
                // value is written back when the object is serialized again.
                this.iPFilterFieldSpecified = true;

                return true;
            }

            case "ZeroConfiguration" when string.IsNullOrEmpty(reader.NamespaceUri):
            {
                this.zeroConfigurationField = reader.ToBoolean(reader.AttributeValue);
                this.zeroConfigurationFieldSpecified = true;

                return true;
            }

            case "IPVersion6" when string.IsNullOrEmpty(reader.NamespaceUri):
            {
                this.iPVersion6Field = reader.ToBoolean(reader.AttributeValue);
                this.iPVersion6FieldSpecified = true;

                return true;
            }

            case "DynDNS" when string.IsNullOrEmpty(reader.NamespaceUri):
            {
                this.dynDNSField = reader.ToBoolean(reader.AttributeValue);
                this.dynDNSFieldSpecified = true;

                return true;
            }

            case "Dot11Configuration" when string.IsNullOrEmpty(reader.NamespaceUri):
            {
                this.dot11ConfigurationField = reader.ToBoolean(reader.AttributeValue);
                this.dot11ConfigurationFieldSpecified = true;

                return true;
            }

            case "Dot1XConfigurations" when string.IsNullOrEmpty(reader.NamespaceUri):
            {
                // Uses ToInt32 rather than ToBoolean, because this attribute carries a number.
                this.dot1XConfigurationsField = reader.ToInt32(reader.AttributeValue);
                this.dot1XConfigurationsFieldSpecified = true;

                return true;
            }

            case "HostnameFromDHCP" when string.IsNullOrEmpty(reader.NamespaceUri):
            {
                this.hostnameFromDHCPField = reader.ToBoolean(reader.AttributeValue);
                this.hostnameFromDHCPFieldSpecified = true;

                return true;
            }

            case "NTP" when string.IsNullOrEmpty(reader.NamespaceUri):
            {
                // Also parsed as an int, matching the int type of nTPField.
                this.nTPField = reader.ToInt32(reader.AttributeValue);
                this.nTPFieldSpecified = true;

                return true;
            }

            case "DHCPv6" when string.IsNullOrEmpty(reader.NamespaceUri):
            {
                this.dHCPv6Field = reader.ToBoolean(reader.AttributeValue);
                this.dHCPv6FieldSpecified = true;

                return true;
            }
        }

        // Reached for any name without a case, and for any of the nine names when it carries a
        // namespace. The attribute read here is appended to anyAttrField so WriteAnyAttributes can
        // emit it later.
        reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());

        return true;
    }

    /// <summary>
    /// Only the extra-attribute array needs a final step after reading. Each named case already
    /// stored its value and flag directly.
    /// </summary>
    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref this.anyAttrField);
    }
}
