/*
 * Models the ONVIF SetStorageConfiguration call and the storage configuration it carries, with
 * hand-written XML writing and reading for each class. The request wraps one StorageConfiguration,
 * which adds a Data element after whatever its DeviceEntity base writes. Data holds paths, a URI,
 * credentials, extension objects and open-ended extra elements and attributes. Reading runs
 * through ReadXmlElement and ReadXmlAttribute overrides that fill fields one child at a time, and
 * for the data class EndXmlRead finishes the arrays of unknown content built up during reading.
 * The response carries nothing.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

#pragma warning disable CS1591

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>
    /// A DeviceEntity whose only added member is Data; the base class supplies the rest of its
    /// content.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class StorageConfiguration : DeviceEntity
    {
        private StorageConfigurationData dataField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public StorageConfigurationData Data
        {
            get
            {
                return dataField;
            }
            set
            {
                dataField = value;
            }
        }

        /// <summary>
        /// XML type name and namespace reported for this class; the same pair is passed when the
        /// request writes its StorageConfiguration element.
        /// </summary>
        protected override string XmlTypeName => "StorageConfiguration";
        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/device/wsdl";
        
        /// <summary>
        /// Base content is written first and Data last, so in the output the inherited elements
        /// always come before Data.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            base.WriteXmlContent(writer);

            writer.WriteElement(
                "http://www.onvif.org/ver10/device/wsdl",
                "Data",
                dataField,
                "http://www.onvif.org/ver10/device/wsdl",
                "StorageConfigurationData");
        }

        /// <summary>
        /// Data is checked before the element is handed to the base, so DeviceEntity never sees a
        /// Data element in the device namespace. Anything else gets the base's result, and false
        /// when neither claims it.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Data" && !(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"))
            {
                // ReadElementObject builds the object from the factory given, so a second Data
                // element replaces the first rather than adding to it.
                dataField = reader.ReadElementObject(() => new StorageConfigurationData());
                return true;
            }
            if (base.ReadXmlElement(reader))
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Every child element and attribute is accepted on read. Names not handled below go into Any
    /// and AnyAttr rather than being rejected, and WriteXmlContent and WriteXmlAttributes write
    /// them back out after the known items.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class StorageConfigurationData : XmlContract
    {
        private string localPathField;
        private string storageUriField;
        private UserCredential userField;
        private StorageConfigurationDataExtension extensionField;
        private string certPathValidationPolicyIDField;
        private StorageConfigurationDataConfigurationRenewal configurationRenewalField;
        /// <summary>
        /// Holds child elements not matched by ReadXmlElement, in the order they were read.
        /// </summary>
        private System.Xml.XmlElement[] anyField;
        private string typeField;
        private string regionField;
        /// <summary>
        /// Holds attributes other than the unqualified type and Region.
        /// </summary>
        private System.Xml.XmlAttribute[] anyAttrField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0, DataType = "anyURI")]
        public string LocalPath
        {
            get
            {
                return localPathField;
            }
            set
            {
                localPathField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1, DataType = "anyURI")]
        public string StorageUri
        {
            get
            {
                return storageUriField;
            }
            set
            {
                storageUriField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public UserCredential User
        {
            get
            {
                return userField;
            }
            set
            {
                userField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public StorageConfigurationDataExtension Extension
        {
            get
            {
                return extensionField;
            }
            set
            {
                extensionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string CertPathValidationPolicyID
        {
            get
            {
                return certPathValidationPolicyIDField;
            }
            set
            {
                certPathValidationPolicyIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public StorageConfigurationDataConfigurationRenewal ConfigurationRenewal
        {
            get
            {
                return configurationRenewalField;
            }
            set
            {
                configurationRenewalField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute(Order = 6)]
        public System.Xml.XmlElement[] Any
        {
            get
            {
                return anyField;
            }
            set
            {
                anyField = value;
            }
        }

        /// <summary>
        /// The lower-case name is kept as is; it maps to an attribute named type with no namespace.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type
        {
            get
            {
                return typeField;
            }
            set
            {
                typeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Region
        {
            get
            {
                return regionField;
            }
            set
            {
                regionField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr
        {
            get
            {
                return anyAttrField;
            }
            set
            {
                anyAttrField = value;
            }
        }

        protected override string XmlTypeName => "StorageConfigurationData";
        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/device/wsdl";

        /// <summary>
        /// Both named attributes are written with a null namespace, matching the empty-namespace
        /// test in ReadXmlAttribute; extra attributes follow them.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAttributeString(null, "type", typeField);
            writer.WriteAttributeString(null, "Region", regionField);
            writer.WriteAnyAttributes(anyAttrField);
        }

        /// <summary>
        /// Element order here matches the Order values on the properties, 0 through 6, with the
        /// collected unknown elements last.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "LocalPath", localPathField);
            writer.WriteElementString(
                "http://www.onvif.org/ver10/device/wsdl",
                "StorageUri",
                storageUriField);
            writer.WriteElement(
                "http://www.onvif.org/ver10/device/wsdl",
                "User",
                userField,
                "http://www.onvif.org/ver10/device/wsdl",
                "UserCredential");
            // Extension and ConfigurationRenewal pass null for the type namespace and name, unlike
            // User, which names UserCredential.
            writer.WriteElement(
                "http://www.onvif.org/ver10/device/wsdl",
                "Extension",
                extensionField,
                null,
                null);
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "CertPathValidationPolicyID", certPathValidationPolicyIDField);
            writer.WriteElement(
                "http://www.onvif.org/ver10/device/wsdl",
                "ConfigurationRenewal",
                configurationRenewalField,
                null,
                null);
            writer.WriteAny(anyField);
        }

        /// <summary>
        /// Always returns true. An attribute is either one of the two named ones with an empty
        /// namespace, or it is appended to anyAttrField. For example, Region in some other
        /// namespace is not taken as Region and ends up in AnyAttr.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "type" when string.IsNullOrEmpty(reader.NamespaceUri):
                    typeField = reader.AttributeValue;
                    return true;
                case "Region" when string.IsNullOrEmpty(reader.NamespaceUri):
                    regionField = reader.AttributeValue;
                    return true;
            }
            reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// Each known name must also be in the device namespace. Otherwise, for example a LocalPath
        /// element from another namespace, it falls through and is stored in Any. The method
        /// returns true in every case.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "LocalPath" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                    localPathField = reader.ReadElementText();
                    return true;
                case "StorageUri" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                    storageUriField = reader.ReadElementText();
                    return true;
                case "User" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                    userField = reader.ReadElementObject(() => new UserCredential());
                    return true;
                case "Extension" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                    extensionField = reader.ReadElementObject(() => new StorageConfigurationDataExtension());
                    return true;
                case "CertPathValidationPolicyID" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                    certPathValidationPolicyIDField = reader.ReadElementText();
                    return true;
                // The negated inequality behaves the same as the equality tests above.
                case "ConfigurationRenewal" when !(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"):
                    configurationRenewalField = reader.ReadElementObject(() => new StorageConfigurationDataConfigurationRenewal());
                    return true;
            }
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Runs after all children are read; Trim is given the two arrays that Append grew during
        /// reading.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyField);
            reader.Trim(ref anyAttrField);
        }

    }

    /// <summary>
    /// Request body with a single StorageConfiguration child.
    /// </summary>
    [XmlRootAttribute("SetStorageConfiguration", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetStorageConfigurationRequest : XmlContract
    {
        private StorageConfiguration storageConfigurationField;

        [XmlElementAttribute(Order = 0)]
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

        public SetStorageConfigurationRequest()
        {
        }

        /// <summary>
        /// Stores the given object itself, so changes made to it before writing appear in the XML.
        /// </summary>
        public SetStorageConfigurationRequest(StorageConfiguration storageConfiguration)
        {
            storageConfigurationField = storageConfiguration;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "StorageConfiguration", storageConfigurationField, "http://www.onvif.org/ver10/device/wsdl", "StorageConfiguration");
        }

        /// <summary>
        /// Only a StorageConfiguration element in the device namespace is read, into a fresh
        /// object; any other element returns false.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "StorageConfiguration" && !(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"))
            {
                storageConfigurationField = reader.ReadElementObject(() => new StorageConfiguration());
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Empty reply: it defines no fields and no read or write overrides.
    /// </summary>
    [XmlRootAttribute("SetStorageConfigurationResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetStorageConfigurationResponse : XmlContract
    {
        public SetStorageConfigurationResponse()
        {
        }
    }
}
