/*
 * Adds a Name and a Description to the data entity contract and serves as the base of
 * SpecialDayGroup, which the XmlInclude attribute registers with the standard serializer. Both
 * values are plain text elements written after the base content. On reading, they are matched by
 * local name and schedule namespace, and all other elements are offered to the base.
 */
namespace SharpOnvifClient.Schedule;

using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
[System.Xml.Serialization.XmlIncludeAttribute(typeof(SpecialDayGroup))]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
public class SpecialDayGroupInfo : DataEntity {
    
    private string nameField;
    
    private string descriptionField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public string Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public string Description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }

    /// <summary>
    /// SpecialDayGroup overrides these two properties, so an instance of the subclass reports the
    /// derived type name instead.
    /// </summary>
    protected override string XmlTypeName => "SpecialDayGroupInfo";
    protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schedule/wsdl";

    /// <summary>
    /// Writes the base content first, then Name, then Description. SpecialDayGroup relies on this
    /// order because it writes Days and Extension after calling here.
    /// </summary>
    protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
        base.WriteXmlContent(writer);
        writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "Name", this.nameField);
        writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "Description", this.descriptionField);
    }

    protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
        // Matches the local name first and the namespace second, so a Name element from another
        // namespace is treated as unknown and passed to the base instead of being stored. Repeated
        // Name or Description elements overwrite, so the last one wins.
        switch (reader.LocalName) {
            case "Name":
                if ((reader.NamespaceUri != "http://www.onvif.org/ver10/schedule/wsdl")) {
                    break;
                }
                this.nameField = reader.ReadElementText();
                return true;
            case "Description":
                if ((reader.NamespaceUri != "http://www.onvif.org/ver10/schedule/wsdl")) {
                    break;
                }
                this.descriptionField = reader.ReadElementText();
                return true;
        }
        if (base.ReadXmlElement(reader)) {
            return true;
        }
        return false;
    }
}
