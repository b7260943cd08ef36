/*
 * Keeps arbitrary XML child elements as a pass-through list. ReadXmlElement accepts every child
 * element and appends it to anyField. EndXmlRead passes that array to Trim, and WriteXmlContent
 * writes the stored elements back with WriteAny.
 */
#pragma warning disable CS1591

namespace SharpOnvifClient.AdvancedSecurity
{
    public class KeystoreCapabilitiesAnyElement : SharpOnvifCommon.Xml.XmlContract
    {
        private System.Xml.XmlElement[] anyField;

        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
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

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteAny(anyField);
        }

        /// <summary>
        /// Returns true for any element, so no element is left unconsumed here.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            reader.Trim(ref anyField);
        }
    }
}

#pragma warning restore CS1591
