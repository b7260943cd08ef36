/*
 * Carries the SetHashingAlgorithm request: a string array sent as a single Algorithm element whose
 * text holds the whole list. JoinList combines the entries on write, and SplitList separates them
 * on read.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("SetHashingAlgorithm", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetHashingAlgorithmRequest : XmlContract
    {
        private string[] algorithmField;

        [XmlElement(Order = 0)]
        public string[] Algorithm
        {
            get { return algorithmField; }
            set { algorithmField = value; }
        }

        public SetHashingAlgorithmRequest()
        {
        }

        public SetHashingAlgorithmRequest(string[] algorithm)
        {
            this.algorithmField = algorithm;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Unlike the repeated-element arrays in the other requests, all entries share one
            // element here. The array is passed to JoinList even when it is null.
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Algorithm", writer.JoinList(this.algorithmField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Algorithm" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                this.algorithmField = reader.SplitList(reader.ReadElementText());
                return true;
            }
            return false;
        }
    }
}
