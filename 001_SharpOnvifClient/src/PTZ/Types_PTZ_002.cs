/*
 * Carries two PTZ contracts with different serialisation styles.
 * GetCompatibleConfigurationsResponse holds a repeated PTZConfiguration element, written once per
 * array entry and rebuilt on read by appending each element, with Trim applied in EndXmlRead.
 * Capabilities is a named XML type whose data lives mainly in attributes. It has five booleans,
 * each paired with a Specified flag, a MoveAndTrack string list carried in one attribute, and
 * catch-all arrays for unrecognised attributes and child elements. Its write and read methods
 * mirror each other, so a known attribute read in sets its flag and is written back out, and
 * anything unrecognised is kept and written again by WriteAnyAttributes and WriteAny.
 */
#pragma warning disable

namespace SharpOnvifClient.PTZ
{
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    using SharpOnvifCommon.Onvif;
    
    
    [System.Xml.Serialization.XmlRootAttribute("GetCompatibleConfigurationsResponse", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
    public class GetCompatibleConfigurationsResponse : XmlContract
    {
        
        private PTZConfiguration[] pTZConfigurationField;
        
        [System.Xml.Serialization.XmlElementAttribute("PTZConfiguration", Order=0)]
        public PTZConfiguration[] PTZConfiguration {
            get {
                return this.pTZConfigurationField;
            }
            set {
                this.pTZConfigurationField = value;
            }
        }
    
        public GetCompatibleConfigurationsResponse()
        {
        }

        public GetCompatibleConfigurationsResponse(PTZConfiguration[] pTZConfiguration)
        {
            pTZConfigurationField = pTZConfiguration;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Null and empty arrays produce no elements; entries are written in array order.
            if (pTZConfigurationField != null) {
                for (int i = 0; i < pTZConfigurationField.Length; ++i) {
                    writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "PTZConfiguration", pTZConfigurationField[i], "http://www.onvif.org/ver10/schema", "PTZConfiguration");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "PTZConfiguration" && reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl")
            {
                // Every matching element adds one entry, so two PTZConfiguration children yield a
                // two-entry array in document order.
                reader.Append(ref pTZConfigurationField, reader.ReadElementObject(() => new PTZConfiguration()));
                return true;
            }
            else return false;
        }
        
        /// <summary>
        /// Trim runs on the field Append filled; the two calls must stay on the same field.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref pTZConfigurationField);
        }
    }
    
    /// <summary>
    /// Declared with XmlType rather than XmlRoot, so it describes a named type rather than a
    /// message root; the XmlTypeName and XmlTypeNamespace overrides below report the same name and
    /// namespace.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
    public class Capabilities : XmlContract
    {
        
        /// <summary>
        /// Holds child elements of any name; ReadXmlElement appends every child here because this
        /// type declares no known elements.
        /// </summary>
        private System.Xml.XmlElement[] anyField;

        /// <summary>
        /// Each boolean attribute has a Specified companion, and the value is written only when the
        /// companion is true. EFlip false with the flag set writes the attribute with a false
        /// value, while EFlip false with the flag clear writes nothing.
        /// </summary>
        private bool eFlipField;

        private bool eFlipFieldSpecified;

        private bool reverseField;

        private bool reverseFieldSpecified;

        private bool getCompatibleConfigurationsField;

        private bool getCompatibleConfigurationsFieldSpecified;

        private bool moveStatusField;

        private bool moveStatusFieldSpecified;

        private bool statusPositionField;

        private bool statusPositionFieldSpecified;

        /// <summary>
        /// A list-valued attribute with no Specified flag: every call to WriteXmlAttributes writes
        /// it through JoinList, and ReadXmlAttribute reads it back with SplitList.
        /// </summary>
        private string[] moveAndTrackField;

        /// <summary>
        /// Collects attributes outside the six known names, plus any attribute that carries a
        /// namespace.
        /// </summary>
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool EFlip {
            get {
                return this.eFlipField;
            }
            set {
                this.eFlipField = value;
            }
        }
    
        /// <summary>
        /// Marked XmlIgnore so the flag itself never becomes an attribute. Setting EFlip alone does
        /// not set this flag, so callers must also set it to true for EFlip to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EFlipSpecified {
            get {
                return this.eFlipFieldSpecified;
            }
            set {
                this.eFlipFieldSpecified = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Reverse {
            get {
                return this.reverseField;
            }
            set {
                this.reverseField = value;
            }
        }
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReverseSpecified {
            get {
                return this.reverseFieldSpecified;
            }
            set {
                this.reverseFieldSpecified = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool GetCompatibleConfigurations {
            get {
                return this.getCompatibleConfigurationsField;
            }
            set {
                this.getCompatibleConfigurationsField = value;
            }
        }
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GetCompatibleConfigurationsSpecified {
            get {
                return this.getCompatibleConfigurationsFieldSpecified;
            }
            set {
                this.getCompatibleConfigurationsFieldSpecified = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool MoveStatus {
            get {
                return this.moveStatusField;
            }
            set {
                this.moveStatusField = value;
            }
        }
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MoveStatusSpecified {
            get {
                return this.moveStatusFieldSpecified;
            }
            set {
                this.moveStatusFieldSpecified = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool StatusPosition {
            get {
                return this.statusPositionField;
            }
            set {
                this.statusPositionField = value;
            }
        }
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusPositionSpecified {
            get {
                return this.statusPositionFieldSpecified;
            }
            set {
                this.statusPositionFieldSpecified = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string[] MoveAndTrack {
            get {
                return this.moveAndTrackField;
            }
            set {
                this.moveAndTrackField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }

        protected override string XmlTypeName {
            get {
                return "Capabilities";
            }
        }
    
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver20/ptz/wsdl";
            }
        }

        /// <summary>
        /// Known attributes are written with a null namespace, matching the read side, which
        /// recognises them only when their namespace is empty; the catch-all attributes are written
        /// last.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            if (eFlipFieldSpecified) {
                writer.WriteAttributeString(null, "EFlip", writer.ToXml(eFlipField));
            }
            if (reverseFieldSpecified) {
                writer.WriteAttributeString(null, "Reverse", writer.ToXml(reverseField));
            }
            if (getCompatibleConfigurationsFieldSpecified) {
                writer.WriteAttributeString(null, "GetCompatibleConfigurations", writer.ToXml(getCompatibleConfigurationsField));
            }
            if (moveStatusFieldSpecified) {
                writer.WriteAttributeString(null, "MoveStatus", writer.ToXml(moveStatusField));
            }
            if (statusPositionFieldSpecified) {
                writer.WriteAttributeString(null, "StatusPosition", writer.ToXml(statusPositionField));
            }
            // Written even when moveAndTrackField is null, because no Specified check guards it;
            // the output then depends on what JoinList returns for null.
            writer.WriteAttributeString(null, "MoveAndTrack", writer.JoinList(moveAndTrackField));
            writer.WriteAnyAttributes(anyAttrField);
        }
        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteAny(anyField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Namespaced attributes skip the known-name switch entirely, so an EFlip attribute
            // carrying a namespace lands in anyAttrField rather than in eFlipField.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "EFlip":
                        // The Specified flag is set whenever the attribute is present, whatever
                        // its value, so a read-then-write round trip writes the attribute out
                        // again.
                        eFlipField = reader.ToBoolean(reader.AttributeValue);
                        eFlipFieldSpecified = true;
                        break;
                    case "Reverse":
                        reverseField = reader.ToBoolean(reader.AttributeValue);
                        reverseFieldSpecified = true;
                        break;
                    case "GetCompatibleConfigurations":
                        getCompatibleConfigurationsField = reader.ToBoolean(reader.AttributeValue);
                        getCompatibleConfigurationsFieldSpecified = true;
                        break;
                    case "MoveStatus":
                        moveStatusField = reader.ToBoolean(reader.AttributeValue);
                        moveStatusFieldSpecified = true;
                        break;
                    case "StatusPosition":
                        statusPositionField = reader.ToBoolean(reader.AttributeValue);
                        statusPositionFieldSpecified = true;
                        break;
                    case "MoveAndTrack":
                        // Replaces any earlier list; with no flag, an absent attribute simply
                        // leaves the field as it was, null on a new instance.
                        moveAndTrackField = reader.SplitList(reader.AttributeValue);
                        break;
                    default:
                        reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
                        break;
                }
            }
            else reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
            // Returns true for every attribute, since each is stored either in a known field or in
            // anyAttrField.
            return true;
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Every child element is kept, whatever its name or namespace, and this method never
            // returns false.
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }
        
        /// <summary>
        /// Both catch-all arrays were grown by Append during reading and are passed to Trim in
        /// EndXmlRead.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyField);
            reader.Trim(ref anyAttrField);
        }
    }
}
