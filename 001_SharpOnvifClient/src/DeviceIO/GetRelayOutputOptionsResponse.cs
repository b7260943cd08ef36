/*
 * Holds the array of RelayOutputOptions returned by GetRelayOutputOptions. WriteXmlContent writes
 * one RelayOutputOptions element for each entry. ReadXmlElement builds one object for each
 * matching element and adds it to _relayOutputOptions with reader.Append. EndXmlRead passes the
 * array to reader.Trim once reading is done. The element and its type both use the deviceIO
 * namespace.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO
{
    [XmlRoot("GetRelayOutputOptionsResponse", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetRelayOutputOptionsResponse : XmlContract
    {
        /// <summary>
        /// Backing field that reader.Append and reader.Trim take by ref.
        /// </summary>
        private RelayOutputOptions[] _relayOutputOptions;

        /// <remarks/>
        [XmlElement("RelayOutputOptions", Order = 0)]
        public RelayOutputOptions[] RelayOutputOptions { get { return _relayOutputOptions; } set { _relayOutputOptions = value; } }

        public GetRelayOutputOptionsResponse() { }

        public GetRelayOutputOptionsResponse(RelayOutputOptions[] relayOutputOptions)
        {
            RelayOutputOptions = relayOutputOptions;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no elements, and so does an empty array.
            if (RelayOutputOptions != null)
            {
                foreach (var relayOutputOption in RelayOutputOptions)
                {
                    // Both the element and its type name, RelayOutputOptions, are in the deviceIO
                    // namespace. Each array entry becomes its own sibling element.
                    writer.WriteElement("http://www.onvif.org/ver10/deviceIO/wsdl", "RelayOutputOptions", relayOutputOption, "http://www.onvif.org/ver10/deviceIO/wsdl", "RelayOutputOptions");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "RelayOutputOptions" && reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
            {
                // Each matching element yields a new RelayOutputOptions, which is added to the
                // array.
                reader.Append(ref _relayOutputOptions, reader.ReadElementObject(() => new RelayOutputOptions()));
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Called after reading, so the array is final only from here on.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref _relayOutputOptions);
        }
    }
}
