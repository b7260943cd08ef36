/*
 * Holds the key attributes returned by GetAllKeys and converts them to and from XML. Each entry is
 * written as a KeyAttribute element of type KeyAttribute. Each matching child read is built from a
 * new KeyAttribute and added to the array through Append, and Trim is applied in EndXmlRead.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("GetAllKeysResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetAllKeysResponse : XmlContract
    {

        /// <summary>
        /// Inside this class the name KeyAttribute refers both to the property and to the element
        /// type; new KeyAttribute() in ReadXmlElement still resolves to the type.
        /// </summary>
        private KeyAttribute[] keyAttributeField;

        [System.Xml.Serialization.XmlElementAttribute("KeyAttribute", Order=0)]
        public KeyAttribute[] KeyAttribute
        {
            get
            {
                return this.keyAttributeField;
            }
            set
            {
                this.keyAttributeField = value;
            }
        }

        public GetAllKeysResponse()
        {
        }

        public GetAllKeysResponse(KeyAttribute[] keyAttribute)
        {
            this.keyAttributeField = keyAttribute;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Entries are written in array order, and a null array writes nothing.
            if (keyAttributeField is not null) {
                for (int i = 0; i < keyAttributeField.Length; i++) {
                    writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "KeyAttribute", keyAttributeField[i], "http://www.onvif.org/ver10/advancedsecurity/wsdl", "KeyAttribute");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "KeyAttribute" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                reader.Append(ref keyAttributeField, reader.ReadElementObject(() => new KeyAttribute()));
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref keyAttributeField);
        }
    }
}
