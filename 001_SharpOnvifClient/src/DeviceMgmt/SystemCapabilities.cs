/*
 * Reports which system-level features a device has, carried entirely as XML attributes of the
 * SystemCapabilities type in the ONVIF device namespace. Most values are a bool or int paired with
 * a Specified flag: WriteXmlAttributes emits such an attribute only when its flag is set, and
 * ReadXmlAttribute sets the value and its flag together. Three string lists and HardwareType have
 * no flag and are passed to the writer on every call. Attributes that match no known name, or
 * match one but carry a namespace, are collected into anyAttrField while reading; EndXmlRead
 * passes that array to reader.Trim, and WriteXmlAttributes writes it back last.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

/// <summary>
/// The XmlType attribute and the XmlTypeName and XmlTypeNamespace overrides name the same type and
/// namespace; changing one without the others makes them disagree.
/// </summary>
[XmlType(Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class SystemCapabilities : XmlContract
{
    /// <summary>
    /// Each bool or int value field is followed by a Specified flag, so a pair encodes three
    /// states: not present, present with the default value, and present with another value.
    /// </summary>
    private bool discoveryResolveField;
    private bool discoveryResolveFieldSpecified;
    private bool discoveryByeField;
    private bool discoveryByeFieldSpecified;
    private bool remoteDiscoveryField;
    private bool remoteDiscoveryFieldSpecified;
    private bool systemBackupField;
    private bool systemBackupFieldSpecified;
    private bool systemLoggingField;
    private bool systemLoggingFieldSpecified;
    private bool cloudFirmwareUpgradeField;
    private bool cloudFirmwareUpgradeFieldSpecified;
    private bool httpFirmwareUpgradeField;
    private bool httpFirmwareUpgradeFieldSpecified;
    private bool httpSystemBackupField;
    private bool httpSystemBackupFieldSpecified;
    private bool httpSystemLoggingField;
    private bool httpSystemLoggingFieldSpecified;
    private bool httpSupportInformationField;
    private bool httpSupportInformationFieldSpecified;
    private bool storageConfigurationField;
    private bool storageConfigurationFieldSpecified;
    /// <summary>
    /// A count of 0 read from the attribute and a count never sent both leave this field at 0; only
    /// maxStorageConfigurationsFieldSpecified tells the two apart.
    /// </summary>
    private int maxStorageConfigurationsField;
    private bool maxStorageConfigurationsFieldSpecified;
    private bool storageConfigurationRenewalField;
    private bool storageConfigurationRenewalFieldSpecified;
    /// <summary>
    /// Same int pattern as the storage count; geoLocationEntriesFieldSpecified records whether the
    /// attribute was present.
    /// </summary>
    private int geoLocationEntriesField;
    private bool geoLocationEntriesFieldSpecified;
    /// <summary>
    /// The list fields have no flag. They stay null until their attribute is read, and reading
    /// replaces each array whole rather than adding to it.
    /// </summary>
    private string[] autoGeoField;
    private string[] storageTypesSupportedField;
    private bool discoveryNotSupportedField;
    private bool discoveryNotSupportedFieldSpecified;
    private bool networkConfigNotSupportedField;
    private bool networkConfigNotSupportedFieldSpecified;
    private bool userConfigNotSupportedField;
    private bool userConfigNotSupportedFieldSpecified;
    /// <summary>
    /// Addons is another list without a flag, and hardwareTypeField keeps the raw attribute text
    /// without conversion.
    /// </summary>
    private string[] addonsField;
    private string hardwareTypeField;
    private bool firmwareUpgradeField;
    private bool firmwareUpgradeFieldSpecified;
    /// <summary>
    /// Receives every attribute that ReadXmlAttribute does not match by name, so it can be written
    /// back after the named attributes.
    /// </summary>
    private XmlAttribute[] anyAttrField;

    /// <summary>
    /// Setting this property alone does not put the attribute in the output;
    /// DiscoveryResolveSpecified must also be true, as for every flagged property below.
    /// </summary>
    [XmlAttribute]
    public bool DiscoveryResolve
    {
        get => discoveryResolveField;
        set => discoveryResolveField = value;
    }

    /// <summary>
    /// XmlIgnore keeps the flag itself out of the XML; it only decides whether DiscoveryResolve is
    /// written.
    /// </summary>
    [XmlIgnore]
    public bool DiscoveryResolveSpecified
    {
        get => discoveryResolveFieldSpecified;
        set => discoveryResolveFieldSpecified = value;
    }

    [XmlAttribute]
    public bool DiscoveryBye
    {
        get => discoveryByeField;
        set => discoveryByeField = value;
    }

    [XmlIgnore]
    public bool DiscoveryByeSpecified
    {
        get => discoveryByeFieldSpecified;
        set => discoveryByeFieldSpecified = value;
    }

    [XmlAttribute]
    public bool RemoteDiscovery
    {
        get => remoteDiscoveryField;
        set => remoteDiscoveryField = value;
    }

    [XmlIgnore]
    public bool RemoteDiscoverySpecified
    {
        get => remoteDiscoveryFieldSpecified;
        set => remoteDiscoveryFieldSpecified = value;
    }

    [XmlAttribute]
    public bool SystemBackup
    {
        get => systemBackupField;
        set => systemBackupField = value;
    }

    [XmlIgnore]
    public bool SystemBackupSpecified
    {
        get => systemBackupFieldSpecified;
        set => systemBackupFieldSpecified = value;
    }

    [XmlAttribute]
    public bool SystemLogging
    {
        get => systemLoggingField;
        set => systemLoggingField = value;
    }

    [XmlIgnore]
    public bool SystemLoggingSpecified
    {
        get => systemLoggingFieldSpecified;
        set => systemLoggingFieldSpecified = value;
    }

    /// <summary>
    /// As with the other flagged pairs, reading CloudFirmwareUpgrade as false still sets its flag,
    /// so an explicit false survives a read followed by a write.
    /// </summary>
    [XmlAttribute]
    public bool CloudFirmwareUpgrade
    {
        get => cloudFirmwareUpgradeField;
        set => cloudFirmwareUpgradeField = value;
    }

    [XmlIgnore]
    public bool CloudFirmwareUpgradeSpecified
    {
        get => cloudFirmwareUpgradeFieldSpecified;
        set => cloudFirmwareUpgradeFieldSpecified = value;
    }

    [XmlAttribute]
    public bool HttpFirmwareUpgrade
    {
        get => httpFirmwareUpgradeField;
        set => httpFirmwareUpgradeField = value;
    }

    [XmlIgnore]
    public bool HttpFirmwareUpgradeSpecified
    {
        get => httpFirmwareUpgradeFieldSpecified;
        set => httpFirmwareUpgradeFieldSpecified = value;
    }

    [XmlAttribute]
    public bool HttpSystemBackup
    {
        get => httpSystemBackupField;
        set => httpSystemBackupField = value;
    }

    [XmlIgnore]
    public bool HttpSystemBackupSpecified
    {
        get => httpSystemBackupFieldSpecified;
        set => httpSystemBackupFieldSpecified = value;
    }

    [XmlAttribute]
    public bool HttpSystemLogging
    {
        get => httpSystemLoggingField;
        set => httpSystemLoggingField = value;
    }

    [XmlIgnore]
    public bool HttpSystemLoggingSpecified
    {
        get => httpSystemLoggingFieldSpecified;
        set => httpSystemLoggingFieldSpecified = value;
    }

    [XmlAttribute]
    public bool HttpSupportInformation
    {
        get => httpSupportInformationField;
        set => httpSupportInformationField = value;
    }

    [XmlIgnore]
    public bool HttpSupportInformationSpecified
    {
        get => httpSupportInformationFieldSpecified;
        set => httpSupportInformationFieldSpecified = value;
    }

    [XmlAttribute]
    public bool StorageConfiguration
    {
        get => storageConfigurationField;
        set => storageConfigurationField = value;
    }

    [XmlIgnore]
    public bool StorageConfigurationSpecified
    {
        get => storageConfigurationFieldSpecified;
        set => storageConfigurationFieldSpecified = value;
    }

    /// <summary>
    /// Example: a caller that sets MaxStorageConfigurations to 4 but leaves
    /// MaxStorageConfigurationsSpecified false gets no attribute written; setting the flag to true
    /// makes WriteXmlAttributes emit it.
    /// </summary>
    [XmlAttribute]
    public int MaxStorageConfigurations
    {
        get => maxStorageConfigurationsField;
        set => maxStorageConfigurationsField = value;
    }

    [XmlIgnore]
    public bool MaxStorageConfigurationsSpecified
    {
        get => maxStorageConfigurationsFieldSpecified;
        set => maxStorageConfigurationsFieldSpecified = value;
    }

    [XmlAttribute]
    public bool StorageConfigurationRenewal
    {
        get => storageConfigurationRenewalField;
        set => storageConfigurationRenewalField = value;
    }

    [XmlIgnore]
    public bool StorageConfigurationRenewalSpecified
    {
        get => storageConfigurationRenewalFieldSpecified;
        set => storageConfigurationRenewalFieldSpecified = value;
    }

    /// <summary>
    /// An int value with its own flag, handled like MaxStorageConfigurations on both read and
    /// write.
    /// </summary>
    [XmlAttribute]
    public int GeoLocationEntries
    {
        get => geoLocationEntriesField;
        set => geoLocationEntriesField = value;
    }

    [XmlIgnore]
    public bool GeoLocationEntriesSpecified
    {
        get => geoLocationEntriesFieldSpecified;
        set => geoLocationEntriesFieldSpecified = value;
    }

    /// <summary>
    /// Written as a single attribute by joining the array with writer.JoinList, and read back with
    /// reader.SplitList; there is no Specified flag.
    /// </summary>
    [XmlAttribute]
    public string[] AutoGeo
    {
        get => autoGeoField;
        set => autoGeoField = value;
    }

    /// <summary>
    /// Handled like AutoGeo: it is passed to the writer on every write and stays null until read.
    /// </summary>
    [XmlAttribute]
    public string[] StorageTypesSupported
    {
        get => storageTypesSupportedField;
        set => storageTypesSupportedField = value;
    }

    /// <summary>
    /// The three NotSupported values follow the same value-plus-flag rule as the capability values
    /// above.
    /// </summary>
    [XmlAttribute]
    public bool DiscoveryNotSupported
    {
        get => discoveryNotSupportedField;
        set => discoveryNotSupportedField = value;
    }

    [XmlIgnore]
    public bool DiscoveryNotSupportedSpecified
    {
        get => discoveryNotSupportedFieldSpecified;
        set => discoveryNotSupportedFieldSpecified = value;
    }

    [XmlAttribute]
    public bool NetworkConfigNotSupported
    {
        get => networkConfigNotSupportedField;
        set => networkConfigNotSupportedField = value;
    }

    [XmlIgnore]
    public bool NetworkConfigNotSupportedSpecified
    {
        get => networkConfigNotSupportedFieldSpecified;
        set => networkConfigNotSupportedFieldSpecified = value;
    }

    [XmlAttribute]
    public bool UserConfigNotSupported
    {
        get => userConfigNotSupportedField;
        set => userConfigNotSupportedField = value;
    }

    [XmlIgnore]
    public bool UserConfigNotSupportedSpecified
    {
        get => userConfigNotSupportedFieldSpecified;
        set => userConfigNotSupportedFieldSpecified = value;
    }

    /// <summary>
    /// A list without a flag, joined through JoinList on every write like AutoGeo.
    /// </summary>
    [XmlAttribute]
    public string[] Addons
    {
        get => addonsField;
        set => addonsField = value;
    }

    /// <summary>
    /// A plain string with no flag and no conversion: it is written straight from the field and
    /// read straight from the attribute value.
    /// </summary>
    [XmlAttribute]
    public string HardwareType
    {
        get => hardwareTypeField;
        set => hardwareTypeField = value;
    }

    /// <summary>
    /// Declared and written after HardwareType; its flag decides whether it appears in the output.
    /// </summary>
    [XmlAttribute]
    public bool FirmwareUpgrade
    {
        get => firmwareUpgradeField;
        set => firmwareUpgradeField = value;
    }

    [XmlIgnore]
    public bool FirmwareUpgradeSpecified
    {
        get => firmwareUpgradeFieldSpecified;
        set => firmwareUpgradeFieldSpecified = value;
    }

    /// <summary>
    /// XmlAnyAttribute marks this as the catch-all. WriteXmlAttributes reads it through this
    /// property, which returns the same field that the read path fills.
    /// </summary>
    [XmlAnyAttribute]
    public XmlAttribute[] AnyAttr
    {
        get => anyAttrField;
        set => anyAttrField = value;
    }

    protected override string XmlTypeName => "SystemCapabilities";

    protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/device/wsdl";

    /// <summary>
    /// Attributes are written unqualified, with a null namespace, in field declaration order.
    /// ReadXmlAttribute matches by name, so it does not depend on that order.
    /// </summary>
    protected override void WriteXmlAttributes(IXmlWriter writer)
    {
        // The flag decides, not the value: DiscoveryResolve false with its flag set is still
        // written, and true with its flag clear is dropped.
        if (this.discoveryResolveFieldSpecified)
        {
            writer.WriteAttributeString(null, "DiscoveryResolve", writer.ToXml(this.discoveryResolveField));
        }

        if (this.discoveryByeFieldSpecified)
        {
            writer.WriteAttributeString(null, "DiscoveryBye", writer.ToXml(this.discoveryByeField));
        }

        if (this.remoteDiscoveryFieldSpecified)
        {
            writer.WriteAttributeString(null, "RemoteDiscovery", writer.ToXml(this.remoteDiscoveryField));
        }

        if (this.systemBackupFieldSpecified)
        {
            writer.WriteAttributeString(null, "SystemBackup", writer.ToXml(this.systemBackupField));
        }

        if (this.systemLoggingFieldSpecified)
        {
            writer.WriteAttributeString(null, "SystemLogging", writer.ToXml(this.systemLoggingField));
        }

        if (this.cloudFirmwareUpgradeFieldSpecified)
        {
            writer.WriteAttributeString(null, "CloudFirmwareUpgrade", writer.ToXml(this.cloudFirmwareUpgradeField));
        }

        if (this.httpFirmwareUpgradeFieldSpecified)
        {
            writer.WriteAttributeString(null, "HttpFirmwareUpgrade", writer.ToXml(this.httpFirmwareUpgradeField));
        }

        if (this.httpSystemBackupFieldSpecified)
        {
            writer.WriteAttributeString(null, "HttpSystemBackup", writer.ToXml(this.httpSystemBackupField));
        }

        if (this.httpSystemLoggingFieldSpecified)
        {
            writer.WriteAttributeString(null, "HttpSystemLogging", writer.ToXml(this.httpSystemLoggingField));
        }

        if (this.httpSupportInformationFieldSpecified)
        {
            writer.WriteAttributeString(null, "HttpSupportInformation", writer.ToXml(this.httpSupportInformationField));
        }

        if (this.storageConfigurationFieldSpecified)
        {
            writer.WriteAttributeString(null, "StorageConfiguration", writer.ToXml(this.storageConfigurationField));
        }

        // The int goes through writer.ToXml like the bools, and is written only when
        // maxStorageConfigurationsFieldSpecified is true.
        if (this.maxStorageConfigurationsFieldSpecified)
        {
            writer.WriteAttributeString(null, "MaxStorageConfigurations", writer.ToXml(this.maxStorageConfigurationsField));
        }

        if (this.storageConfigurationRenewalFieldSpecified)
        {
            writer.WriteAttributeString(null, "StorageConfigurationRenewal", writer.ToXml(this.storageConfigurationRenewalField));
        }

        if (this.geoLocationEntriesFieldSpecified)
        {
            writer.WriteAttributeString(null, "GeoLocationEntries", writer.ToXml(this.geoLocationEntriesField));
        }

        // AutoGeo and StorageTypesSupported are passed to the writer on every call, whatever their
        // value, because they have no flag to test.
        writer.WriteAttributeString(null, "AutoGeo", writer.JoinList(this.autoGeoField));

        writer.WriteAttributeString(null, "StorageTypesSupported", writer.JoinList(this.storageTypesSupportedField));

        // The NotSupported values are written between the list attributes and Addons, keeping
        // declaration order.
        if (this.discoveryNotSupportedFieldSpecified)
        {
            writer.WriteAttributeString(null, "DiscoveryNotSupported", writer.ToXml(this.discoveryNotSupportedField));
        }

        if (this.networkConfigNotSupportedFieldSpecified)
        {
            writer.WriteAttributeString(null, "NetworkConfigNotSupported", writer.ToXml(this.networkConfigNotSupportedField));
        }

        if (this.userConfigNotSupportedFieldSpecified)
        {
            writer.WriteAttributeString(null, "UserConfigNotSupported", writer.ToXml(this.userConfigNotSupportedField));
        }

        writer.WriteAttributeString(null, "Addons", writer.JoinList(this.addonsField));

        // HardwareType is passed as the field's text unchanged, without going through ToXml.
        writer.WriteAttributeString(null, "HardwareType", this.hardwareTypeField);

        if (this.firmwareUpgradeFieldSpecified)
        {
            writer.WriteAttributeString(null, "FirmwareUpgrade", writer.ToXml(this.firmwareUpgradeField));
        }

        // Unknown attributes captured during reading are written last, after all the named ones.
        writer.WriteAnyAttributes(this.AnyAttr);
    }

    /// <summary>
    /// Handles the attribute the reader is positioned on, chosen by its local name. Each named case
    /// also requires an empty namespace URI, which matches the unqualified form the write path
    /// produces.
    /// </summary>
    protected override bool ReadXmlAttribute(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            // Each flagged case converts the text with reader.ToBoolean or ToInt32, stores it,
            // sets the flag and returns true; a repeated attribute overwrites the earlier value.
            case "DiscoveryResolve" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.discoveryResolveField = reader.ToBoolean(reader.AttributeValue);
                this.discoveryResolveFieldSpecified = true;
                return true;
            case "DiscoveryBye" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.discoveryByeField = reader.ToBoolean(reader.AttributeValue);
                this.discoveryByeFieldSpecified = true;
                return true;
            case "RemoteDiscovery" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.remoteDiscoveryField = reader.ToBoolean(reader.AttributeValue);
                this.remoteDiscoveryFieldSpecified = true;
                return true;
            case "SystemBackup" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.systemBackupField = reader.ToBoolean(reader.AttributeValue);
                this.systemBackupFieldSpecified = true;
                return true;
            case "SystemLogging" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.systemLoggingField = reader.ToBoolean(reader.AttributeValue);
                this.systemLoggingFieldSpecified = true;
                return true;
            case "CloudFirmwareUpgrade" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.cloudFirmwareUpgradeField = reader.ToBoolean(reader.AttributeValue);
                this.cloudFirmwareUpgradeFieldSpecified = true;
                return true;
            case "HttpFirmwareUpgrade" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.httpFirmwareUpgradeField = reader.ToBoolean(reader.AttributeValue);
                this.httpFirmwareUpgradeFieldSpecified = true;
                return true;
            case "HttpSystemBackup" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.httpSystemBackupField = reader.ToBoolean(reader.AttributeValue);
                this.httpSystemBackupFieldSpecified = true;
                return true;
            case "HttpSystemLogging" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.httpSystemLoggingField = reader.ToBoolean(reader.AttributeValue);
                this.httpSystemLoggingFieldSpecified = true;
                return true;
            case "HttpSupportInformation" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.httpSupportInformationField = reader.ToBoolean(reader.AttributeValue);
                this.httpSupportInformationFieldSpecified = true;
                return true;
            case "StorageConfiguration" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.storageConfigurationField = reader.ToBoolean(reader.AttributeValue);
                this.storageConfigurationFieldSpecified = true;
                return true;
            // Example: MaxStorageConfigurations="8" gives 8 through reader.ToInt32 and sets the
            // flag, so a later write emits the attribute again through writer.ToXml.
            case "MaxStorageConfigurations" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.maxStorageConfigurationsField = reader.ToInt32(reader.AttributeValue);
                this.maxStorageConfigurationsFieldSpecified = true;
                return true;
            case "StorageConfigurationRenewal" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.storageConfigurationRenewalField = reader.ToBoolean(reader.AttributeValue);
                this.storageConfigurationRenewalFieldSpecified = true;
                return true;
            case "GeoLocationEntries" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.geoLocationEntriesField = reader.ToInt32(reader.AttributeValue);
                this.geoLocationEntriesFieldSpecified = true;
                return true;
            // List attributes replace the whole array with the result of reader.SplitList and set
            // no flag.
            case "AutoGeo" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.autoGeoField = reader.SplitList(reader.AttributeValue);
                return true;
            case "StorageTypesSupported" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.storageTypesSupportedField = reader.SplitList(reader.AttributeValue);
                return true;
            case "DiscoveryNotSupported" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.discoveryNotSupportedField = reader.ToBoolean(reader.AttributeValue);
                this.discoveryNotSupportedFieldSpecified = true;
                return true;
            case "NetworkConfigNotSupported" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.networkConfigNotSupportedField = reader.ToBoolean(reader.AttributeValue);
                this.networkConfigNotSupportedFieldSpecified = true;
                return true;
            case "UserConfigNotSupported" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.userConfigNotSupportedField = reader.ToBoolean(reader.AttributeValue);
                this.userConfigNotSupportedFieldSpecified = true;
                return true;
            case "Addons" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.addonsField = reader.SplitList(reader.AttributeValue);
                return true;
            // HardwareType is stored as the raw attribute value with no conversion.
            case "HardwareType" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.hardwareTypeField = reader.AttributeValue;
                return true;
            case "FirmwareUpgrade" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.firmwareUpgradeField = reader.ToBoolean(reader.AttributeValue);
                this.firmwareUpgradeFieldSpecified = true;
                return true;
            // Any other name, or a known name with a non-empty namespace such as a prefixed
            // DiscoveryBye, is appended to anyAttrField. Returning true here means this method
            // accepts every attribute.
            default:
                reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
                return true;
        }
    }

    /// <summary>
    /// Runs after reading finishes and passes the collected unknown attributes to reader.Trim.
    /// </summary>
    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref this.anyAttrField);
    }
}
