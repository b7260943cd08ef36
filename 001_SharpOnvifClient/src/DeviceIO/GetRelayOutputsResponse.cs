/*
 * Holds the RelayOutput array returned by GetRelayOutputs. Both writing and reading use the ver10
 * device namespace, not deviceIO. WriteXmlContent writes one RelayOutputs element for each entry.
 * ReadXmlElement builds a RelayOutput for each matching element and adds it with reader.Append.
 * EndXmlRead passes the array to reader.Trim.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO
{
    [XmlRoot("GetRelayOutputsResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetRelayOutputsResponse : XmlContract
    {
        /// <summary>
        /// Backing field that reader.Append and reader.Trim take by ref.
        /// </summary>
        private RelayOutput[] _relayOutputs;

        /// <remarks/>
        [XmlElement("RelayOutputs", Order = 0)]
        public RelayOutput[] RelayOutputs { get { return _relayOutputs; } set { _relayOutputs = value; } }

        public GetRelayOutputsResponse() { }

        public GetRelayOutputsResponse(RelayOutput[] relayOutputs)
        {
            RelayOutputs = relayOutputs;
        }


        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (RelayOutputs != null)
            {
                foreach (var relayOutput in RelayOutputs)
                {
                    // The element name is in the device namespace and the type name RelayOutput is
                    // in the ver10 schema namespace. Each entry is written as a separate
                    // RelayOutputs sibling.
                    writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "RelayOutputs", relayOutput, "http://www.onvif.org/ver10/schema", "RelayOutput");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Matching uses the device namespace, the same one WriteXmlContent writes.
            if (reader.LocalName == "RelayOutputs" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                reader.Append(ref _relayOutputs, reader.ReadElementObject(() => new RelayOutput()));
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Runs once all children have been read.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref _relayOutputs);
        }
    }
}
