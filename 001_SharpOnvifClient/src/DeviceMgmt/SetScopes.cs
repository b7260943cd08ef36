/*
 * Carries the ONVIF device-service SetScopes call. The request holds a list of scope URIs and the
 * response has no content. The request writes each scope as its own Scopes element. When read
 * back, each matching element is appended to the array, and the array is passed to the reader's
 * Trim once all children are done.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

#pragma warning disable CS1591

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("SetScopes", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetScopesRequest : XmlContract
    {
        private string[] scopesField;

        [XmlElementAttribute("Scopes", Order = 0, DataType = "anyURI")]
        public string[] Scopes
        {
            get
            {
                return scopesField;
            }
            set
            {
                scopesField = value;
            }
        }

        public SetScopesRequest()
        {
        }

        public SetScopesRequest(string[] scopes)
        {
            scopesField = scopes;
        }

        /// <summary>
        /// A null array writes no elements at all. An array of three strings writes three sibling
        /// Scopes elements in array order.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (scopesField != null)
            {
                foreach (var item in scopesField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Scopes", item);
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The negated inequality is the same as an equality test on the namespace. Returning
            // false leaves any other element to the caller.
            if (reader.LocalName == "Scopes" && !(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"))
            {
                reader.Append(ref scopesField, reader.ReadElementText());
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref scopesField);
        }
    }

    [XmlRootAttribute("SetScopesResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetScopesResponse : XmlContract
    {
        public SetScopesResponse()
        {
        }
    }
}
