/*
 * Extends MessageDescription with a ParentTopic string child for the ONVIF schema
 * ConfigDescriptionMessages type, running its own read and write steps after those of the base
 * class.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ConfigDescriptionMessages in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ConfigDescriptionMessages", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ConfigDescriptionMessages : MessageDescription
    {
        private string parentTopicField;

        [XmlElement(Order = 0)]
        public string ParentTopic
        {
            get { return this.parentTopicField; }
            set { this.parentTopicField = value; }
        }

        protected override string XmlTypeName => "ConfigDescriptionMessages";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Base content is written first, so ParentTopic follows the inherited elements in the
            // output even though its own Order is 0.
            base.WriteXmlContent(writer);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "ParentTopic", this.parentTopicField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The base class gets the first chance at each child, and only the elements it
            // declines are checked for ParentTopic. A base element that shares the ParentTopic
            // name would never reach this switch.
            if (base.ReadXmlElement(reader))
            {
                return true;
            }
            switch (reader.LocalName)
            {
                case "ParentTopic":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.parentTopicField = reader.ReadElementText();
                    return true;
            }
            return false;
        }
    }
}
