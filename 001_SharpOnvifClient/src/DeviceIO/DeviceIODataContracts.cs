/*
 * XML data contracts for the ONVIF device IO service: a capabilities record, digital input
 * configuration options, an empty Get type, and request/response messages for audio output and
 * audio source configuration. Each class derives from XmlContract and spells out its own
 * serialization by overriding write hooks (attributes, then child content) and read hooks that
 * each handle the one attribute or element the reader is positioned on. Known items are matched by
 * local name and namespace together. Anything unmatched is collected into the Any or AnyAttr
 * arrays, which the write hooks emit again, and EndXmlRead trims every array built with
 * reader.Append.
 */
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;
using System;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceIO
{
    /// <summary>
    /// Capabilities carries its counts as attributes only; its element content is just the open Any
    /// list.
    /// </summary>
    [XmlType(Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class Capabilities : XmlContract
    {
        /// <summary>
        /// Backing field so reader.Append can grow the array by ref while child elements are read.
        /// </summary>
        private System.Xml.XmlElement[] anyField;
        /// <summary>
        /// Backing field for unknown attributes, grown by ref in ReadXmlAttribute's fallback path.
        /// </summary>
        private System.Xml.XmlAttribute[] anyAttrField;

        /// <summary>
        /// Order 0 is the only element slot, so every child element of Capabilities lands here.
        /// </summary>
        [XmlAnyElement(Order = 0)]
        public System.Xml.XmlElement[] Any { get { return anyField; } set { anyField = value; } }

        /// <summary>
        /// An int cannot express absence, so each count attribute has a matching Specified flag
        /// that decides whether it is serialized.
        /// </summary>
        [XmlAttribute]
        public int VideoSources { get; set; }

        /// <summary>
        /// Must be set to true by callers before writing, or VideoSources is left out even when
        /// non-zero; reading sets it automatically.
        /// </summary>
        [XmlIgnore]
        public bool VideoSourcesSpecified { get; set; }

        [XmlAttribute]
        public int VideoOutputs { get; set; }

        [XmlIgnore]
        public bool VideoOutputsSpecified { get; set; }

        [XmlAttribute]
        public int AudioSources { get; set; }

        [XmlIgnore]
        public bool AudioSourcesSpecified { get; set; }

        [XmlAttribute]
        public int AudioOutputs { get; set; }

        [XmlIgnore]
        public bool AudioOutputsSpecified { get; set; }

        [XmlAttribute]
        public int RelayOutputs { get; set; }

        [XmlIgnore]
        public bool RelayOutputsSpecified { get; set; }

        [XmlAttribute]
        public int SerialPorts { get; set; }

        [XmlIgnore]
        public bool SerialPortsSpecified { get; set; }

        [XmlAttribute]
        public int DigitalInputs { get; set; }

        [XmlIgnore]
        public bool DigitalInputsSpecified { get; set; }

        /// <summary>
        /// Unlike the counts above, this attribute is a boolean and is parsed with ToBoolean rather
        /// than ToInt32.
        /// </summary>
        [XmlAttribute]
        public bool DigitalInputOptions { get; set; }

        [XmlIgnore]
        public bool DigitalInputOptionsSpecified { get; set; }

        /// <summary>
        /// Extension attributes kept so a read followed by a write keeps attributes this class does
        /// not model.
        /// </summary>
        [XmlAnyAttribute]
        public System.Xml.XmlAttribute[] AnyAttr { get { return anyAttrField; } set { anyAttrField = value; } }

        // XmlContract implementation
        protected override string XmlTypeName { get { return "Capabilities"; } }

        /// <summary>
        /// The deviceIO wsdl namespace used here matches the one in the class's XmlType attribute.
        /// </summary>
        protected override string XmlTypeNamespace { get { return "http://www.onvif.org/ver10/deviceIO/wsdl"; } }

        /// <summary>
        /// Emits each known attribute only when its flag is set, then the extension attributes; for
        /// example VideoSources = 4 with VideoSourcesSpecified false writes nothing for it.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            if (VideoSourcesSpecified)
                writer.WriteAttributeString(null, "VideoSources", writer.ToXml(VideoSources));
            if (VideoOutputsSpecified)
                writer.WriteAttributeString(null, "VideoOutputs", writer.ToXml(VideoOutputs));
            if (AudioSourcesSpecified)
                writer.WriteAttributeString(null, "AudioSources", writer.ToXml(AudioSources));
            if (AudioOutputsSpecified)
                writer.WriteAttributeString(null, "AudioOutputs", writer.ToXml(AudioOutputs));
            if (RelayOutputsSpecified)
                writer.WriteAttributeString(null, "RelayOutputs", writer.ToXml(RelayOutputs));
            if (SerialPortsSpecified)
                writer.WriteAttributeString(null, "SerialPorts", writer.ToXml(SerialPorts));
            if (DigitalInputsSpecified)
                writer.WriteAttributeString(null, "DigitalInputs", writer.ToXml(DigitalInputs));
            if (DigitalInputOptionsSpecified)
                writer.WriteAttributeString(null, "DigitalInputOptions", writer.ToXml(DigitalInputOptions));
            // Extension attributes are written after the known ones, so their relative order
            // differs from the order in which the document was read.
            writer.WriteAnyAttributes(AnyAttr);
        }

        /// <summary>
        /// Capabilities has no modelled child elements, so its content is only the preserved
        /// extension elements.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteAny(Any);
        }

        /// <summary>
        /// Handles the single attribute the reader is positioned on and always returns true, since
        /// unknown attributes are kept rather than rejected.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "VideoSources":
                    // The known attributes are unqualified; a same-named attribute with any
                    // namespace breaks out of the switch and is stored in AnyAttr instead.
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        VideoSources = reader.ToInt32(reader.AttributeValue);
                        // Marking the flag here makes a parsed value survive a later write, even
                        // when the value is zero.
                        VideoSourcesSpecified = true;
                        return true;
                    }
                    break;
                case "VideoOutputs":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        VideoOutputs = reader.ToInt32(reader.AttributeValue);
                        VideoOutputsSpecified = true;
                        return true;
                    }
                    break;
                case "AudioSources":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        AudioSources = reader.ToInt32(reader.AttributeValue);
                        AudioSourcesSpecified = true;
                        return true;
                    }
                    break;
                case "AudioOutputs":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        AudioOutputs = reader.ToInt32(reader.AttributeValue);
                        AudioOutputsSpecified = true;
                        return true;
                    }
                    break;
                case "RelayOutputs":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        RelayOutputs = reader.ToInt32(reader.AttributeValue);
                        RelayOutputsSpecified = true;
                        return true;
                    }
                    break;
                case "SerialPorts":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        SerialPorts = reader.ToInt32(reader.AttributeValue);
                        SerialPortsSpecified = true;
                        return true;
                    }
                    break;
                case "DigitalInputs":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        DigitalInputs = reader.ToInt32(reader.AttributeValue);
                        DigitalInputsSpecified = true;
                        return true;
                    }
                    break;
                case "DigitalInputOptions":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        // The only attribute read as a boolean; the others in this switch use
                        // ToInt32.
                        DigitalInputOptions = reader.ToBoolean(reader.AttributeValue);
                        DigitalInputOptionsSpecified = true;
                        return true;
                    }
                    break;
            }

            // Fallback for unknown names and for known names in a namespace; the attribute is
            // appended, never dropped.
            reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// Every child element is treated as an extension because the type declares no named
        /// elements.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Trims both arrays that reader.Append grew during the read.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyField);
            reader.Trim(ref anyAttrField);
        }
    }

    /// <summary>
    /// Lists the idle states a digital input can be configured with, as repeated IdleState elements
    /// followed by extension content.
    /// </summary>
    [XmlType(Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class DigitalInputConfigurationOptions : XmlContract
    {
        /// <summary>
        /// Grown one entry per IdleState element through reader.Append, then trimmed in EndXmlRead.
        /// </summary>
        private SharpOnvifCommon.Onvif.DigitalIdleState[] idleStateField;
        private System.Xml.XmlElement[] anyField;
        private System.Xml.XmlAttribute[] anyAttrField;

        [XmlElement("IdleState", Order = 0)]
        public SharpOnvifCommon.Onvif.DigitalIdleState[] IdleState { get { return idleStateField; } set { idleStateField = value; } }

        [XmlAnyElement(Order = 1)]
        public System.Xml.XmlElement[] Any { get { return anyField; } set { anyField = value; } }

        [XmlAnyAttribute]
        public System.Xml.XmlAttribute[] AnyAttr { get { return anyAttrField; } set { anyAttrField = value; } }

        // XmlContract implementation
        protected override string XmlTypeName { get { return "DigitalInputConfigurationOptions"; } }

        protected override string XmlTypeNamespace { get { return "http://www.onvif.org/ver10/deviceIO/wsdl"; } }

        /// <summary>
        /// This type has no modelled attributes, so only the extension attributes are written.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(AnyAttr);
        }

        /// <summary>
        /// Writes IdleState elements first and Any second, matching Order 0 and Order 1.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no IdleState elements; an empty array writes none as well.
            if (IdleState is not null)
            {
                for (int i = 0; i < IdleState.Length; i++)
                    writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "IdleState", SharpOnvifCommon.Onvif.EnumXml.ToXml(IdleState[i]));
            }
            writer.WriteAny(Any);
        }

        /// <summary>
        /// Every attribute is kept as an extension attribute, and the call always reports it as
        /// handled.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "IdleState":
                    // IdleState must be in the deviceIO namespace; the same local name in another
                    // namespace is stored in Any instead.
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
                    {
                        // Reads the element text and parses it into a DigitalIdleState before
                        // appending, so repeated elements build up the array in document order.
                        reader.Append(ref idleStateField, SharpOnvifCommon.Onvif.EnumXml.ParseDigitalIdleState(reader.ReadElementText()));
                        return true;
                    }
                    break;
            }

            // Unrecognised elements are appended to Any rather than rejected.
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Trims the IdleState, Any and AnyAttr arrays that reader.Append grew during the read.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref idleStateField);
            reader.Trim(ref anyField);
            reader.Trim(ref anyAttrField);
        }
    }

    /// <summary>
    /// Supplies only its type name and namespace; it overrides no read or write hooks, so it adds
    /// no attributes or content of its own.
    /// </summary>
    [XmlType(Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class Get : XmlContract
    {
        // XmlContract implementation
        protected override string XmlTypeName { get { return "Get"; } }

        protected override string XmlTypeNamespace { get { return "http://www.onvif.org/ver10/deviceIO/wsdl"; } }
    }

    /// <summary>
    /// Request body for an audio output's configuration options: one token element followed by
    /// extension elements.
    /// </summary>
    [XmlRoot("GetAudioOutputConfigurationOptions", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetAudioOutputConfigurationOptionsRequest : XmlContract
    {
        private System.Xml.XmlElement[] anyField;

        [XmlElement(Order = 0)]
        public string AudioOutputToken { get; set; }

        [XmlAnyElement(Order = 1)]
        public System.Xml.XmlElement[] Any { get { return anyField; } set { anyField = value; } }

        public GetAudioOutputConfigurationOptionsRequest()
        {
        }

        /// <summary>
        /// Stores both arguments as given; the any array is written after the token.
        /// </summary>
        public GetAudioOutputConfigurationOptionsRequest(string audioOutputToken, System.Xml.XmlElement[] any)
        {
            this.AudioOutputToken = audioOutputToken;
            this.Any = any;
        }

        /// <summary>
        /// The token is written before Any, matching Order 0 and Order 1.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "AudioOutputToken", this.AudioOutputToken);
            writer.WriteAny(Any);
        }

        /// <summary>
        /// Picks up AudioOutputToken in the deviceIO namespace; any other child, including a
        /// same-named element in another namespace, goes to Any.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "AudioOutputToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
                    {
                        // A repeated AudioOutputToken element overwrites the earlier value, so the
                        // last one read wins.
                        this.AudioOutputToken = reader.ReadElementText();
                        return true;
                    }
                    break;
            }

            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Only Any is an array here, so it is the only field trimmed.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyField);
        }
    }

    /// <summary>
    /// Response carrying the options object for an audio output, plus extension elements.
    /// </summary>
    [XmlRoot("GetAudioOutputConfigurationOptionsResponse", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetAudioOutputConfigurationOptionsResponse : XmlContract
    {
        private System.Xml.XmlElement[] anyField;

        [XmlElement(Order = 0)]
        public SharpOnvifCommon.Onvif.AudioOutputConfigurationOptions AudioOutputOptions { get; set; }

        [XmlAnyElement(Order = 1)]
        public System.Xml.XmlElement[] Any { get { return anyField; } set { anyField = value; } }

        public GetAudioOutputConfigurationOptionsResponse()
        {
        }

        public GetAudioOutputConfigurationOptionsResponse(SharpOnvifCommon.Onvif.AudioOutputConfigurationOptions audioOutputOptions, System.Xml.XmlElement[] any)
        {
            this.AudioOutputOptions = audioOutputOptions;
            this.Any = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element is in the deviceIO namespace, while its type name
            // AudioOutputConfigurationOptions is in the ONVIF schema namespace.
            writer.WriteElement("http://www.onvif.org/ver10/deviceIO/wsdl", "AudioOutputOptions", AudioOutputOptions, "http://www.onvif.org/ver10/schema", "AudioOutputConfigurationOptions");
            writer.WriteAny(Any);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "AudioOutputOptions":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
                    {
                        // The factory lambda supplies a fresh options object for ReadElementObject
                        // to fill from the element.
                        this.AudioOutputOptions = reader.ReadElementObject(() => { return new SharpOnvifCommon.Onvif.AudioOutputConfigurationOptions(); });
                        return true;
                    }
                    break;
            }

            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyField);
        }
    }

    /// <summary>
    /// Same shape as the options request: one token, then Any, with the same matching rules.
    /// </summary>
    [XmlRoot("GetAudioOutputConfiguration", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetAudioOutputConfigurationRequest : XmlContract
    {
        private System.Xml.XmlElement[] anyField;

        [XmlElement(Order = 0)]
        public string AudioOutputToken { get; set; }

        [XmlAnyElement(Order = 1)]
        public System.Xml.XmlElement[] Any { get { return anyField; } set { anyField = value; } }

        public GetAudioOutputConfigurationRequest()
        {
        }

        public GetAudioOutputConfigurationRequest(string audioOutputToken, System.Xml.XmlElement[] any)
        {
            this.AudioOutputToken = audioOutputToken;
            this.Any = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "AudioOutputToken", this.AudioOutputToken);
            writer.WriteAny(Any);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "AudioOutputToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
                    {
                        this.AudioOutputToken = reader.ReadElementText();
                        return true;
                    }
                    break;
            }

            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyField);
        }
    }

    /// <summary>
    /// Response wrapping one AudioOutputConfiguration object plus extension elements.
    /// </summary>
    [XmlRoot("GetAudioOutputConfigurationResponse", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetAudioOutputConfigurationResponse : XmlContract
    {
        private System.Xml.XmlElement[] anyField;

        [XmlElement(Order = 0)]
        public SharpOnvifCommon.Onvif.AudioOutputConfiguration AudioOutputConfiguration { get; set; }

        [XmlAnyElement(Order = 1)]
        public System.Xml.XmlElement[] Any { get { return anyField; } set { anyField = value; } }

        public GetAudioOutputConfigurationResponse()
        {
        }

        public GetAudioOutputConfigurationResponse(SharpOnvifCommon.Onvif.AudioOutputConfiguration audioOutputConfiguration, System.Xml.XmlElement[] any)
        {
            this.AudioOutputConfiguration = audioOutputConfiguration;
            this.Any = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element name and the schema type name coincide here, but they are in different
            // namespaces (deviceIO and schema).
            writer.WriteElement("http://www.onvif.org/ver10/deviceIO/wsdl", "AudioOutputConfiguration", AudioOutputConfiguration, "http://www.onvif.org/ver10/schema", "AudioOutputConfiguration");
            writer.WriteAny(Any);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "AudioOutputConfiguration":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
                    {
                        // A new AudioOutputConfiguration is created through the factory and filled
                        // by ReadElementObject.
                        this.AudioOutputConfiguration = reader.ReadElementObject(() => { return new SharpOnvifCommon.Onvif.AudioOutputConfiguration(); });
                        return true;
                    }
                    break;
            }

            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyField);
        }
    }

    /// <summary>
    /// An empty request with no fields and no overrides, so it writes no content of its own.
    /// </summary>
    [XmlRoot("GetAudioOutputs", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetAudioOutputsRequest : XmlContract
    {
        public GetAudioOutputsRequest()
        {
        }
    }

    /// <summary>
    /// Returns the list of audio output tokens; unlike the other messages it has no Any slot.
    /// </summary>
    [XmlRoot("GetAudioOutputsResponse", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetAudioOutputsResponse : XmlContract
    {
        /// <summary>
        /// Grown one token at a time through reader.Append, then trimmed in EndXmlRead.
        /// </summary>
        private string[] tokenField;

        [XmlElement("Token", Order = 0)]
        public string[] Token { get { return tokenField; } set { tokenField = value; } }

        public GetAudioOutputsResponse()
        {
        }

        public GetAudioOutputsResponse(string[] token)
        {
            this.Token = token;
        }

        /// <summary>
        /// Writes one Token element per array entry; a null array writes nothing.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (Token is not null)
            {
                for (int i = 0; i < Token.Length; i++)
                    writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "Token", Token[i]);
            }
        }

        /// <summary>
        /// Only deviceIO Token elements are consumed; each one is appended in document order.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Token":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
                    {
                        reader.Append(ref tokenField, reader.ReadElementText());
                        return true;
                    }
                    break;
            }

            // With no Any array to hold them, unmatched elements are not recorded here and false
            // is returned to the caller instead.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref tokenField);
        }
    }

    /// <summary>
    /// Request for an audio source's configuration options: a source token followed by extension
    /// elements.
    /// </summary>
    [XmlRoot("GetAudioSourceConfigurationOptions", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetAudioSourceConfigurationOptionsRequest : XmlContract
    {
        private System.Xml.XmlElement[] anyField;

        [XmlElement(Order = 0)]
        public string AudioSourceToken { get; set; }

        [XmlAnyElement(Order = 1)]
        public System.Xml.XmlElement[] Any { get { return anyField; } set { anyField = value; } }

        public GetAudioSourceConfigurationOptionsRequest()
        {
        }

        public GetAudioSourceConfigurationOptionsRequest(string audioSourceToken, System.Xml.XmlElement[] any)
        {
            this.AudioSourceToken = audioSourceToken;
            this.Any = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "AudioSourceToken", this.AudioSourceToken);
            writer.WriteAny(Any);
        }

        /// <summary>
        /// Same rules as the audio output request: only a deviceIO AudioSourceToken is taken, and
        /// the last one read wins.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "AudioSourceToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
                    {
                        this.AudioSourceToken = reader.ReadElementText();
                        return true;
                    }
                    break;
            }

            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyField);
        }
    }

    /// <summary>
    /// Response carrying the configuration options for an audio source, plus extension elements.
    /// </summary>
    [XmlRoot("GetAudioSourceConfigurationOptionsResponse", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetAudioSourceConfigurationOptionsResponse : XmlContract
    {
        private System.Xml.XmlElement[] anyField;

        [XmlElement(Order = 0)]
        public SharpOnvifCommon.Onvif.AudioSourceConfigurationOptions AudioSourceOptions { get; set; }

        [XmlAnyElement(Order = 1)]
        public System.Xml.XmlElement[] Any { get { return anyField; } set { anyField = value; } }

        public GetAudioSourceConfigurationOptionsResponse()
        {
        }

        public GetAudioSourceConfigurationOptionsResponse(SharpOnvifCommon.Onvif.AudioSourceConfigurationOptions audioSourceOptions, System.Xml.XmlElement[] any)
        {
            this.AudioSourceOptions = audioSourceOptions;
            this.Any = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Element in the deviceIO namespace, typed as AudioSourceConfigurationOptions from the
            // ONVIF schema namespace.
            writer.WriteElement("http://www.onvif.org/ver10/deviceIO/wsdl", "AudioSourceOptions", AudioSourceOptions, "http://www.onvif.org/ver10/schema", "AudioSourceConfigurationOptions");
            writer.WriteAny(Any);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "AudioSourceOptions":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
                    {
                        // The factory lambda creates the options object that ReadElementObject
                        // populates.
                        this.AudioSourceOptions = reader.ReadElementObject(() => { return new SharpOnvifCommon.Onvif.AudioSourceConfigurationOptions(); });
                        return true;
                    }
                    break;
            }

            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Trims the Any array built up during the read.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyField);
        }
    }
}
