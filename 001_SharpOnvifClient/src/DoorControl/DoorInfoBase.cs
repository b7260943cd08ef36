/*
 * Holds the name and description of a door and reads and writes them as XML by hand, on top of
 * what DataEntity already handles. Writing calls the base content first, then writes Name and
 * Description in the doorcontrol namespace. Reading offers each child element to the base class
 * before trying its own names, so base elements keep priority.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DoorControl
{
    /// <summary>
    /// DoorInfoBase in http://www.onvif.org/ver10/doorcontrol/wsdl.
    /// </summary>
    [XmlType("DoorInfoBase", Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
    public class DoorInfoBase : DataEntity
    {
        /// <summary>
        /// Backing fields that the XML methods read and write directly rather than through the
        /// properties.
        /// </summary>
        private string nameField;
        private string descriptionField;

        [XmlElement(Order = 0)]
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        [XmlElement(Order = 1)]
        public string Description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }

        /// <summary>
        /// Type name and namespace that this subtype hands to DataEntity through the overrides.
        /// </summary>
        protected override string XmlTypeName => "DoorInfoBase";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/doorcontrol/wsdl";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Base content goes first, so its elements come before Name and Description, matching
            // their Order 0 and 1.
            base.WriteXmlContent(writer);
            writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "Name", this.nameField);
            writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "Description", this.descriptionField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (base.ReadXmlElement(reader))
            {
                return true;
            }
            switch (reader.LocalName)
            {
                case "Name":
                    // A Name in another namespace breaks out of the switch and ends in false, so
                    // this class does not claim the element.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/doorcontrol/wsdl")
                    {
                        break;
                    }
                    this.nameField = reader.ReadElementText();
                    return true;
                case "Description":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/doorcontrol/wsdl")
                    {
                        break;
                    }
                    this.descriptionField = reader.ReadElementText();
                    return true;
            }
            return false;
        }
    }
}
