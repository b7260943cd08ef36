namespace SharpOnvifClient.Media2
{
    using System;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    using SharpOnvifCommon.Onvif;
    
    /// Maximum number of elements in list is all profiles elements of the device plus 1.
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public class ConfigurationSet : XmlContract {
        
        private SharpOnvifCommon.Onvif.VideoSourceConfiguration videoSourceField;
        
        private SharpOnvifCommon.Onvif.AudioSourceConfiguration audioSourceField;
        
        private SharpOnvifCommon.Onvif.VideoEncoder2Configuration videoEncoderField;
        
        private SharpOnvifCommon.Onvif.AudioEncoder2Configuration audioEncoderField;
        
        private SharpOnvifCommon.Onvif.VideoAnalyticsConfiguration analyticsField;
        
        private SharpOnvifCommon.Onvif.PTZConfiguration pTZField;
        
        private SharpOnvifCommon.Onvif.MetadataConfiguration metadataField;
        
        private SharpOnvifCommon.Onvif.AudioOutputConfiguration audioOutputField;
        
        private SharpOnvifCommon.Onvif.AudioDecoderConfiguration audioDecoderField;
        
        private ReceiverConfiguration receiverField;
        
        private XmlElement[] anyField;

        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// Optional video source configuration element to be used to replace the VideoSourceConfiguration in the specified profile. Is absent if there is no VideoSourceConfiguration in the specified profile.
        [XmlElementAttribute(Order=0)]
        public SharpOnvifCommon.Onvif.VideoSourceConfiguration VideoSource {
            get {
                return this.videoSourceField;
            }
            set {
                this.videoSourceField = value;
            }
        }
        
        /// Optional audio source configuration element to be used to replace the AudioSourceConfiguration in the specified profile. Is absent if there is no AudioSourceConfiguration in the specified profile.
        [XmlElementAttribute(Order=1)]
        public SharpOnvifCommon.Onvif.AudioSourceConfiguration AudioSource {
            get {
                return this.audioSourceField;
            }
            set {
                this.audioSourceField = value;
            }
        }
        
        /// Optional video encoder configuration element to be used to replace the VideoEncoderConfiguration in the specified profile. Is absent if there is no VideoEncoderConfiguration in the specified profile.
        [XmlElementAttribute(Order=2)]
        public SharpOnvifCommon.Onvif.VideoEncoder2Configuration VideoEncoder {
            get {
                return this.videoEncoderField;
            }
            set {
                this.videoEncoderField = value;
            }
        }
        
        /// Optional audio encoder configuration element to be used to replace the AudioEncoderConfiguration in the specified profile. Is absent if there is no AudioEncoderConfiguration in the specified profile.
        [XmlElementAttribute(Order=3)]
        public SharpOnvifCommon.Onvif.AudioEncoder2Configuration AudioEncoder {
            get {
                return this.audioEncoderField;
            }
            set {
                this.audioEncoderField = value;
            }
        }
        
        /// Optional video analytic configuration element to be used to replace the VideoAnalyticsConfiguration in the specified profile. Is absent if there is no VideoAnalyticsConfiguration in the specified profile.
        [XmlElementAttribute(Order=4)]
        public SharpOnvifCommon.Onvif.VideoAnalyticsConfiguration Analytics {
            get {
                return this.analyticsField;
            }
            set {
                this.analyticsField = value;
            }
        }
        
        /// Optional PTZ configuration element to be used to replace the PTZConfiguration in the specified profile. Is absent if there is no PTZConfiguration in the specified profile.
        [XmlElementAttribute(Order=5)]
        public SharpOnvifCommon.Onvif.PTZConfiguration PTZ {
            get {
                return this.pTZField;
            }
            set {
                this.pTZField = value;
            }
        }
        
        /// Optional metadata configuration element to be used to replace the MetadataConfiguration in the specified profile. Is absent if there is no MetadataConfiguration in the specified profile.
        [XmlElementAttribute(Order=6)]
        public SharpOnvifCommon.Onvif.MetadataConfiguration Metadata {
            get {
                return this.metadataField;
            }
            set {
                this.metadataField = value;
            }
        }
        
        /// Optional audio output configuration element to be used to replace the AudioOutputConfiguration in the specified profile. Is absent if there is no AudioOutputConfiguration in the specified profile.
        [XmlElementAttribute(Order=7)]
        public SharpOnvifCommon.Onvif.AudioOutputConfiguration AudioOutput {
            get {
                return this.audioOutputField;
            }
            set {
                this.audioOutputField = value;
            }
        }
        
        /// Optional audio decoder configuration element to be used to replace the AudioDecoderConfiguration in the specified profile. Is absent if there is no AudioDecoderConfiguration in the specified profile.
        [XmlElementAttribute(Order=8)]
        public SharpOnvifCommon.Onvif.AudioDecoderConfiguration AudioDecoder {
            get {
                return this.audioDecoderField;
            }
            set {
                this.audioDecoderField = value;
            }
        }
        
        /// Optional receiver configuration element to be used to replace the ReceiverConfiguration in the specified profile. Is absent if there is no ReceiverConfiguration in the specified profile.
        [XmlElementAttribute(Order=9)]
        public ReceiverConfiguration Receiver {
            get {
                return this.receiverField;
            }
            set {
                this.receiverField = value;
            }
        }
        
        /// Extension point for additional configurations.
        [XmlAnyElementAttribute(Order=10)]
        public XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }

        /// Extension point prepared for future unspecified attributes in the schema and to file XSD extensibility issues.
        [XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }

        protected override string XmlTypeName => "ConfigurationSet";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver20/media/wsdl";

        /// <summary>
        /// This type has no known attributes, so only captured extension attributes are written.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(anyAttrField);
        }

        /// <summary>
        /// Each element name is in the media namespace, while most declared types come from the
        /// ver10 schema namespace. Receiver is the exception: both its name and its type are in the
        /// media namespace. Keep each pair of namespaces matched to the property's type.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The write sequence follows Order 0 to 10, with extension elements last. Adding or
            // moving a configuration here needs a matching Order change on the property.
            writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "VideoSource", videoSourceField, "http://www.onvif.org/ver10/schema", "VideoSourceConfiguration");
            writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "AudioSource", audioSourceField, "http://www.onvif.org/ver10/schema", "AudioSourceConfiguration");
            writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "VideoEncoder", videoEncoderField, "http://www.onvif.org/ver10/schema", "VideoEncoder2Configuration");
            writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "AudioEncoder", audioEncoderField, "http://www.onvif.org/ver10/schema", "AudioEncoder2Configuration");
            writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Analytics", analyticsField, "http://www.onvif.org/ver10/schema", "VideoAnalyticsConfiguration");
            writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "PTZ", pTZField, "http://www.onvif.org/ver10/schema", "PTZConfiguration");
            writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Metadata", metadataField, "http://www.onvif.org/ver10/schema", "MetadataConfiguration");
            writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "AudioOutput", audioOutputField, "http://www.onvif.org/ver10/schema", "AudioOutputConfiguration");
            writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "AudioDecoder", audioDecoderField, "http://www.onvif.org/ver10/schema", "AudioDecoderConfiguration");
            writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Receiver", receiverField, "http://www.onvif.org/ver20/media/wsdl", "ReceiverConfiguration");
            writer.WriteAny(anyField);
        }

        /// <summary>
        /// Every attribute goes to AnyAttr and the method always returns true, because no attribute
        /// of this type is read as a field.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            {
                reader.Append(ref anyAttrField, reader.ReadAnyAttribute()); return true;
            }
        }

        /// <summary>
        /// Elements match only by local name together with the media namespace. Anything else,
        /// including a known name in another namespace, is kept in Any.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "VideoSource":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                    {
                        // A repeated element overwrites the earlier one, so the last occurrence
                        // wins.
                        videoSourceField = reader.ReadElementObject<SharpOnvifCommon.Onvif.VideoSourceConfiguration>(() => new SharpOnvifCommon.Onvif.VideoSourceConfiguration());
                        return true;
                    }
                    break;
                case "AudioSource":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                    {
                        audioSourceField = reader.ReadElementObject<SharpOnvifCommon.Onvif.AudioSourceConfiguration>(() => new SharpOnvifCommon.Onvif.AudioSourceConfiguration());
                        return true;
                    }
                    break;
                case "VideoEncoder":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                    {
                        videoEncoderField = reader.ReadElementObject<SharpOnvifCommon.Onvif.VideoEncoder2Configuration>(() => new SharpOnvifCommon.Onvif.VideoEncoder2Configuration());
                        return true;
                    }
                    break;
                case "AudioEncoder":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                    {
                        audioEncoderField = reader.ReadElementObject<SharpOnvifCommon.Onvif.AudioEncoder2Configuration>(() => new SharpOnvifCommon.Onvif.AudioEncoder2Configuration());
                        return true;
                    }
                    break;
                case "Analytics":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                    {
                        analyticsField = reader.ReadElementObject<SharpOnvifCommon.Onvif.VideoAnalyticsConfiguration>(() => new SharpOnvifCommon.Onvif.VideoAnalyticsConfiguration());
                        return true;
                    }
                    break;
                case "PTZ":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                    {
                        pTZField = reader.ReadElementObject<SharpOnvifCommon.Onvif.PTZConfiguration>(() => new SharpOnvifCommon.Onvif.PTZConfiguration());
                        return true;
                    }
                    break;
                case "Metadata":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                    {
                        metadataField = reader.ReadElementObject<SharpOnvifCommon.Onvif.MetadataConfiguration>(() => new SharpOnvifCommon.Onvif.MetadataConfiguration());
                        return true;
                    }
                    break;
                case "AudioOutput":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                    {
                        audioOutputField = reader.ReadElementObject<SharpOnvifCommon.Onvif.AudioOutputConfiguration>(() => new SharpOnvifCommon.Onvif.AudioOutputConfiguration());
                        return true;
                    }
                    break;
                case "AudioDecoder":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                    {
                        audioDecoderField = reader.ReadElementObject<SharpOnvifCommon.Onvif.AudioDecoderConfiguration>(() => new SharpOnvifCommon.Onvif.AudioDecoderConfiguration());
                        return true;
                    }
                    break;
                case "Receiver":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                    {
                        receiverField = reader.ReadElementObject<ReceiverConfiguration>(() => new ReceiverConfiguration());
                        return true;
                    }
                    break;
            }
            {
                reader.Append(ref anyField, reader.ReadAnyElement()); return true;
            }
        }

        /// <summary>
        /// This runs once reading has finished. The extension arrays built up by Append are passed
        /// to Trim here.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyField);
            reader.Trim(ref anyAttrField);
        }
    }
}
