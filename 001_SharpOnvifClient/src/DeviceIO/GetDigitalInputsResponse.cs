/*
 * Holds the array of DigitalInput objects returned by GetDigitalInputs. Writing emits one
 * DigitalInputs element for each entry. Reading builds a new DigitalInput for each matching
 * element and collects them in _digitalInputs through reader.Append. EndXmlRead passes the array
 * to reader.Trim, so it should be used only after reading completes.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO
{
    [XmlRoot("GetDigitalInputsResponse", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetDigitalInputsResponse : XmlContract
    {
        /// <summary>
        /// Backing field that reader.Append and reader.Trim take by ref.
        /// </summary>
        private DigitalInput[] _digitalInputs;

        /// <remarks/>
        [XmlElement("DigitalInputs", Order = 0)]
        public DigitalInput[] DigitalInputs { get { return _digitalInputs; } set { _digitalInputs = value; } }

        public GetDigitalInputsResponse() { }

        public GetDigitalInputsResponse(DigitalInput[] digitalInputs)
        {
            DigitalInputs = digitalInputs;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes nothing, and so does an empty one.
            if (DigitalInputs != null)
            {
                foreach (var digitalInput in DigitalInputs)
                {
                    // Each entry becomes its own sibling element with the plural name
                    // DigitalInputs, typed as DigitalInput in the ver10 schema namespace. For
                    // example, three inputs write three DigitalInputs elements.
                    writer.WriteElement("http://www.onvif.org/ver10/deviceIO/wsdl", "DigitalInputs", digitalInput, "http://www.onvif.org/ver10/schema", "DigitalInput");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "DigitalInputs" && reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
            {
                // Each matching element gives one new DigitalInput, which is added to the array.
                reader.Append(ref _digitalInputs, reader.ReadElementObject(() => new DigitalInput()));
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Runs after the last child has been read.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref _digitalInputs);
        }
    }

}
