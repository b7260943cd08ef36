/*
 * Maps an array of Service objects to repeated <Service> children of <GetServicesResponse>. Each
 * child found while reading becomes a new Service, which is passed with the array by reference to
 * reader.Append, and EndXmlRead hands the array to reader.Trim. Writing walks the array in index
 * order, so element order follows array order.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>Represents the XML element &lt;GetServicesResponse&gt;.</summary>
    [XmlRoot("GetServicesResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetServicesResponse : XmlContract
    {
        private Service[] serviceField;

        /// <summary>Provides element access to &lt;Service&gt;.</summary>
        [XmlElement("Service", Order = 0)]
        public Service[] Service
        {
            get
            {
                return serviceField;
            }
            set
            {
                serviceField = value;
            }
        }

        /// <summary>Initializes a new instance of GetServicesResponse.</summary>
        public GetServicesResponse()
        {
        }

        /// <summary>Initializes a new instance of GetServicesResponse with specified property values.</summary>
        public GetServicesResponse(Service[] service)
        {
            serviceField = service;
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null or empty array produces no Service elements, so an empty list is written the
            // same way as no list.
            if (serviceField != null)
            {
                for (int i = 0; i < serviceField.Length; i++)
                    writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "Service", serviceField[i], "http://www.onvif.org/ver10/device/wsdl", "Service");
            }
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if ((reader.LocalName == "Service") && (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl"))
            {
                // The by-ref argument lets Append store its result in the field itself rather than
                // in a copy.
                reader.Append(ref serviceField, reader.ReadElementObject(() => new Service()));
                return true;
            }

            return false;
        }

        /// <inheritdoc/>
        protected override void EndXmlRead(IXmlReader reader)
        {
            // Runs Trim on the same field that Append filled, passing it by ref so Trim can also
            // reassign it.
            reader.Trim(ref serviceField);
        }
    }
}
