/*
 * Builds the <GetStorageConfiguration> request, which names one storage configuration by its Token
 * string. The token is written as element text and read back as plain text, with no conversion in
 * either direction.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>Represents the XML element &lt;GetStorageConfiguration&gt;.</summary>
    [XmlRoot("GetStorageConfiguration", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetStorageConfigurationRequest : XmlContract
    {
        /// <summary>
        /// The token is kept as given, with no format or length check on set, on construction or on
        /// read.
        /// </summary>
        private string tokenField;

        /// <summary>Provides element access to &lt;Token&gt;.</summary>
        [XmlElement(Order = 0)]
        public string Token
        {
            get
            {
                return tokenField;
            }
            set
            {
                tokenField = value;
            }
        }

        /// <summary>Initializes a new instance of GetStorageConfigurationRequest.</summary>
        public GetStorageConfigurationRequest()
        {
        }

        /// <summary>Initializes a new instance of GetStorageConfigurationRequest with specified property values.</summary>
        public GetStorageConfigurationRequest(string token)
        {
            tokenField = token;
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Written with no null check, so how a null token is rendered is up to
            // WriteElementString.
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Token", tokenField);
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Only a Token element in the device wsdl namespace is taken, and if several appear,
            // the last one read wins.
            if ((reader.LocalName == "Token") && (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl"))
            {
                tokenField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }
}
