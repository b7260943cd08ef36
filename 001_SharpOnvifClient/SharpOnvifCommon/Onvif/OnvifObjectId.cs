/*
 * Maps an ONVIF ObjectId, a single optional integer attribute named ObjectId, to and from XML.
 * Presence is tracked by objectIdFieldSpecified: reading the attribute sets both the value and the
 * flag, and writing emits the attribute only while the flag is true.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ObjectId in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ObjectId", Namespace = "http://www.onvif.org/ver10/schema")]
    public class OnvifObjectId : XmlContract
    {
        private int objectIdField;
        /// <summary>
        /// Assigning ObjectId does not set this flag; callers must also set ObjectIdSpecified, or
        /// the value is not written.
        /// </summary>
        private bool objectIdFieldSpecified;

        [XmlAttribute("ObjectId")]
        public int ObjectId
        {
            get { return this.objectIdField; }
            set { this.objectIdField = value; }
        }

        [XmlIgnore]
        public bool ObjectIdSpecified
        {
            get { return this.objectIdFieldSpecified; }
            set { this.objectIdFieldSpecified = value; }
        }

        protected override string XmlTypeName => "ObjectId";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            if (this.objectIdFieldSpecified)
            {
                writer.WriteAttributeString(null, "ObjectId", writer.ToXml(this.objectIdField));
            }
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only attributes without a namespace are matched; anything else, including an
            // ObjectId attribute in some namespace, returns false.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "ObjectId":
                        this.objectIdField = reader.ToInt32(reader.AttributeValue);
                        this.objectIdFieldSpecified = true;
                        return true;
                }
            }
            return false;
        }
    }
}
