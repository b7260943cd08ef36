/*
 * Wraps one StorageConfiguration object as the <StorageConfiguration> child of
 * <GetStorageConfigurationResponse>. The writer receives the object together with its type name
 * and namespace, and the reader builds a fresh object for the matching child. This class only
 * fixes the element's name and namespace.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>Represents the XML element &lt;GetStorageConfigurationResponse&gt;.</summary>
    [XmlRoot("GetStorageConfigurationResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetStorageConfigurationResponse : XmlContract
    {
        /// <summary>
        /// Null until it is set or read, and reading replaces it with a new object rather than
        /// updating an existing one.
        /// </summary>
        private StorageConfiguration storageConfigurationField;

        /// <summary>Provides element access to &lt;StorageConfiguration&gt;.</summary>
        [XmlElement(Order = 0)]
        public StorageConfiguration StorageConfiguration
        {
            get
            {
                return storageConfigurationField;
            }
            set
            {
                storageConfigurationField = value;
            }
        }

        /// <summary>Initializes a new instance of GetStorageConfigurationResponse.</summary>
        public GetStorageConfigurationResponse()
        {
        }

        /// <summary>Initializes a new instance of GetStorageConfigurationResponse with specified property values.</summary>
        public GetStorageConfigurationResponse(StorageConfiguration storageConfiguration)
        {
            storageConfigurationField = storageConfiguration;
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element name and the type name are both StorageConfiguration, both in the device
            // wsdl namespace. GetStorageConfigurationsResponse uses the same type pair for each
            // array item.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "StorageConfiguration", storageConfigurationField, "http://www.onvif.org/ver10/device/wsdl", "StorageConfiguration");
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if ((reader.LocalName == "StorageConfiguration") && (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl"))
            {
                // A second StorageConfiguration child replaces the object read from the first.
                storageConfigurationField = reader.ReadElementObject(() => new StorageConfiguration());
                return true;
            }

            return false;
        }
    }
}
