/*
 * Capabilities2 carries the media service capability flags and nested capability objects, and
 * converts itself to and from XML through the XmlContract overrides at the end of the class. On
 * write, each boolean or integer attribute is emitted only when its paired Specified flag is true,
 * WebRTC_codecs is always emitted, and the four child elements are written in their Order sequence
 * before any extension elements. On read, attributes and child elements arrive one at a time
 * through ReadXmlAttribute and ReadXmlElement, which match them by local name and namespace and
 * set the Specified flag for each value they parse. Anything that matches no known name lands in
 * the AnyAttr or Any arrays, and EndXmlRead passes both arrays to reader.Trim once reading is
 * done.
 */
namespace SharpOnvifClient.Media2
{
    using System;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    
    /// A description of the media service capabilities.
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public class Capabilities2 : XmlContract {
        
        /// <summary>
        /// Holds the ProfileCapabilities child. ReadXmlElement assigns it rather than merging, so
        /// if the element appears twice, the later one replaces the earlier one.
        /// </summary>
        private ProfileCapabilities profileCapabilitiesField;
        
        private StreamingCapabilities streamingCapabilitiesField;
        
        private AudioClipCapabilities audioClipCapabilitiesField;
        
        private MulticastAudioDecoderCapabilities multicastAudioDecoderCapabilitiesField;
        
        /// <summary>
        /// Receives every child element that ReadXmlElement could not match to one of the four
        /// named children. That includes a known local name in the wrong namespace. The elements
        /// are written back out after the named children.
        /// </summary>
        private XmlElement[] anyField;

        /// <summary>
        /// Receives every attribute that ReadXmlAttribute did not claim, including a known name
        /// that carries a non-empty namespace.
        /// </summary>
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <summary>
        /// A false value here cannot tell a device that reported false from one that left the
        /// attribute out. The Specified flag below records which case applies.
        /// </summary>
        private bool snapshotUriField;

        /// <summary>
        /// Gates output of SnapshotUri in WriteXmlAttributes, and is set to true when the attribute
        /// is read. Each later boolean pair follows the same pattern.
        /// </summary>
        private bool snapshotUriFieldSpecified;

        private bool rotationField;

        private bool rotationFieldSpecified;

        private bool videoSourceModeField;

        private bool videoSourceModeFieldSpecified;

        private bool oSDField;

        private bool oSDFieldSpecified;

        private bool temporaryOSDTextField;

        private bool temporaryOSDTextFieldSpecified;

        private bool maskField;

        private bool maskFieldSpecified;

        private bool sourceMaskField;

        private bool sourceMaskFieldSpecified;
        
        /// <summary>
        /// Holds the WebRTC status flags as a raw integer. The code parses it with ToInt32 and
        /// neither checks nor splits the individual bits.
        /// </summary>
        private int webRTCField;

        private bool webRTCFieldSpecified;
        
        /// <summary>
        /// Unlike the other attributes, this array has no Specified flag. WriteXmlAttributes writes
        /// it on every call, and it is filled only by SplitList during reading.
        /// </summary>
        private string[] webRTC_codecsField;

        /// A list of the media service capabilities with regards to the media profile options and other functionality.
        [XmlElementAttribute(Order=0)]
        public ProfileCapabilities ProfileCapabilities {
            get {
                return this.profileCapabilitiesField;
            }
            set {
                this.profileCapabilitiesField = value;
            }
        }
        
        /// A list of the media service capabilities regarding streaming functionality.
        [XmlElementAttribute(Order=1)]
        public StreamingCapabilities StreamingCapabilities {
            get {
                return this.streamingCapabilitiesField;
            }
            set {
                this.streamingCapabilitiesField = value;
            }
        }
        
        /// A list of the media service capabilities with regards to the audio clip.
        [XmlElementAttribute(Order=2)]
        public AudioClipCapabilities AudioClipCapabilities {
            get {
                return this.audioClipCapabilitiesField;
            }
            set {
                this.audioClipCapabilitiesField = value;
            }
        }
        
        /// A list of the media service capabilities with regards to the MulticastAudioDecoder.
        [XmlElementAttribute(Order=3)]
        public MulticastAudioDecoderCapabilities MulticastAudioDecoderCapabilities {
            get {
                return this.multicastAudioDecoderCapabilitiesField;
            }
            set {
                this.multicastAudioDecoderCapabilitiesField = value;
            }
        }
        
        /// Extension point.
        [XmlAnyElementAttribute(Order=4)]
        public XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }

        /// <summary>
        /// Collects attributes outside the known set so that they survive a read and write round
        /// trip. WriteXmlAttributes emits them after all named attributes.
        /// </summary>
        [XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
        
        /// Indicates if the GetSnapshotUri command is supported.
        [XmlAttributeAttribute()]
        public bool SnapshotUri {
            get {
                return this.snapshotUriField;
            }
            set {
                this.snapshotUriField = value;
            }
        }
        
        /// <summary>
        /// Setting SnapshotUri alone does not put it into the output. A caller must also set this
        /// to true, or WriteXmlAttributes skips the attribute. XmlIgnore keeps the flag itself from
        /// being serialized as an attribute of its own.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool SnapshotUriSpecified {
            get {
                return this.snapshotUriFieldSpecified;
            }
            set {
                this.snapshotUriFieldSpecified = value;
            }
        }
        
        /// Indicates if configurations for Rotation are available.
        [XmlAttributeAttribute()]
        public bool Rotation {
            get {
                return this.rotationField;
            }
            set {
                this.rotationField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool RotationSpecified {
            get {
                return this.rotationFieldSpecified;
            }
            set {
                this.rotationFieldSpecified = value;
            }
        }
        
        /// Indicates whether or not the VideoSourceMode API is supported.
        [XmlAttributeAttribute()]
        public bool VideoSourceMode {
            get {
                return this.videoSourceModeField;
            }
            set {
                this.videoSourceModeField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool VideoSourceModeSpecified {
            get {
                return this.videoSourceModeFieldSpecified;
            }
            set {
                this.videoSourceModeFieldSpecified = value;
            }
        }
        
        /// Indicates whether or not OSDs are supported.
        [XmlAttributeAttribute()]
        public bool OSD {
            get {
                return this.oSDField;
            }
            set {
                this.oSDField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool OSDSpecified {
            get {
                return this.oSDFieldSpecified;
            }
            set {
                this.oSDFieldSpecified = value;
            }
        }
        
        /// Indicates whether or not Temporary OSD texts are supported.
        [XmlAttributeAttribute()]
        public bool TemporaryOSDText {
            get {
                return this.temporaryOSDTextField;
            }
            set {
                this.temporaryOSDTextField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool TemporaryOSDTextSpecified {
            get {
                return this.temporaryOSDTextFieldSpecified;
            }
            set {
                this.temporaryOSDTextFieldSpecified = value;
            }
        }
        
        /// Indicates whether or not privacy masks are supported.
        [XmlAttributeAttribute()]
        public bool Mask {
            get {
                return this.maskField;
            }
            set {
                this.maskField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool MaskSpecified {
            get {
                return this.maskFieldSpecified;
            }
            set {
                this.maskFieldSpecified = value;
            }
        }
        
        /// Indicates whether or not privacy source masks are supported. Deprecated in favor of the related capability on the device service.
        [XmlAttributeAttribute()]
        public bool SourceMask {
            get {
                return this.sourceMaskField;
            }
            set {
                this.sourceMaskField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool SourceMaskSpecified {
            get {
                return this.sourceMaskFieldSpecified;
            }
            set {
                this.sourceMaskFieldSpecified = value;
            }
        }
        
        /// This element is a bitwise combination of the WebRTC support status flags.
        [XmlAttributeAttribute()]
        public int WebRTC {
            get {
                return this.webRTCField;
            }
            set {
                this.webRTCField = value;
            }
        }
        
        /// <summary>
        /// Same gating as the boolean flags. A WebRTC value of 0 is written only when this is true,
        /// so an explicit 0 stays distinct from an absent attribute.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool WebRTCSpecified {
            get {
                return this.webRTCFieldSpecified;
            }
            set {
                this.webRTCFieldSpecified = value;
            }
        }
        
        /// A list of the different Media2 codecs Supported by the device.
        [XmlAttributeAttribute()]
        public string[] WebRTC_codecs {
            get {
                return this.webRTC_codecsField;
            }
            set {
                this.webRTC_codecsField = value;
            }
        }

        /// <summary>
        /// Should stay in step with the XmlTypeAttribute on the class and with XmlTypeNamespace
        /// below.
        /// </summary>
        protected override string XmlTypeName => "Capabilities2";

        /// <summary>
        /// This is the same namespace that ReadXmlElement requires on child elements and that
        /// WriteXmlContent uses for them.
        /// </summary>
        protected override string XmlTypeNamespace => "http://www.onvif.org/ver20/media/wsdl";

        /// <summary>
        /// Attributes are written with a null namespace, which makes them unqualified. That matches
        /// ReadXmlAttribute, which only claims a known name when its namespace is empty. For
        /// example, with Rotation = true and RotationSpecified = false, no Rotation attribute
        /// appears.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Each line converts its value with writer.ToXml only when the paired Specified flag
            // is set. Adding a new attribute needs a matching line here, a case in
            // ReadXmlAttribute, and a Specified field.
            if (snapshotUriFieldSpecified) writer.WriteAttributeString(null, "SnapshotUri", writer.ToXml(snapshotUriField));
            if (rotationFieldSpecified) writer.WriteAttributeString(null, "Rotation", writer.ToXml(rotationField));
            if (videoSourceModeFieldSpecified) writer.WriteAttributeString(null, "VideoSourceMode", writer.ToXml(videoSourceModeField));
            if (oSDFieldSpecified) writer.WriteAttributeString(null, "OSD", writer.ToXml(oSDField));
            if (temporaryOSDTextFieldSpecified) writer.WriteAttributeString(null, "TemporaryOSDText", writer.ToXml(temporaryOSDTextField));
            if (maskFieldSpecified) writer.WriteAttributeString(null, "Mask", writer.ToXml(maskField));
            if (sourceMaskFieldSpecified) writer.WriteAttributeString(null, "SourceMask", writer.ToXml(sourceMaskField));
            if (webRTCFieldSpecified) writer.WriteAttributeString(null, "WebRTC", writer.ToXml(webRTCField));
            // This line has no Specified check. What appears for a null or empty array depends on
            // what JoinList returns for it.
            writer.WriteAttributeString(null, "WebRTC_codecs", writer.JoinList(webRTC_codecsField));
            // Extension attributes go last, so they follow the named ones in the output.
            writer.WriteAnyAttributes(anyAttrField);
        }

        /// <summary>
        /// Children are written in Order 0 to 3, matching their XmlElementAttribute order, and
        /// extension elements follow through WriteAny. Each call passes the element name and its
        /// schema type name in the media namespace.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "ProfileCapabilities", profileCapabilitiesField, "http://www.onvif.org/ver20/media/wsdl", "ProfileCapabilities");
            writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "StreamingCapabilities", streamingCapabilitiesField, "http://www.onvif.org/ver20/media/wsdl", "StreamingCapabilities");
            writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "AudioClipCapabilities", audioClipCapabilitiesField, "http://www.onvif.org/ver20/media/wsdl", "AudioClipCapabilities");
            writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "MulticastAudioDecoderCapabilities", multicastAudioDecoderCapabilitiesField, "http://www.onvif.org/ver20/media/wsdl", "MulticastAudioDecoderCapabilities");
            writer.WriteAny(anyField);
        }

        /// <summary>
        /// The switch selects by local name, and each case also requires an empty namespace. A name
        /// match in any other namespace breaks out of the switch and reaches the catch-all block.
        /// So an attribute written as a prefixed OSD in some other namespace goes to anyAttrField,
        /// and oSDField and oSDFieldSpecified stay unchanged.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "SnapshotUri":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        // The value is converted with reader.ToBoolean, and the Specified flag is
                        // raised so that a later write emits the attribute again.
                        snapshotUriField = reader.ToBoolean(reader.AttributeValue);
                        snapshotUriFieldSpecified = true;
                        return true;
                    }
                    break;
                case "Rotation":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        rotationField = reader.ToBoolean(reader.AttributeValue);
                        rotationFieldSpecified = true;
                        return true;
                    }
                    break;
                case "VideoSourceMode":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        videoSourceModeField = reader.ToBoolean(reader.AttributeValue);
                        videoSourceModeFieldSpecified = true;
                        return true;
                    }
                    break;
                case "OSD":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        oSDField = reader.ToBoolean(reader.AttributeValue);
                        oSDFieldSpecified = true;
                        return true;
                    }
                    break;
                case "TemporaryOSDText":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        temporaryOSDTextField = reader.ToBoolean(reader.AttributeValue);
                        temporaryOSDTextFieldSpecified = true;
                        return true;
                    }
                    break;
                case "Mask":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        maskField = reader.ToBoolean(reader.AttributeValue);
                        maskFieldSpecified = true;
                        return true;
                    }
                    break;
                case "SourceMask":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        sourceMaskField = reader.ToBoolean(reader.AttributeValue);
                        sourceMaskFieldSpecified = true;
                        return true;
                    }
                    break;
                case "WebRTC":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        // WebRTC is the only attribute parsed as an integer. Its Specified flag is
                        // raised the same way as for the booleans.
                        webRTCField = reader.ToInt32(reader.AttributeValue);
                        webRTCFieldSpecified = true;
                        return true;
                    }
                    break;
                case "WebRTC_codecs":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        // SplitList turns the attribute text into the array. No Specified flag is
                        // involved, because the write side emits this attribute without one.
                        webRTC_codecsField = reader.SplitList(reader.AttributeValue);
                        return true;
                    }
                    break;
            }
            {
                // Reached for any unmatched or wrongly namespaced attribute. The attribute is
                // appended to anyAttrField, and the method returns true, so this override never
                // reports an attribute as unhandled.
                reader.Append(ref anyAttrField, reader.ReadAnyAttribute()); return true;
            }
        }

        /// <summary>
        /// Each child is matched by local name and must carry the media wsdl namespace.
        /// ReadElementObject receives a factory that creates the target instance, which is then
        /// stored in the field. A repeated child overwrites the earlier value instead of adding to
        /// it.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ProfileCapabilities":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                    {
                        profileCapabilitiesField = reader.ReadElementObject<ProfileCapabilities>(() => new ProfileCapabilities());
                        return true;
                    }
                    break;
                case "StreamingCapabilities":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                    {
                        streamingCapabilitiesField = reader.ReadElementObject<StreamingCapabilities>(() => new StreamingCapabilities());
                        return true;
                    }
                    break;
                case "AudioClipCapabilities":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                    {
                        audioClipCapabilitiesField = reader.ReadElementObject<AudioClipCapabilities>(() => new AudioClipCapabilities());
                        return true;
                    }
                    break;
                case "MulticastAudioDecoderCapabilities":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                    {
                        multicastAudioDecoderCapabilitiesField = reader.ReadElementObject<MulticastAudioDecoderCapabilities>(() => new MulticastAudioDecoderCapabilities());
                        return true;
                    }
                    break;
            }
            {
                // Unmatched children, including known names in another namespace, are appended to
                // anyField. The method returns true in every path, so every child element is
                // consumed here.
                reader.Append(ref anyField, reader.ReadAnyElement()); return true;
            }
        }

        /// <summary>
        /// Runs after all attributes and elements have been handled. It passes both catch-all
        /// arrays to reader.Trim, which is why Append can grow them during the read.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyField);
            reader.Trim(ref anyAttrField);
        }
    }
}
