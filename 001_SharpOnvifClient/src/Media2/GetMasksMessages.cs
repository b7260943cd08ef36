/*
 * Builds and parses the request and response bodies for fetching masks in the media wsdl
 * namespace. The request carries a mask token and a configuration token as text elements. The
 * response holds a Mask array, written as repeated Masks elements with their type named in the
 * same wsdl namespace. On reading, each matching element goes through reader.Append. EndXmlRead
 * then passes the same field to reader.Trim.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2
{
    /// <remarks />
    [XmlRoot("GetMasks", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
    public class GetMasksRequest : XmlContract
    {
        /// <summary>
        /// Token comes first here, unlike the requests that lead with ConfigurationToken. Order 0
        /// and 1 follow that same sequence.
        /// </summary>
        private string tokenField; private string configurationTokenField;

        /// <remarks />
        [XmlElement(Order = 0)] public string Token { get => tokenField; set => tokenField = value; }

        /// <remarks />
        [XmlElement(Order = 1)] public string ConfigurationToken { get => configurationTokenField; set => configurationTokenField = value; }

        /// <remarks />
        public GetMasksRequest()
        {
        }

        /// <remarks />
        public GetMasksRequest(string token, string configurationToken)
        {
            tokenField = token;
            configurationTokenField = configurationToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The writes must keep Token before ConfigurationToken to match the declared Order
            // values.
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Token", tokenField);
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ConfigurationToken", configurationTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A recognised name in a wrong namespace returns false without reading its text. A
            // duplicate element overwrites the earlier value.
            switch (reader.LocalName)
            {
                case "Token":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver20/media/wsdl") return false;
                    tokenField = reader.ReadElementText();
                    return true;
                case "ConfigurationToken":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver20/media/wsdl") return false;
                    configurationTokenField = reader.ReadElementText();
                    return true;
            }

            return false;
        }
    }

    /// <remarks />
    [XmlRoot("GetMasksResponse", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
    public class GetMasksResponse : XmlContract
    {
        /// <summary>
        /// This stays null until a caller assigns it or the first Masks element is read.
        /// </summary>
        private Mask[] masksField;

        /// <remarks />
        [XmlElement("Masks", Order = 0)] public Mask[] Masks { get => masksField; set => masksField = value; }

        /// <remarks />
        public GetMasksResponse()
        {
        }

        /// <remarks />
        public GetMasksResponse(Mask[] masks)
        {
            masksField = masks;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Nothing is written when masksField is null or empty. Two masks become two sibling
            // Masks elements, written in array order.
            if (masksField != null) for (int column = 0; column < masksField.Length; column++) writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Masks", masksField[column], "http://www.onvif.org/ver20/media/wsdl", "Mask");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Each Masks element is parsed into a new Mask and appended in document order.
            if (reader.LocalName == "Masks" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl") { reader.Append(ref masksField, reader.ReadElementObject<Mask>(() => new Mask())); return true; }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // This is the end-of-read hook that finishes the array Append built.
            reader.Trim(ref masksField);
        }
    }
}
