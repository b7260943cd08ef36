/*
 * Describes the actions a device supports: schema location strings, ActionConfigDescription
 * entries, an optional extension and any extra attributes. Output follows the order
 * ActionContentSchemaLocation, ActionDescription, then Extension, matching the Order values on the
 * properties. Reading dispatches on the local name first and checks the namespace inside each
 * case. Unrecognised elements return false instead of being stored, while every attribute is kept.
 * When reading ends, the three arrays are passed to reader.Trim, but the single Extension is not.
 */
namespace SharpOnvifClient.ActionEngine
{
    using System;

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class SupportedActions : SharpOnvifCommon.Xml.XmlContract
    {

        /// <summary>
        /// Each entry is written as a text element. The property declares DataType anyURI, but
        /// writing passes the raw string to WriteElementString.
        /// </summary>
        private string[] actionContentSchemaLocationField;

        /// <summary>
        /// Filled one ActionConfigDescription at a time through reader.Append while reading.
        /// </summary>
        private ActionConfigDescription[] actionDescriptionField;

        /// <summary>
        /// A single optional child, replaced rather than collected when it appears more than once.
        /// </summary>
        private SupportedActionsExtension extensionField;

        /// <summary>
        /// Holds every attribute on the element, since no named attribute is defined.
        /// </summary>
        private System.Xml.XmlAttribute[] anyAttrField;

        [System.Xml.Serialization.XmlElementAttribute("ActionContentSchemaLocation", Order=0, DataType="anyURI")]
        public string[] ActionContentSchemaLocation
        {
            get
            {
                return this.actionContentSchemaLocationField;
            }
            set
            {
                this.actionContentSchemaLocationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ActionDescription", Order=1)]
        public ActionConfigDescription[] ActionDescription
        {
            get
            {
                return this.actionDescriptionField;
            }
            set
            {
                this.actionDescriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SupportedActionsExtension Extension
        {
            get
            {
                return this.extensionField;
            }
            set
            {
                this.extensionField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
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

        protected override string XmlTypeName
        {
            get { return "SupportedActions"; }
        }

        protected override string XmlTypeNamespace
        {
            get { return "http://www.onvif.org/ver10/actionengine/wsdl"; }
        }

        protected override void WriteXmlAttributes(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // Only the catch-all attributes are written, because the type has no named attributes.
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // Null arrays are skipped, so a missing list and an empty list both produce no
            // elements.
            if (this.actionContentSchemaLocationField != null)
            {
                for (int i = 0; i < this.actionContentSchemaLocationField.Length; i++)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/actionengine/wsdl", "ActionContentSchemaLocation", this.actionContentSchemaLocationField[i]);
                }
            }
            if (this.actionDescriptionField != null)
            {
                for (int i = 0; i < this.actionDescriptionField.Length; i++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/actionengine/wsdl", "ActionDescription", this.actionDescriptionField[i], "http://www.onvif.org/ver10/actionengine/wsdl", "ActionConfigDescription");
                }
            }
            // Extension is passed without a null test; what appears for a null value depends on
            // writer.WriteElement.
            writer.WriteElement("http://www.onvif.org/ver10/actionengine/wsdl", "Extension", this.extensionField, "http://www.onvif.org/ver10/actionengine/wsdl", "SupportedActionsExtension");
        }

        protected override bool ReadXmlAttribute(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Every attribute is accepted into anyAttrField, so this never returns false.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // The switch matches only the local name, and each case then requires the action
            // engine namespace. For example, an ActionDescription element in another namespace
            // reaches break and the method returns false.
            switch (reader.LocalName)
            {
                case "ActionContentSchemaLocation":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/actionengine/wsdl")
                    {
                        // Schema locations are read as element text, matching how
                        // WriteElementString wrote them.
                        reader.Append(ref this.actionContentSchemaLocationField, reader.ReadElementText());
                        return true;
                    }
                    break;
                case "ActionDescription":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/actionengine/wsdl")
                    {
                        reader.Append(ref this.actionDescriptionField, reader.ReadElementObject(() => new ActionConfigDescription()));
                        return true;
                    }
                    break;
                case "Extension":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/actionengine/wsdl")
                    {
                        // Assignment, so a second Extension element replaces the first.
                        this.extensionField = reader.ReadElementObject(() => new SupportedActionsExtension());
                        return true;
                    }
                    break;
            }

            return false;
        }

        /// <summary>
        /// The three arrays built by Append are trimmed; Extension is a single object, not an
        /// array.
        /// </summary>
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            reader.Trim(ref this.actionContentSchemaLocationField);
            reader.Trim(ref this.actionDescriptionField);
            reader.Trim(ref this.anyAttrField);
        }

        public SupportedActions()
        {
        }
    }
}
