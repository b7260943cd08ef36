/*
 * Maps a playing audio clip entry to and from XML in the ver20 media namespace. Writing emits
 * Token, Name, each AudioOutputToken, AudioOutputLevel and RepeatsLeft in schema order, then extra
 * elements from Any. None of these has a Specified flag, so every one is written even when unset.
 * Reading matches those names in the ver20 namespace and sends anything else to Any. There are no
 * named attributes, so every attribute goes through AnyAttr, and the three Append-filled arrays
 * are passed to Trim after the read.
 */
namespace SharpOnvifClient.Media2
{
    using SharpOnvifCommon.Xml;
    using Xml = System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public class PlayingAudioClips : XmlContract
    {
        private string tokenField;

        private string nameField;

        private string[] audioOutputTokenField;

        /// <summary>
        /// AudioOutputLevel and RepeatsLeft are plain ints with no presence flag, so an unset value
        /// goes out as 0.
        /// </summary>
        private int audioOutputLevelField;

        private int repeatsLeftField;

        private System.Xml.XmlElement[] anyField;

        private System.Xml.XmlAttribute[] anyAttrField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Token
        {
            get
            {
                return this.tokenField;
            }
            set
            {
                this.tokenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AudioOutputToken", Order=2)]
        public string[] AudioOutputToken
        {
            get
            {
                return this.audioOutputTokenField;
            }
            set
            {
                this.audioOutputTokenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int AudioOutputLevel
        {
            get
            {
                return this.audioOutputLevelField;
            }
            set
            {
                this.audioOutputLevelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int RepeatsLeft
        {
            get
            {
                return this.repeatsLeftField;
            }
            set
            {
                this.repeatsLeftField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute(Order=5)]
        public System.Xml.XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr
        {
            get
            {
                return this.anyAttrField;
            }
            set
            {
                this.anyAttrField = value;
            }
        }

        protected override string XmlTypeName => "PlayingAudioClips";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver20/media/wsdl";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // No named attributes exist, so only the captured extras are written.
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Token", this.tokenField);
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Name", this.nameField);

            // A null or empty token array writes no AudioOutputToken elements; otherwise each
            // entry gets one element, in array order.
            if (this.audioOutputTokenField != null)
            {
                for (int i = 0; i < this.audioOutputTokenField.Length; i++)
                {
                    writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "AudioOutputToken", this.audioOutputTokenField[i]);
                }
            }

            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "AudioOutputLevel", writer.ToXml(this.audioOutputLevelField));
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "RepeatsLeft", writer.ToXml(this.repeatsLeftField));
            // Extras come last, after RepeatsLeft, matching their schema order 5.
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute is stored in AnyAttr and reported as handled.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Token" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                {
                    // A repeated Token or Name overwrites the earlier value, so the last one read
                    // wins.
                    this.tokenField = reader.ReadElementText();
                    return true;
                }

                case "Name" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                {
                    this.nameField = reader.ReadElementText();
                    return true;
                }

                case "AudioOutputToken" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                {
                    // AudioOutputToken repeats, so each occurrence is appended; for example, three
                    // elements give a three-entry array.
                    reader.Append(ref this.audioOutputTokenField, reader.ReadElementText());
                    return true;
                }

                case "AudioOutputLevel" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                {
                    // ToInt32 converts the element text, and RepeatsLeft below is parsed the same
                    // way.
                    this.audioOutputLevelField = reader.ToInt32(reader.ReadElementText());
                    return true;
                }

                case "RepeatsLeft" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                {
                    this.repeatsLeftField = reader.ToInt32(reader.ReadElementText());
                    return true;
                }
            }

            // Unmatched elements, including these names in another namespace, are kept in Any
            // rather than rejected.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Each array built by Append during the read gets a Trim call; a new repeated field
            // needs one here too.
            reader.Trim(ref this.audioOutputTokenField);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
