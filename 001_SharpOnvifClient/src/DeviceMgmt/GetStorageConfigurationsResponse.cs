/*
 * Maps an array of StorageConfiguration objects to repeated <StorageConfigurations> children of
 * <GetStorageConfigurationsResponse>. Writing emits one element per array entry, in index order.
 * Reading turns each matching child into a new StorageConfiguration and hands it, with the array
 * by reference, to reader.Append, and EndXmlRead then passes the same array to reader.Trim.
 * Because Append and Trim take the field by ref, either one may put a new array in the field.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>Represents the XML element &lt;GetStorageConfigurationsResponse&gt;.</summary>
    [XmlRoot("GetStorageConfigurationsResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetStorageConfigurationsResponse : XmlContract
    {
        private StorageConfiguration[] storageConfigurationsField;

        /// <summary>Provides element access to &lt;StorageConfigurations&gt;.</summary>
        [XmlElement("StorageConfigurations", Order = 0)]
        public StorageConfiguration[] StorageConfigurations
        {
            get
            {
                return storageConfigurationsField;
            }
            set
            {
                storageConfigurationsField = value;
            }
        }

        /// <summary>Initializes a new instance of GetStorageConfigurationsResponse.</summary>
        public GetStorageConfigurationsResponse()
        {
        }

        /// <summary>Initializes a new instance of GetStorageConfigurationsResponse with specified property values.</summary>
        public GetStorageConfigurationsResponse(StorageConfiguration[] storageConfigurations)
        {
            storageConfigurationsField = storageConfigurations;
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Null and empty arrays both write nothing, so the output cannot tell them apart.
            if (storageConfigurationsField != null)
            {
                for (int i = 0; i < storageConfigurationsField.Length; i++)
                    writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "StorageConfigurations", storageConfigurationsField[i], "http://www.onvif.org/ver10/device/wsdl", "StorageConfiguration");
            }
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if ((reader.LocalName == "StorageConfigurations") && (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl"))
            {
                // The name check uses the plural StorageConfigurations, so a singular
                // StorageConfiguration child is not matched and the method returns false.
                reader.Append(ref storageConfigurationsField, reader.ReadElementObject(() => new StorageConfiguration()));
                return true;
            }

            return false;
        }

        /// <inheritdoc/>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref storageConfigurationsField);
        }
    }
}
