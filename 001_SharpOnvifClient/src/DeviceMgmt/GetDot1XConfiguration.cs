/*
 * Defines two request and response pairs: one fetches a single Dot1X configuration by its token,
 * the other fetches all configurations. The single response holds one Dot1XConfiguration and
 * assigns it on read, so only the last matching element survives. The list response hands each
 * matching element to Append and finishes with Trim in EndXmlRead, so repeated elements build up
 * an array. Both responses write their elements in the device WSDL namespace and take their type
 * name from the ONVIF schema namespace.
 */
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>
    /// サポート対象の Dot1X プロトコルを取得する。
    /// </summary>
    [XmlRoot("GetDot1XConfiguration", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetDot1XConfigurationRequest : XmlContract
    {
        /// <summary>
        /// Dot1XConfigurationToken
        /// </summary>
        private string dot1XConfigurationTokenField;

        /// <summary>
        /// Dot1XConfigurationToken
        /// </summary>
        [XmlElement(Order = 0)]
        public string Dot1XConfigurationToken
        {
            get
            {
                return this.dot1XConfigurationTokenField;
            }
            set
            {
                this.dot1XConfigurationTokenField = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GetDot1XConfigurationRequest()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GetDot1XConfigurationRequest(string dot1XConfigurationToken)
        {
            this.dot1XConfigurationTokenField = dot1XConfigurationToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Writes the token as the only child element; an unset token is passed on as null.
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Dot1XConfigurationToken", this.dot1XConfigurationTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                // Only the token element in the device WSDL namespace is read; anything else falls
                // through to return false.
                case "Dot1XConfigurationToken":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")
                    {
                        break;
                    }
                    else
                    {
                        this.dot1XConfigurationTokenField = reader.ReadElementText();
                        return true;
                    }
            }
            return false;
        }
    }

    [XmlRoot("GetDot1XConfigurationResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetDot1XConfigurationResponse : XmlContract
    {
        private SharpOnvifCommon.Onvif.Dot1XConfiguration dot1XConfigurationField;

        [XmlElement(Order = 0)]
        public SharpOnvifCommon.Onvif.Dot1XConfiguration Dot1XConfiguration
        {
            get
            {
                return this.dot1XConfigurationField;
            }
            set
            {
                this.dot1XConfigurationField = value;
            }
        }

        public GetDot1XConfigurationResponse()
        {
        }

        public GetDot1XConfigurationResponse(SharpOnvifCommon.Onvif.Dot1XConfiguration dot1XConfiguration)
        {
            this.dot1XConfigurationField = dot1XConfiguration;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element name and the type name are both Dot1XConfiguration but live in different
            // namespaces: device WSDL for the element and ONVIF schema for the type.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "Dot1XConfiguration", this.dot1XConfigurationField, "http://www.onvif.org/ver10/schema", "Dot1XConfiguration");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Dot1XConfiguration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")
                    {
                        break;
                    }
                    else
                    {
                        // Because this is an assignment and not Append, a response with two
                        // Dot1XConfiguration elements keeps only the second.
                        this.dot1XConfigurationField = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.Dot1XConfiguration());
                        return true;
                    }
            }
            return false;
        }
    }

    /// <summary>
    /// 設定済みのdot1Xプロトコルのリストを取得する
    /// </summary>
    [XmlRoot("GetDot1XConfigurations", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetDot1XConfigurationsRequest : XmlContract
    {
        /// <summary>
        /// Declares no fields and overrides nothing, so it adds no child content of its own.
        /// </summary>
        public GetDot1XConfigurationsRequest()
        {
        }
    }

    [XmlRoot("GetDot1XConfigurationsResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetDot1XConfigurationsResponse : XmlContract
    {
        private SharpOnvifCommon.Onvif.Dot1XConfiguration[] dot1XConfigurationField;

        [XmlElement("Dot1XConfiguration", Order = 0)]
        public SharpOnvifCommon.Onvif.Dot1XConfiguration[] Dot1XConfiguration
        {
            get
            {
                return this.dot1XConfigurationField;
            }
            set
            {
                this.dot1XConfigurationField = value;
            }
        }

        public GetDot1XConfigurationsResponse()
        {
        }

        public GetDot1XConfigurationsResponse(SharpOnvifCommon.Onvif.Dot1XConfiguration[] dot1XConfiguration)
        {
            this.dot1XConfigurationField = dot1XConfiguration;
        }

        /// <summary>
        /// A null array writes nothing. A non-null array writes one element per entry in index
        /// order, so three entries give three sibling Dot1XConfiguration elements, each carrying
        /// the same schema type name.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (this.dot1XConfigurationField != null)
            {
                for (int i = 0; i < this.dot1XConfigurationField.Length; i++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "Dot1XConfiguration", this.dot1XConfigurationField[i], "http://www.onvif.org/ver10/schema", "Dot1XConfiguration");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Dot1XConfiguration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")
                    {
                        break;
                    }
                    else
                    {
                        // Each matching element is handed to Append with the field passed by
                        // reference, so Append is free to put a different array in the field on
                        // any call; a reference to the array taken before the read may no longer
                        // match the field afterwards.
                        reader.Append(ref this.dot1XConfigurationField, reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.Dot1XConfiguration()));
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Runs once reading ends and applies Trim to the same array that Append filled, so it must
        /// act on dot1XConfigurationField itself and not on a copy.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.dot1XConfigurationField);
        }
    }
}
