/*
 * Wraps one SystemDateTime object as the <SystemDateAndTime> child of
 * <GetSystemDateAndTimeResponse>. Writing hands the object and its schema type to
 * writer.WriteElement, and reading creates a fresh SystemDateTime for the matching child through
 * ReadElementObject. The class itself never looks inside the date and time values.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>Represents the XML element &lt;GetSystemDateAndTimeResponse&gt;.</summary>
    [XmlRoot("GetSystemDateAndTimeResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetSystemDateAndTimeResponse : XmlContract
    {
        /// <summary>
        /// The field's type is SystemDateTime, while the element is named SystemDateAndTime. Both
        /// names appear in the write call, but only the element name is used in the read check.
        /// </summary>
        private SystemDateTime systemDateAndTimeField;

        /// <summary>Provides element access to &lt;SystemDateAndTime&gt;.</summary>
        [XmlElement(Order = 0)]
        public SystemDateTime SystemDateAndTime
        {
            get
            {
                return systemDateAndTimeField;
            }
            set
            {
                systemDateAndTimeField = value;
            }
        }

        /// <summary>Initializes a new instance of GetSystemDateAndTimeResponse.</summary>
        public GetSystemDateAndTimeResponse()
        {
        }

        /// <summary>Initializes a new instance of GetSystemDateAndTimeResponse with specified property values.</summary>
        public GetSystemDateAndTimeResponse(SystemDateTime systemDateAndTime)
        {
            systemDateAndTimeField = systemDateAndTime;
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element is in the device wsdl namespace, and its type SystemDateTime is in the
            // ver10 schema namespace.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "SystemDateAndTime", systemDateAndTimeField, "http://www.onvif.org/ver10/schema", "SystemDateTime");
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if ((reader.LocalName == "SystemDateAndTime") && (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl"))
            {
                // Matching uses the element name, and a second SystemDateAndTime child replaces
                // the first object.
                systemDateAndTimeField = reader.ReadElementObject(() => new SystemDateTime());
                return true;
            }

            return false;
        }
    }
}
