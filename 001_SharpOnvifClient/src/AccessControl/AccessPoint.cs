/*
 * Extends the access point info contract with an authentication profile token and an extension
 * element. On output the two elements follow the inherited content. On input they are picked out
 * by local name and the accesscontrol namespace before the base reader is asked. An element with a
 * matching local name in another namespace is left for the base class to handle.
 */
using SharpOnvifCommon.Xml;
using System.Xml;

namespace SharpOnvifClient.AccessControl
{
    /// <summary>
    /// XML contract for complex type AccessPoint.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class AccessPoint : AccessPointInfo
    {
        private string authenticationProfileTokenField;
        private AccessPointExtension extensionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string AuthenticationProfileToken
        {
            get { return this.authenticationProfileTokenField; }
            set { this.authenticationProfileTokenField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public AccessPointExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        /// <summary>
        /// Gets the XML type name.
        /// </summary>
        protected override string XmlTypeName
        {
            get { return "AccessPoint"; }
        }

        /// <summary>
        /// Gets the XML type namespace.
        /// </summary>
        protected override string XmlTypeNamespace
        {
            get { return "http://www.onvif.org/ver10/accesscontrol/wsdl"; }
        }

        /// <summary>
        /// Writes the XML content for AccessPoint.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Inherited elements are written first, so the two new elements follow them, in
            // keeping with the Order 0 and Order 1 attributes on the properties.
            base.WriteXmlContent(writer);
            writer.WriteElementString("http://www.onvif.org/ver10/accesscontrol/wsdl", "AuthenticationProfileToken", authenticationProfileTokenField);
            writer.WriteElement("http://www.onvif.org/ver10/accesscontrol/wsdl", "Extension", extensionField, "http://www.onvif.org/ver10/accesscontrol/wsdl", "AccessPointExtension");
        }

        /// <summary>
        /// Reads an XML element for AccessPoint.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "AuthenticationProfileToken":
                    // A matching local name in another namespace breaks out of the switch instead
                    // of returning false, so the base reader still gets a chance to claim the
                    // element.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/accesscontrol/wsdl") break;
                    authenticationProfileTokenField = reader.ReadElementText();
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/accesscontrol/wsdl") break;
                    // The factory gives the reader a new AccessPointExtension to populate; if the
                    // element appears twice, the later one replaces the earlier one.
                    extensionField = reader.ReadElementObject<AccessPointExtension>(() => new AccessPointExtension());
                    return true;
            }
            // False comes back only when neither this class nor its base recognised the element,
            // which leaves the caller to deal with it.
            if (base.ReadXmlElement(reader))
                return true;
            return false;
        }
    }
}
