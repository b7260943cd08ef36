/*
 * Models the GetAudioSourceConfigurationResponse body: one AudioSourceConfiguration object plus
 * any extra child elements. Writing emits the configuration element and then the extras. Reading
 * builds the configuration from its matching element, appends every other child to _any, and
 * passes _any to reader.Trim in EndXmlRead. The wrapper element is in the deviceIO namespace,
 * while its type is named in the ver10 schema namespace.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO
{
    [XmlRoot("GetAudioSourceConfigurationResponse", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetAudioSourceConfigurationResponse : XmlContract
    {
        private System.Xml.XmlElement[] _any;

        /// <remarks/>
        [XmlElement(Order = 0)]
        public AudioSourceConfiguration AudioSourceConfiguration { get; set; }

        /// <remarks/>
        [XmlAnyElement(Order = 1)]
        public System.Xml.XmlElement[] Any { get { return _any; } set { _any = value; } }

        public GetAudioSourceConfigurationResponse() { }

        public GetAudioSourceConfigurationResponse(AudioSourceConfiguration audioSourceConfiguration, System.Xml.XmlElement[] any)
        {
            AudioSourceConfiguration = audioSourceConfiguration;
            Any = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element name is in the deviceIO namespace, but its type name
            // AudioSourceConfiguration is given in the ver10 schema namespace.
            writer.WriteElement("http://www.onvif.org/ver10/deviceIO/wsdl", "AudioSourceConfiguration", AudioSourceConfiguration, "http://www.onvif.org/ver10/schema", "AudioSourceConfiguration");
            writer.WriteAny(Any);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "AudioSourceConfiguration" && reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
            {
                // The factory builds a fresh AudioSourceConfiguration for the reader to fill. A
                // second matching element replaces the first, because this is a plain assignment.
                AudioSourceConfiguration = reader.ReadElementObject(() => new AudioSourceConfiguration());
                return true;
            }
            else
            {
                // Every unrecognised child is kept, so ReadXmlElement never reports an element as
                // unhandled.
                reader.Append(ref _any, reader.ReadAnyElement());
                return true;
            }
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref _any);
        }
    }

}
