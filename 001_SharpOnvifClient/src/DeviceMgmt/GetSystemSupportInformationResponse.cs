/*
 * Wraps one SupportInformation object as the <SupportInformation> child of
 * <GetSystemSupportInformationResponse>. The class only fixes the element's name and namespaces.
 * writer.WriteElement receives the object with its schema type, and reader.ReadElementObject fills
 * a new SupportInformation created by the factory lambda.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>Represents the XML element &lt;GetSystemSupportInformationResponse&gt;.</summary>
    [XmlRoot("GetSystemSupportInformationResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetSystemSupportInformationResponse : XmlContract
    {
        /// <summary>
        /// Null until it is assigned through the property, the constructor or a read.
        /// </summary>
        private SupportInformation supportInformationField;

        /// <summary>Provides element access to &lt;SupportInformation&gt;.</summary>
        [XmlElement(Order = 0)]
        public SupportInformation SupportInformation
        {
            get
            {
                return supportInformationField;
            }
            set
            {
                supportInformationField = value;
            }
        }

        /// <summary>Initializes a new instance of GetSystemSupportInformationResponse.</summary>
        public GetSystemSupportInformationResponse()
        {
        }

        /// <summary>Initializes a new instance of GetSystemSupportInformationResponse with specified property values.</summary>
        public GetSystemSupportInformationResponse(SupportInformation supportInformation)
        {
            supportInformationField = supportInformation;
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element is in the device wsdl namespace and its type SupportInformation is in
            // the ver10 schema namespace, and no null check is made before writing.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "SupportInformation", supportInformationField, "http://www.onvif.org/ver10/schema", "SupportInformation");
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if ((reader.LocalName == "SupportInformation") && (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl"))
            {
                // The lambda runs for each match, so every SupportInformation child yields a
                // separate object and the last one read is kept.
                supportInformationField = reader.ReadElementObject(() => new SupportInformation());
                return true;
            }

            return false;
        }
    }
}
