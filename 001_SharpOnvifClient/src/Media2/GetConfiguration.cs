/*
 * Holds a configuration token and a profile token as a named XML type in the media wsdl namespace,
 * not as a root message. Its XmlTypeName and XmlTypeNamespace overrides repeat the type name and
 * namespace from the XmlType attribute. The class has only the implicit parameterless constructor,
 * so both values are set through the properties.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2
{
    /// <remarks />
    [XmlType(Namespace = "http://www.onvif.org/ver20/media/wsdl")]
    public class GetConfiguration : XmlContract
    {
        private string configurationTokenField; private string profileTokenField;

        /// <remarks />
        [XmlElement(Order = 0)] public string ConfigurationToken { get => configurationTokenField; set => configurationTokenField = value; }

        /// <remarks />
        [XmlElement(Order = 1)] public string ProfileToken { get => profileTokenField; set => profileTokenField = value; }

        /// <summary>
        /// Matches the class name; XmlType has no explicit name, so the two stay the same only by
        /// keeping them in step.
        /// </summary>
        protected override string XmlTypeName => "GetConfiguration";

        /// <summary>
        /// Must match the Namespace on the XmlType attribute above.
        /// </summary>
        protected override string XmlTypeNamespace => "http://www.onvif.org/ver20/media/wsdl";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ConfigurationToken", configurationTokenField);
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ProfileToken", profileTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // An element with a matching name but a foreign namespace returns false and leaves its
            // field as it was. A repeated element overwrites the earlier value.
            switch (reader.LocalName)
            {
                case "ConfigurationToken":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver20/media/wsdl") return false;
                    configurationTokenField = reader.ReadElementText();
                    return true;
                case "ProfileToken":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver20/media/wsdl") return false;
                    profileTokenField = reader.ReadElementText();
                    return true;
            }

            return false;
        }
    }
}
