/*
 * Wraps one SystemLog object as the <SystemLog> child of <GetSystemLogResponse>. WriteXmlContent
 * passes the object and its schema type to writer.WriteElement, and ReadXmlElement builds a new
 * SystemLog for the matching child. The log's own content is written and read by those calls, not
 * here.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>Represents the XML element &lt;GetSystemLogResponse&gt;.</summary>
    [XmlRoot("GetSystemLogResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetSystemLogResponse : XmlContract
    {
        private SystemLog systemLogField;

        /// <summary>Provides element access to &lt;SystemLog&gt;.</summary>
        [XmlElement(Order = 0)]
        public SystemLog SystemLog
        {
            get
            {
                return systemLogField;
            }
            set
            {
                systemLogField = value;
            }
        }

        /// <summary>Initializes a new instance of GetSystemLogResponse.</summary>
        public GetSystemLogResponse()
        {
        }

        /// <summary>Initializes a new instance of GetSystemLogResponse with specified property values.</summary>
        public GetSystemLogResponse(SystemLog systemLog)
        {
            systemLogField = systemLog;
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element name and the type name are both SystemLog but sit in different
            // namespaces: device wsdl for the element and ver10 schema for the type.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "SystemLog", systemLogField, "http://www.onvif.org/ver10/schema", "SystemLog");
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if ((reader.LocalName == "SystemLog") && (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl"))
            {
                // A new SystemLog is made for each match, so a repeated SystemLog child replaces
                // the earlier object.
                systemLogField = reader.ReadElementObject(() => new SystemLog());
                return true;
            }

            return false;
        }
    }
}
