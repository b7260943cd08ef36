/*
 * Holds a token list under the XML type name GetResponse in the deviceIO namespace. It names
 * itself through XmlType and the overridden XmlTypeName and XmlTypeNamespace, not through XmlRoot.
 * WriteXmlContent writes one Token element for each entry. ReadXmlElement adds the text of each
 * matching Token element to _token, and EndXmlRead passes _token to reader.Trim. Only the implicit
 * parameterless constructor exists.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO
{
    [XmlType(Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetResponse : XmlContract
    {
        /// <summary>
        /// Backing field that reader.Append and reader.Trim take by ref.
        /// </summary>
        private string[] _token;

        /// <remarks/>
        [XmlElement("Token", Order = 0)]
        public string[] Token { get { return _token; } set { _token = value; } }

        /// <summary>
        /// Returns the same type name that the XmlType namespace below is paired with.
        /// </summary>
        protected override string XmlTypeName => "GetResponse";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/deviceIO/wsdl";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null or empty Token array writes nothing.
            if (Token != null)
            {
                foreach (var tok in Token)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "Token", tok);
                }
            }
        }

        /// <summary>
        /// Any child other than a deviceIO Token element is not handled.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
            {
                reader.Append(ref _token, reader.ReadElementText());
                return true;
            }
            else
            {
                return false;
            }
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref _token);
        }
    }
}
