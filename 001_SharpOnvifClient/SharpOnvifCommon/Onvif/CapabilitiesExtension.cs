/*
 * Maps the ONVIF CapabilitiesExtension element to an object holding eight optional capability
 * blocks plus any extra child elements. Writing emits the catch-all elements first and then each
 * named block in a fixed order. Reading dispatches each child element by local name and then
 * namespace, stores a recognised block in its field, and appends everything else to the catch-all
 * array. EndXmlRead then passes that array to the reader's Trim. ReadXmlElement returns true on
 * every path, so no child element is ever rejected here, unlike the certificate types.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// CapabilitiesExtension in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("CapabilitiesExtension", Namespace = "http://www.onvif.org/ver10/schema")]
    public class CapabilitiesExtension : XmlContract
    {
        /// <summary>
        /// Each of these fields backs one optional child element. It stays null until the element
        /// is read or the property is set, and a second element with the same name replaces the
        /// value read first.
        /// </summary>
        private DeviceIOCapabilities deviceIOField;
        private DisplayCapabilities displayField;
        private RecordingCapabilities recordingField;
        private SearchCapabilities searchField;
        private ReplayCapabilities replayField;
        private ReceiverCapabilities receiverField;
        private AnalyticsDeviceCapabilities analyticsDeviceField;
        private CapabilitiesExtension2 extensionsField;
        /// <summary>
        /// Receives every child the switch in ReadXmlElement does not claim, including elements
        /// whose local name matches a known block but whose namespace differs.
        /// </summary>
        private XmlElement[] anyField;

        /// <summary>
        /// Order 0 places the catch-all ahead of the named blocks, which is also the order
        /// WriteXmlContent uses.
        /// </summary>
        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlElement(Order = 1)]
        public DeviceIOCapabilities DeviceIO
        {
            get { return this.deviceIOField; }
            set { this.deviceIOField = value; }
        }

        [XmlElement(Order = 2)]
        public DisplayCapabilities Display
        {
            get { return this.displayField; }
            set { this.displayField = value; }
        }

        [XmlElement(Order = 3)]
        public RecordingCapabilities Recording
        {
            get { return this.recordingField; }
            set { this.recordingField = value; }
        }

        [XmlElement(Order = 4)]
        public SearchCapabilities Search
        {
            get { return this.searchField; }
            set { this.searchField = value; }
        }

        [XmlElement(Order = 5)]
        public ReplayCapabilities Replay
        {
            get { return this.replayField; }
            set { this.replayField = value; }
        }

        [XmlElement(Order = 6)]
        public ReceiverCapabilities Receiver
        {
            get { return this.receiverField; }
            set { this.receiverField = value; }
        }

        [XmlElement(Order = 7)]
        public AnalyticsDeviceCapabilities AnalyticsDevice
        {
            get { return this.analyticsDeviceField; }
            set { this.analyticsDeviceField = value; }
        }

        [XmlElement(Order = 8)]
        public CapabilitiesExtension2 Extensions
        {
            get { return this.extensionsField; }
            set { this.extensionsField = value; }
        }

        protected override string XmlTypeName => "CapabilitiesExtension";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        /// <summary>
        /// Writes the catch-all elements first and then the eight blocks in their Order sequence,
        /// each in the ONVIF schema namespace with its schema type name. Because the catch-all
        /// comes first, unknown elements that followed the known ones in a document that was read
        /// are written back at the front.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteAny(this.anyField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "DeviceIO", this.deviceIOField, "http://www.onvif.org/ver10/schema", "DeviceIOCapabilities");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Display", this.displayField, "http://www.onvif.org/ver10/schema", "DisplayCapabilities");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Recording", this.recordingField, "http://www.onvif.org/ver10/schema", "RecordingCapabilities");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Search", this.searchField, "http://www.onvif.org/ver10/schema", "SearchCapabilities");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Replay", this.replayField, "http://www.onvif.org/ver10/schema", "ReplayCapabilities");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Receiver", this.receiverField, "http://www.onvif.org/ver10/schema", "ReceiverCapabilities");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "AnalyticsDevice", this.analyticsDeviceField, "http://www.onvif.org/ver10/schema", "AnalyticsDeviceCapabilities");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extensions", this.extensionsField, "http://www.onvif.org/ver10/schema", "CapabilitiesExtension2");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Matching checks the local name first and the namespace second, so a name match alone
            // is not enough.
            switch (reader.LocalName)
            {
                case "DeviceIO":
                    // A wrong namespace leaves the switch with break instead of returning, so the
                    // element falls through to the catch-all append below. For example, an element
                    // named Display in another namespace ends up in Any, not in Display.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // ReadElementObject is given a factory that creates the block it fills from
                    // the element.
                    this.deviceIOField = reader.ReadElementObject(() => new DeviceIOCapabilities());
                    return true;
                case "Display":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.displayField = reader.ReadElementObject(() => new DisplayCapabilities());
                    return true;
                case "Recording":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.recordingField = reader.ReadElementObject(() => new RecordingCapabilities());
                    return true;
                case "Search":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.searchField = reader.ReadElementObject(() => new SearchCapabilities());
                    return true;
                case "Replay":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.replayField = reader.ReadElementObject(() => new ReplayCapabilities());
                    return true;
                case "Receiver":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.receiverField = reader.ReadElementObject(() => new ReceiverCapabilities());
                    return true;
                case "AnalyticsDevice":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.analyticsDeviceField = reader.ReadElementObject(() => new AnalyticsDeviceCapabilities());
                    return true;
                case "Extensions":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionsField = reader.ReadElementObject(() => new CapabilitiesExtension2());
                    return true;
            }
            // Reached for unrecognised local names and for known names in the wrong namespace.
            // Append takes anyField by ref, so it can replace the array with one that holds the
            // new element.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            // Always true, so no child element of this type is reported as unhandled.
            return true;
        }

        /// <summary>
        /// Hands the catch-all array that Append built up to Trim.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }
}
