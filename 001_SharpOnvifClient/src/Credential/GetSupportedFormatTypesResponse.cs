/*
 * Carries the format type entries returned by GetSupportedFormatTypes and maps them to and from
 * XML. Each array entry becomes a FormatTypeInfo element typed as
 * CredentialIdentifierFormatTypeInfo. On reading, matching children are passed one by one to
 * reader.Append, and the array is handed to reader.Trim after the last child.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Credential
{
    [XmlRoot("GetSupportedFormatTypesResponse", Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public class GetSupportedFormatTypesResponse : XmlContract
    {
        private CredentialIdentifierFormatTypeInfo[] formatTypeInfoField;

        [XmlElement("FormatTypeInfo", Order = 0)]
        public CredentialIdentifierFormatTypeInfo[] FormatTypeInfo
        {
            get
            {
                return this.formatTypeInfoField;
            }
            set
            {
                this.formatTypeInfoField = value;
            }
        }

        public GetSupportedFormatTypesResponse()
        {
        }

        public GetSupportedFormatTypesResponse(CredentialIdentifierFormatTypeInfo[] formatTypeInfo)
        {
            formatTypeInfoField = formatTypeInfo;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array produces no FormatTypeInfo elements.
            if (formatTypeInfoField != null)
            {
                for (int i = 0; i < formatTypeInfoField.Length; i++)
                {
                    writer.WriteElement(
                        "http://www.onvif.org/ver10/credential/wsdl", "FormatTypeInfo",
                        formatTypeInfoField[i],
                        "http://www.onvif.org/ver10/credential/wsdl", "CredentialIdentifierFormatTypeInfo");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Element position is not checked: a FormatTypeInfo in the credential namespace is
            // accepted wherever it appears, and any other child makes the method return false.
            if (reader.LocalName == "FormatTypeInfo" && reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
            {
                reader.Append(ref formatTypeInfoField, reader.ReadElementObject(() => new CredentialIdentifierFormatTypeInfo()));
                return true;
            }
            
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Runs after all children are read; this is the only place the accumulated array is
            // passed to Trim.
            reader.Trim(ref formatTypeInfoField);
        }
    }
}
