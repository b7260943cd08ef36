/*
 * Holds the content of a distinguished name's anyAttribute child: repeated DomainComponent strings
 * in the advanced security namespace, followed by arbitrary XML elements. Writing emits the
 * DomainComponent elements first and the stored arbitrary elements after them, and reading sends
 * each child to one of the two arrays.
 */
namespace SharpOnvifClient.AdvancedSecurity;

using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Linq;
using SharpOnvifCommon.Xml;

public class DistinguishedNameAnyAttribute : XmlContract
{
    private string[] domainComponentField;

    private System.Xml.XmlElement[] anyField;

    [XmlElement("DomainComponent", Order = 0)]
    public string[] DomainComponent
    {
        get
        {
            return this.domainComponentField;
        }

        set
        {
            this.domainComponentField = value;
        }
    }

    [XmlAnyElement(Order = 1)]
    public System.Xml.XmlElement[] Any
    {
        get
        {
            return this.anyField;
        }

        set
        {
            this.anyField = value;
        }
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        if (this.domainComponentField is not null) {
            for (int i = 0; i < this.domainComponentField.Length; i++) {
                writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "DomainComponent", this.domainComponentField[i]);
            }
        }

        writer.WriteAny(this.anyField);
    }

    /// <summary>
    /// Every child element is claimed. A DomainComponent in the advanced security namespace goes to
    /// the string array, and anything else, including a DomainComponent in another namespace, is
    /// kept whole in anyField, so the method always returns true.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == "DomainComponent" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
        {
            reader.Append(ref this.domainComponentField, reader.ReadElementText());
            return true;
        }

        reader.Append(ref this.anyField, reader.ReadAnyElement());
        return true;
    }

    /// <summary>
    /// Both arrays are passed by ref so the reader may replace them.
    /// </summary>
    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref this.domainComponentField);
        reader.Trim(ref this.anyField);
    }
}
