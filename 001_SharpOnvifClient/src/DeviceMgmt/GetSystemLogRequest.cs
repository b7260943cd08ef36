/*
 * Builds the <GetSystemLog> request, whose one child LogType carries a SystemLogType enum value.
 * EnumXml.ToXml produces the element text and EnumXml.ParseSystemLogType reads it back, so those
 * two methods fix the accepted text forms.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>Represents the XML element &lt;GetSystemLog&gt;.</summary>
    [XmlRoot("GetSystemLog", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetSystemLogRequest : XmlContract
    {
        /// <summary>
        /// An enum field is never null, so with the parameterless constructor it keeps the enum's
        /// default value, and that value is then written.
        /// </summary>
        private SystemLogType logTypeField;

        /// <summary>Provides element access to &lt;LogType&gt;.</summary>
        [XmlElement(Order = 0)]
        public SystemLogType LogType
        {
            get
            {
                return logTypeField;
            }
            set
            {
                logTypeField = value;
            }
        }

        /// <summary>Initializes a new instance of GetSystemLogRequest.</summary>
        public GetSystemLogRequest()
        {
        }

        /// <summary>Initializes a new instance of GetSystemLogRequest with specified property values.</summary>
        public GetSystemLogRequest(SystemLogType logType)
        {
            logTypeField = logType;
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Always written, with no check for an unset value.
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "LogType", EnumXml.ToXml(logTypeField));
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if ((reader.LocalName == "LogType") && (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl"))
            {
                // A repeated LogType child overwrites the earlier value, and the handling of
                // unknown text is up to ParseSystemLogType.
                logTypeField = EnumXml.ParseSystemLogType(reader.ReadElementText());
                return true;
            }

            return false;
        }
    }
}
