/*
 * Request for GetWhitelist, asking for identifiers optionally filtered by identifier type, format
 * type and value, starting from a reference and limited in count. Fields are written in the order
 * Limit, StartReference, IdentifierType, FormatType, Value, then any extra elements. Reading
 * matches known elements by local name and the credential namespace. Every other child, including
 * a known name in another namespace, is kept in Any.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Credential
{
    [XmlRoot("GetWhitelist", Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public class GetWhitelistRequest : XmlContract
    {
        /// <summary>
        /// Meaningful only when limitFieldSpecified is true; otherwise the default 0 is never
        /// written.
        /// </summary>
        private int limitField;

        /// <summary>
        /// Tracks whether Limit has a value to send, because an int cannot be null. The
        /// parameterized constructor and reading a Limit element both set it to true.
        /// </summary>
        private bool limitFieldSpecified;

        private string startReferenceField;

        private string identifierTypeField;

        private string formatTypeField;

        /// <summary>
        /// Travels as hexBinary text: it is converted through ToHexString when writing and
        /// FromHexString when reading.
        /// </summary>
        private byte[] valueField;

        private XmlElement[] anyField;

        [XmlElement(Order = 0)]
        public int Limit
        {
            get
            {
                return this.limitField;
            }
            set
            {
                this.limitField = value;
            }
        }

        /// <summary>
        /// Not serialized itself. Set it to true after assigning Limit directly, or WriteXmlContent
        /// omits the Limit element.
        /// </summary>
        [XmlIgnore()]
        public bool LimitSpecified
        {
            get
            {
                return this.limitFieldSpecified;
            }
            set
            {
                this.limitFieldSpecified = value;
            }
        }

        [XmlElement(Order = 1)]
        public string StartReference
        {
            get
            {
                return this.startReferenceField;
            }
            set
            {
                this.startReferenceField = value;
            }
        }

        [XmlElement(Order = 2)]
        public string IdentifierType
        {
            get
            {
                return this.identifierTypeField;
            }
            set
            {
                this.identifierTypeField = value;
            }
        }

        [XmlElement(Order = 3)]
        public string FormatType
        {
            get
            {
                return this.formatTypeField;
            }
            set
            {
                this.formatTypeField = value;
            }
        }

        [XmlElement(Order = 4, DataType = "hexBinary")]
        public byte[] Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }

        [XmlAnyElement(Order = 5)]
        public XmlElement[] Any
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

        public GetWhitelistRequest()
        {
        }

        public GetWhitelistRequest(
            int limit,
            string startReference,
            string identifierType,
            string formatType, 
            byte[] value,
            System.Xml.XmlElement[] any)
        {
            this.limitField = limit;
            // Passing a limit through this constructor always marks it as specified, so even a
            // limit of 0 is written.
            this.limitFieldSpecified = true;
            this.startReferenceField = startReference;
            this.identifierTypeField = identifierType;
            this.formatTypeField = formatType;
            this.valueField = value;
            this.anyField = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (limitFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "Limit", writer.ToXml(limitField));
            }

            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "StartReference", startReferenceField);
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "IdentifierType", identifierTypeField);
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "FormatType", formatTypeField);
            // The value bytes pass through ToHexString before being written; handling of a null
            // array is left to that method.
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "Value", writer.ToHexString(valueField));
            writer.WriteAny(anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Each known name returns only when its namespace matches; otherwise break falls
            // through to the Any collection below.
            switch (reader.LocalName)
            {
                case "Limit":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        // The element text is converted with reader.ToInt32, and the specified
                        // flag is set so that the value is kept on a later write.
                        this.limitField = reader.ToInt32(reader.ReadElementText());
                        this.limitFieldSpecified = true;
                        return true;
                    }
                    break;
                case "StartReference":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        this.startReferenceField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "IdentifierType":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        this.identifierTypeField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "FormatType":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        this.formatTypeField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "Value":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        this.valueField = reader.FromHexString(reader.ReadElementText());
                        return true;
                    }
                    break;
            }

            // Fallback for unknown children. This method never returns false, so every child
            // element is either mapped to a field or appended to Any.
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyField);
        }
    }
}
