/*
 * Builds the PlayAudioClip request body in the ver20 media namespace and reads it back. Token, the
 * repeated AudioOutputToken elements and Play are written on every call, while RepeatCycles is
 * written only when its Specified flag is set. The four-argument constructor sets that flag, so a
 * request made through it always carries RepeatCycles. The parameterless constructor leaves
 * RepeatCycles off until RepeatCyclesSpecified is set. It writes no attributes and keeps no
 * unknown elements.
 */
namespace SharpOnvifClient.Media2
{
    using SharpOnvifCommon.Xml;
    using Xml = System.Xml.Serialization;

    [System.Xml.Serialization.XmlRootAttribute("PlayAudioClip", Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public class PlayAudioClipRequest : XmlContract
    {
        private string tokenField;

        /// <summary>
        /// Holds one entry per AudioOutputToken element; a null array writes none.
        /// </summary>
        private string[] audioOutputTokenField;

        private bool playField;

        private int repeatCyclesField;

        /// <summary>
        /// False after the default constructor, so RepeatCycles (0 by default) is left out of the
        /// message unless this is set.
        /// </summary>
        private bool repeatCyclesFieldSpecified;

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

        [System.Xml.Serialization.XmlElementAttribute("AudioOutputToken", Order=1)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool Play
        {
            get
            {
                return this.playField;
            }
            set
            {
                this.playField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int RepeatCycles
        {
            get
            {
                return this.repeatCyclesField;
            }
            set
            {
                this.repeatCyclesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RepeatCyclesSpecified
        {
            get
            {
                return this.repeatCyclesFieldSpecified;
            }
            set
            {
                this.repeatCyclesFieldSpecified = value;
            }
        }

        public PlayAudioClipRequest()
        {
        }

        public PlayAudioClipRequest(string token, string[] audioOutputToken, bool play, int repeatCycles)
        {
            this.tokenField = token;
            this.audioOutputTokenField = audioOutputToken;
            this.playField = play;
            this.repeatCyclesField = repeatCycles;
            // The constructor always marks RepeatCycles as present, so even a repeatCycles of 0 is
            // written rather than omitted.
            this.repeatCyclesFieldSpecified = true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Token", this.tokenField);

            // Each token becomes its own element in array order; for example, two tokens produce
            // two AudioOutputToken elements.
            if (this.audioOutputTokenField != null)
            {
                for (int i = 0; i < this.audioOutputTokenField.Length; i++)
                {
                    writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "AudioOutputToken", this.audioOutputTokenField[i]);
                }
            }

            // Play has no Specified flag, so false is written explicitly when it was never set.
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Play", writer.ToXml(this.playField));

            if (this.repeatCyclesFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "RepeatCycles", writer.ToXml(this.repeatCyclesField));
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Token" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                {
                    this.tokenField = reader.ReadElementText();
                    return true;
                }

                case "AudioOutputToken" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                {
                    // Repeated elements accumulate in document order, and EndXmlRead passes the
                    // array to Trim afterwards.
                    reader.Append(ref this.audioOutputTokenField, reader.ReadElementText());
                    return true;
                }

                case "Play" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                {
                    this.playField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                }

                case "RepeatCycles" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                {
                    // Reading RepeatCycles sets the flag, so a parsed request writes it back.
                    this.repeatCyclesField = reader.ToInt32(reader.ReadElementText());
                    this.repeatCyclesFieldSpecified = true;
                    return true;
                }
            }

            // Any other element, or these names in another namespace, is reported as unhandled by
            // returning false.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.audioOutputTokenField);
        }
    }
}
