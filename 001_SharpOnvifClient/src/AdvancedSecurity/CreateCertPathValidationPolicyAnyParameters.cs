/*
 * Gathers arbitrary child elements for a create-policy extension block: every child is appended to
 * Any while reading, passed to Trim at the end, and written back through WriteAny.
 */
namespace SharpOnvifClient.AdvancedSecurity;

using SharpOnvifCommon.Xml;
using System.Xml;
using System.Xml.Serialization;

public class CreateCertPathValidationPolicyAnyParameters : XmlContract
{    
    private XmlElement[] anyField;

    [XmlAnyElement(Order=0)]
    public XmlElement[] Any { 
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteAny(this.anyField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        reader.Append(ref this.anyField, reader.ReadAnyElement());
        // Always returns true, so no child element is ever refused.
        return true;
    }
    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref this.anyField);
    }
}
