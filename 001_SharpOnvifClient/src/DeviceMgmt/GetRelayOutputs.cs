/*
 * Maps GetRelayOutputs: an empty request and a response listing RelayOutput entries, each carried
 * as a repeated RelayOutputs element in the device namespace. Reading hands each parsed entry to
 * reader.Append with the array field by reference. EndXmlRead then passes that field to
 * reader.Trim.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>
    /// Get_Relay_Outputs
    /// </summary>
    [XmlRoot("GetRelayOutputs", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetRelayOutputsRequest : XmlContract
    {
    }

    /// <summary>
    /// Get_Relay_OutputsResponse
    /// </summary>
    [XmlRoot("GetRelayOutputsResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetRelayOutputsResponse : XmlContract
    {
        /// <summary>
        /// Null after the default constructor until it is assigned or filled by reading.
        /// </summary>
        private RelayOutput[] relayOutputsField;

        [XmlElement("RelayOutputs", Order = 0)]
        public RelayOutput[] RelayOutputs
        {
            get { return relayOutputsField; }
            set { relayOutputsField = value; }
        }

        public GetRelayOutputsResponse() { }

        public GetRelayOutputsResponse(RelayOutput[] relayOutputs)
        {
            relayOutputsField = relayOutputs;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes nothing. Otherwise one RelayOutputs element is written per
            // entry, in index order, with the schema namespace and the RelayOutput type name.
            if (relayOutputsField != null)
                for (int i = 0; i < relayOutputsField.Length; i++)
                    writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "RelayOutputs",
                        relayOutputsField[i], "http://www.onvif.org/ver10/schema", "RelayOutput");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Only RelayOutputs in the device namespace is read here. Any other element returns
            // false.
            if (reader.LocalName == "RelayOutputs" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                reader.Append(ref relayOutputsField, reader.ReadElementObject(() => new RelayOutput()));
            else
                return false;

            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref relayOutputsField);
        }
    }
}
