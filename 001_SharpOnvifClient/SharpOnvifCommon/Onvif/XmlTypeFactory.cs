/*
 * Turns a schema namespace and a type name into a new instance of the matching XmlContract
 * subclass. Create joins the two strings with a "|" and switches on the result, so only an exact,
 * case-sensitive match of both parts selects a class. Any other pair, including one with a null
 * part, returns null. The pairs cover the ONVIF schema, pacs, the WS-Notification b-2 and t-1
 * namespaces, xop and WS-Addressing. Each key is the namespace and type name a contract class
 * reports, as WideDynamicRange's XmlTypeNamespace and XmlTypeName form the key that creates it.
 */
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Makes the shared schema contract for a type namespace and name.
    /// </summary>
    public static class XmlTypeFactory
    {
        /// <summary>
        /// A new contract of the type; null for a pair this library does not hold.
        /// </summary>
        public static XmlContract Create(string ns, string name)
        {
            switch (ns + "|" + name)
            {
                // WS-Notification base types. Each call builds a new object, so the caller owns it
                // and no instance is shared between calls.
                case "http://docs.oasis-open.org/wsn/b-2|FilterType":
                    return new FilterType();
                case "http://docs.oasis-open.org/wsn/b-2|NotificationMessageHolderType":
                    return new NotificationMessageHolderType();
                case "http://docs.oasis-open.org/wsn/b-2|NotificationMessageHolderTypeMessage":
                    return new NotificationMessageHolderTypeMessage();
                // The schema name QueryExpressionType maps to the class QueryExpressionType1, so a
                // search by class name will not find this key.
                case "http://docs.oasis-open.org/wsn/b-2|QueryExpressionType":
                    return new QueryExpressionType1();
                case "http://docs.oasis-open.org/wsn/b-2|TopicExpressionType":
                    return new TopicExpressionType();
                // WS-Topics types live under a different namespace from the b-2 group above, so
                // the namespace half of the key decides between the two groups.
                case "http://docs.oasis-open.org/wsn/t-1|Documentation":
                    return new Documentation();
                case "http://docs.oasis-open.org/wsn/t-1|ExtensibleDocumented":
                    return new ExtensibleDocumented();
                case "http://docs.oasis-open.org/wsn/t-1|TopicSetType":
                    return new TopicSetType();
                // The pacs type Attribute maps to the class OnvifAttribute. The namespace part
                // must be pacs, not schema, for this case to match.
                case "http://www.onvif.org/ver10/pacs|Attribute":
                    return new OnvifAttribute();
                // DataEntity is matched only under the pacs namespace. The same name under the
                // schema namespace would return null.
                case "http://www.onvif.org/ver10/pacs|DataEntity":
                    return new DataEntity();
                // The ONVIF schema block starts here. Case labels must be distinct, so exactly one
                // case can match any key and the order of the cases has no effect.
                case "http://www.onvif.org/ver10/schema|AACDecOptions":
                    return new AACDecOptions();
                case "http://www.onvif.org/ver10/schema|AbsoluteFocus":
                    return new AbsoluteFocus();
                case "http://www.onvif.org/ver10/schema|AbsoluteFocusOptions":
                    return new AbsoluteFocusOptions();
                case "http://www.onvif.org/ver10/schema|AnalyticsCapabilities":
                    return new AnalyticsCapabilities();
                case "http://www.onvif.org/ver10/schema|AnalyticsDeviceCapabilities":
                    return new AnalyticsDeviceCapabilities();
                case "http://www.onvif.org/ver10/schema|AnalyticsDeviceExtension":
                    return new AnalyticsDeviceExtension();
                case "http://www.onvif.org/ver10/schema|AnalyticsEngineConfiguration":
                    return new AnalyticsEngineConfiguration();
                case "http://www.onvif.org/ver10/schema|AnalyticsEngineConfigurationExtension":
                    return new AnalyticsEngineConfigurationExtension();
                case "http://www.onvif.org/ver10/schema|Appearance":
                    return new Appearance();
                case "http://www.onvif.org/ver10/schema|AppearanceExtension":
                    return new AppearanceExtension();
                case "http://www.onvif.org/ver10/schema|ArrayOfFileProgress":
                    return new ArrayOfFileProgress();
                case "http://www.onvif.org/ver10/schema|ArrayOfFileProgressExtension":
                    return new ArrayOfFileProgressExtension();
                case "http://www.onvif.org/ver10/schema|AttachmentData":
                    return new AttachmentData();
                case "http://www.onvif.org/ver10/schema|AudioAttributes":
                    return new AudioAttributes();
                case "http://www.onvif.org/ver10/schema|AudioDecoderConfiguration":
                    return new AudioDecoderConfiguration();
                case "http://www.onvif.org/ver10/schema|AudioDecoderConfigurationOptions":
                    return new AudioDecoderConfigurationOptions();
                case "http://www.onvif.org/ver10/schema|AudioDecoderConfigurationOptionsExtension":
                    return new AudioDecoderConfigurationOptionsExtension();
                case "http://www.onvif.org/ver10/schema|AudioEncoder2Configuration":
                    return new AudioEncoder2Configuration();
                case "http://www.onvif.org/ver10/schema|AudioEncoder2ConfigurationOptions":
                    return new AudioEncoder2ConfigurationOptions();
                case "http://www.onvif.org/ver10/schema|AudioEncoderConfiguration":
                    return new AudioEncoderConfiguration();
                case "http://www.onvif.org/ver10/schema|AudioEncoderConfigurationOption":
                    return new AudioEncoderConfigurationOption();
                case "http://www.onvif.org/ver10/schema|AudioEncoderConfigurationOptions":
                    return new AudioEncoderConfigurationOptions();
                case "http://www.onvif.org/ver10/schema|AudioOutput":
                    return new AudioOutput();
                case "http://www.onvif.org/ver10/schema|AudioOutputConfiguration":
                    return new AudioOutputConfiguration();
                case "http://www.onvif.org/ver10/schema|AudioOutputConfigurationOptions":
                    return new AudioOutputConfigurationOptions();
                case "http://www.onvif.org/ver10/schema|AudioSource":
                    return new AudioSource();
                case "http://www.onvif.org/ver10/schema|AudioSourceConfiguration":
                    return new AudioSourceConfiguration();
                case "http://www.onvif.org/ver10/schema|AudioSourceConfigurationOptions":
                    return new AudioSourceConfigurationOptions();
                case "http://www.onvif.org/ver10/schema|AudioSourceOptionsExtension":
                    return new AudioSourceOptionsExtension();
                // Names are matched whole, so "BacklightCompensation20" selects its own class and
                // never falls back to the shorter name "BacklightCompensation".
                case "http://www.onvif.org/ver10/schema|BacklightCompensation":
                    return new BacklightCompensation();
                case "http://www.onvif.org/ver10/schema|BacklightCompensation20":
                    return new BacklightCompensation20();
                case "http://www.onvif.org/ver10/schema|BacklightCompensationOptions20":
                    return new BacklightCompensationOptions20();
                case "http://www.onvif.org/ver10/schema|BackupFile":
                    return new BackupFile();
                case "http://www.onvif.org/ver10/schema|Behaviour":
                    return new Behaviour();
                case "http://www.onvif.org/ver10/schema|BehaviourExtension":
                    return new BehaviourExtension();
                case "http://www.onvif.org/ver10/schema|BehaviourIdle":
                    return new BehaviourIdle();
                case "http://www.onvif.org/ver10/schema|BehaviourRemoved":
                    return new BehaviourRemoved();
                case "http://www.onvif.org/ver10/schema|BinaryData":
                    return new BinaryData();
                case "http://www.onvif.org/ver10/schema|Capabilities":
                    return new Capabilities();
                case "http://www.onvif.org/ver10/schema|CapabilitiesExtension":
                    return new CapabilitiesExtension();
                case "http://www.onvif.org/ver10/schema|CapabilitiesExtension2":
                    return new CapabilitiesExtension2();
                case "http://www.onvif.org/ver10/schema|Certificate":
                    return new Certificate();
                case "http://www.onvif.org/ver10/schema|CertificateInformation":
                    return new CertificateInformation();
                case "http://www.onvif.org/ver10/schema|CertificateInformationExtension":
                    return new CertificateInformationExtension();
                case "http://www.onvif.org/ver10/schema|CertificateStatus":
                    return new CertificateStatus();
                case "http://www.onvif.org/ver10/schema|CertificateUsage":
                    return new CertificateUsage();
                case "http://www.onvif.org/ver10/schema|CertificateWithPrivateKey":
                    return new CertificateWithPrivateKey();
                case "http://www.onvif.org/ver10/schema|ClassDescriptor":
                    return new ClassDescriptor();
                case "http://www.onvif.org/ver10/schema|ClassDescriptorClassCandidate":
                    return new ClassDescriptorClassCandidate();
                case "http://www.onvif.org/ver10/schema|ClassDescriptorExtension":
                    return new ClassDescriptorExtension();
                case "http://www.onvif.org/ver10/schema|ClassDescriptorExtension2":
                    return new ClassDescriptorExtension2();
                case "http://www.onvif.org/ver10/schema|CodingCapabilities":
                    return new CodingCapabilities();
                // The match is case-sensitive, so "color" or "COLOR" returns null rather than a
                // Color.
                case "http://www.onvif.org/ver10/schema|Color":
                    return new Color();
                case "http://www.onvif.org/ver10/schema|ColorCovariance":
                    return new ColorCovariance();
                case "http://www.onvif.org/ver10/schema|ColorDescriptor":
                    return new ColorDescriptor();
                case "http://www.onvif.org/ver10/schema|ColorDescriptorColorCluster":
                    return new ColorDescriptorColorCluster();
                case "http://www.onvif.org/ver10/schema|ColorDescriptorExtension":
                    return new ColorDescriptorExtension();
                case "http://www.onvif.org/ver10/schema|ColorOptions":
                    return new ColorOptions();
                case "http://www.onvif.org/ver10/schema|ColorspaceRange":
                    return new ColorspaceRange();
                case "http://www.onvif.org/ver10/schema|Config":
                    return new Config();
                case "http://www.onvif.org/ver10/schema|ConfigDescription":
                    return new ConfigDescription();
                case "http://www.onvif.org/ver10/schema|ConfigDescriptionExtension":
                    return new ConfigDescriptionExtension();
                case "http://www.onvif.org/ver10/schema|ConfigDescriptionMessages":
                    return new ConfigDescriptionMessages();
                case "http://www.onvif.org/ver10/schema|ConfigurationEntity":
                    return new ConfigurationEntity();
                case "http://www.onvif.org/ver10/schema|ContinuousFocus":
                    return new ContinuousFocus();
                case "http://www.onvif.org/ver10/schema|ContinuousFocusOptions":
                    return new ContinuousFocusOptions();
                case "http://www.onvif.org/ver10/schema|DNSInformation":
                    return new DNSInformation();
                case "http://www.onvif.org/ver10/schema|DNSInformationExtension":
                    return new DNSInformationExtension();
                // "Date" and "DateTime" are separate keys. The shorter name does not match the
                // longer one, or the other way round.
                case "http://www.onvif.org/ver10/schema|Date":
                    return new Date();
                // The schema type DateTime is created as OnvifDateTime, an XmlContract subclass,
                // not the framework's DateTime structure.
                case "http://www.onvif.org/ver10/schema|DateTime":
                    return new OnvifDateTime();
                case "http://www.onvif.org/ver10/schema|DateTimeRange":
                    return new DateTimeRange();
                case "http://www.onvif.org/ver10/schema|Defogging":
                    return new Defogging();
                case "http://www.onvif.org/ver10/schema|DefoggingExtension":
                    return new DefoggingExtension();
                case "http://www.onvif.org/ver10/schema|DefoggingOptions":
                    return new DefoggingOptions();
                case "http://www.onvif.org/ver10/schema|DeviceCapabilities":
                    return new DeviceCapabilities();
                case "http://www.onvif.org/ver10/schema|DeviceCapabilitiesExtension":
                    return new DeviceCapabilitiesExtension();
                case "http://www.onvif.org/ver10/schema|DeviceEntity":
                    return new DeviceEntity();
                case "http://www.onvif.org/ver10/schema|DeviceIOCapabilities":
                    return new DeviceIOCapabilities();
                case "http://www.onvif.org/ver10/schema|DigitalInput":
                    return new DigitalInput();
                case "http://www.onvif.org/ver10/schema|DisplayCapabilities":
                    return new DisplayCapabilities();
                case "http://www.onvif.org/ver10/schema|Dot11AvailableNetworks":
                    return new Dot11AvailableNetworks();
                case "http://www.onvif.org/ver10/schema|Dot11AvailableNetworksExtension":
                    return new Dot11AvailableNetworksExtension();
                case "http://www.onvif.org/ver10/schema|Dot11Capabilities":
                    return new Dot11Capabilities();
                case "http://www.onvif.org/ver10/schema|Dot11Configuration":
                    return new Dot11Configuration();
                case "http://www.onvif.org/ver10/schema|Dot11PSKSet":
                    return new Dot11PSKSet();
                case "http://www.onvif.org/ver10/schema|Dot11PSKSetExtension":
                    return new Dot11PSKSetExtension();
                case "http://www.onvif.org/ver10/schema|Dot11SecurityConfiguration":
                    return new Dot11SecurityConfiguration();
                case "http://www.onvif.org/ver10/schema|Dot11SecurityConfigurationExtension":
                    return new Dot11SecurityConfigurationExtension();
                case "http://www.onvif.org/ver10/schema|Dot11Status":
                    return new Dot11Status();
                case "http://www.onvif.org/ver10/schema|Dot1XConfiguration":
                    return new Dot1XConfiguration();
                case "http://www.onvif.org/ver10/schema|Dot1XConfigurationExtension":
                    return new Dot1XConfigurationExtension();
                case "http://www.onvif.org/ver10/schema|Dot3Configuration":
                    return new Dot3Configuration();
                case "http://www.onvif.org/ver10/schema|DurationRange":
                    return new DurationRange();
                case "http://www.onvif.org/ver10/schema|DynamicDNSInformation":
                    return new DynamicDNSInformation();
                case "http://www.onvif.org/ver10/schema|DynamicDNSInformationExtension":
                    return new DynamicDNSInformationExtension();
                case "http://www.onvif.org/ver10/schema|EAPMethodConfiguration":
                    return new EAPMethodConfiguration();
                case "http://www.onvif.org/ver10/schema|EFlip":
                    return new EFlip();
                case "http://www.onvif.org/ver10/schema|EFlipOptions":
                    return new EFlipOptions();
                case "http://www.onvif.org/ver10/schema|EFlipOptionsExtension":
                    return new EFlipOptionsExtension();
                case "http://www.onvif.org/ver10/schema|EQPreset":
                    return new EQPreset();
                case "http://www.onvif.org/ver10/schema|EapMethodExtension":
                    return new EapMethodExtension();
                case "http://www.onvif.org/ver10/schema|EventCapabilities":
                    return new EventCapabilities();
                case "http://www.onvif.org/ver10/schema|EventFilter":
                    return new EventFilter();
                case "http://www.onvif.org/ver10/schema|EventSubscription":
                    return new EventSubscription();
                case "http://www.onvif.org/ver10/schema|EventSubscriptionSubscriptionPolicy":
                    return new EventSubscriptionSubscriptionPolicy();
                case "http://www.onvif.org/ver10/schema|Exposure":
                    return new Exposure();
                case "http://www.onvif.org/ver10/schema|Exposure20":
                    return new Exposure20();
                case "http://www.onvif.org/ver10/schema|ExposureOptions20":
                    return new ExposureOptions20();
                case "http://www.onvif.org/ver10/schema|FileProgress":
                    return new FileProgress();
                case "http://www.onvif.org/ver10/schema|FindEventResult":
                    return new FindEventResult();
                case "http://www.onvif.org/ver10/schema|FindEventResultList":
                    return new FindEventResultList();
                case "http://www.onvif.org/ver10/schema|FindMetadataResult":
                    return new FindMetadataResult();
                case "http://www.onvif.org/ver10/schema|FindMetadataResultList":
                    return new FindMetadataResultList();
                case "http://www.onvif.org/ver10/schema|FindNLSearchResultList":
                    return new FindNLSearchResultList();
                case "http://www.onvif.org/ver10/schema|FindObjectImageResultList":
                    return new FindObjectImageResultList();
                case "http://www.onvif.org/ver10/schema|FindPTZPositionResult":
                    return new FindPTZPositionResult();
                case "http://www.onvif.org/ver10/schema|FindPTZPositionResultList":
                    return new FindPTZPositionResultList();
                case "http://www.onvif.org/ver10/schema|FindRecordingResultList":
                    return new FindRecordingResultList();
                // FloatRange is also the Level type in WideDynamicRangeOptions20. That class
                // builds its instance through its own lambda when reading, not through this
                // method.
                case "http://www.onvif.org/ver10/schema|FloatList":
                    return new FloatList();
                case "http://www.onvif.org/ver10/schema|FloatRange":
                    return new FloatRange();
                case "http://www.onvif.org/ver10/schema|FocusConfiguration":
                    return new FocusConfiguration();
                case "http://www.onvif.org/ver10/schema|FocusConfiguration20":
                    return new FocusConfiguration20();
                case "http://www.onvif.org/ver10/schema|FocusConfiguration20Extension":
                    return new FocusConfiguration20Extension();
                case "http://www.onvif.org/ver10/schema|FocusMove":
                    return new FocusMove();
                case "http://www.onvif.org/ver10/schema|FocusOptions20":
                    return new FocusOptions20();
                case "http://www.onvif.org/ver10/schema|FocusOptions20Extension":
                    return new FocusOptions20Extension();
                case "http://www.onvif.org/ver10/schema|FocusStatus20":
                    return new FocusStatus20();
                case "http://www.onvif.org/ver10/schema|FocusStatus20Extension":
                    return new FocusStatus20Extension();
                case "http://www.onvif.org/ver10/schema|Frame":
                    return new Frame();
                case "http://www.onvif.org/ver10/schema|FrameExtension":
                    return new FrameExtension();
                case "http://www.onvif.org/ver10/schema|FrameExtension2":
                    return new FrameExtension2();
                case "http://www.onvif.org/ver10/schema|G711DecOptions":
                    return new G711DecOptions();
                case "http://www.onvif.org/ver10/schema|G726DecOptions":
                    return new G726DecOptions();
                case "http://www.onvif.org/ver10/schema|GeoLocation":
                    return new GeoLocation();
                case "http://www.onvif.org/ver10/schema|GeoOrientation":
                    return new GeoOrientation();
                case "http://www.onvif.org/ver10/schema|GetRecordingJobsResponseItem":
                    return new GetRecordingJobsResponseItem();
                case "http://www.onvif.org/ver10/schema|GetRecordingsResponseItem":
                    return new GetRecordingsResponseItem();
                case "http://www.onvif.org/ver10/schema|GetTracksResponseItem":
                    return new GetTracksResponseItem();
                case "http://www.onvif.org/ver10/schema|GetTracksResponseList":
                    return new GetTracksResponseList();
                case "http://www.onvif.org/ver10/schema|H264Configuration":
                    return new H264Configuration();
                case "http://www.onvif.org/ver10/schema|H264DecOptions":
                    return new H264DecOptions();
                case "http://www.onvif.org/ver10/schema|H264Options":
                    return new H264Options();
                case "http://www.onvif.org/ver10/schema|H264Options2":
                    return new H264Options2();
                case "http://www.onvif.org/ver10/schema|HostnameInformation":
                    return new HostnameInformation();
                case "http://www.onvif.org/ver10/schema|HostnameInformationExtension":
                    return new HostnameInformationExtension();
                case "http://www.onvif.org/ver10/schema|IOCapabilities":
                    return new IOCapabilities();
                case "http://www.onvif.org/ver10/schema|IOCapabilitiesExtension":
                    return new IOCapabilitiesExtension();
                case "http://www.onvif.org/ver10/schema|IOCapabilitiesExtension2":
                    return new IOCapabilitiesExtension2();
                // The schema type IPAddress is created as the class OnvifIPAddress, so the class
                // name and the key name differ here.
                case "http://www.onvif.org/ver10/schema|IPAddress":
                    return new OnvifIPAddress();
                case "http://www.onvif.org/ver10/schema|IPAddressFilter":
                    return new IPAddressFilter();
                case "http://www.onvif.org/ver10/schema|IPAddressFilterExtension":
                    return new IPAddressFilterExtension();
                case "http://www.onvif.org/ver10/schema|IPv4Configuration":
                    return new IPv4Configuration();
                case "http://www.onvif.org/ver10/schema|IPv4NetworkInterface":
                    return new IPv4NetworkInterface();
                case "http://www.onvif.org/ver10/schema|IPv4NetworkInterfaceSetConfiguration":
                    return new IPv4NetworkInterfaceSetConfiguration();
                case "http://www.onvif.org/ver10/schema|IPv6Configuration":
                    return new IPv6Configuration();
                case "http://www.onvif.org/ver10/schema|IPv6ConfigurationExtension":
                    return new IPv6ConfigurationExtension();
                case "http://www.onvif.org/ver10/schema|IPv6NetworkInterface":
                    return new IPv6NetworkInterface();
                case "http://www.onvif.org/ver10/schema|IPv6NetworkInterfaceSetConfiguration":
                    return new IPv6NetworkInterfaceSetConfiguration();
                case "http://www.onvif.org/ver10/schema|ImageStabilization":
                    return new ImageStabilization();
                case "http://www.onvif.org/ver10/schema|ImageStabilizationExtension":
                    return new ImageStabilizationExtension();
                case "http://www.onvif.org/ver10/schema|ImageStabilizationOptions":
                    return new ImageStabilizationOptions();
                case "http://www.onvif.org/ver10/schema|ImageStabilizationOptionsExtension":
                    return new ImageStabilizationOptionsExtension();
                case "http://www.onvif.org/ver10/schema|ImagingCapabilities":
                    return new ImagingCapabilities();
                case "http://www.onvif.org/ver10/schema|ImagingOptions20":
                    return new ImagingOptions20();
                case "http://www.onvif.org/ver10/schema|ImagingOptions20Extension":
                    return new ImagingOptions20Extension();
                case "http://www.onvif.org/ver10/schema|ImagingOptions20Extension2":
                    return new ImagingOptions20Extension2();
                case "http://www.onvif.org/ver10/schema|ImagingOptions20Extension3":
                    return new ImagingOptions20Extension3();
                case "http://www.onvif.org/ver10/schema|ImagingOptions20Extension4":
                    return new ImagingOptions20Extension4();
                case "http://www.onvif.org/ver10/schema|ImagingSettings":
                    return new ImagingSettings();
                case "http://www.onvif.org/ver10/schema|ImagingSettings20":
                    return new ImagingSettings20();
                case "http://www.onvif.org/ver10/schema|ImagingSettingsExtension":
                    return new ImagingSettingsExtension();
                case "http://www.onvif.org/ver10/schema|ImagingSettingsExtension20":
                    return new ImagingSettingsExtension20();
                case "http://www.onvif.org/ver10/schema|ImagingSettingsExtension202":
                    return new ImagingSettingsExtension202();
                case "http://www.onvif.org/ver10/schema|ImagingSettingsExtension203":
                    return new ImagingSettingsExtension203();
                case "http://www.onvif.org/ver10/schema|ImagingSettingsExtension204":
                    return new ImagingSettingsExtension204();
                case "http://www.onvif.org/ver10/schema|ImagingStatus20":
                    return new ImagingStatus20();
                case "http://www.onvif.org/ver10/schema|ImagingStatus20Extension":
                    return new ImagingStatus20Extension();
                case "http://www.onvif.org/ver10/schema|IntList":
                    return new IntList();
                case "http://www.onvif.org/ver10/schema|IntRange":
                    return new IntRange();
                case "http://www.onvif.org/ver10/schema|IntRectangle":
                    return new IntRectangle();
                case "http://www.onvif.org/ver10/schema|IntRectangleRange":
                    return new IntRectangleRange();
                case "http://www.onvif.org/ver10/schema|IrCutFilterAutoAdjustment":
                    return new IrCutFilterAutoAdjustment();
                case "http://www.onvif.org/ver10/schema|IrCutFilterAutoAdjustmentExtension":
                    return new IrCutFilterAutoAdjustmentExtension();
                case "http://www.onvif.org/ver10/schema|IrCutFilterAutoAdjustmentOptions":
                    return new IrCutFilterAutoAdjustmentOptions();
                case "http://www.onvif.org/ver10/schema|IrCutFilterAutoAdjustmentOptionsExtension":
                    return new IrCutFilterAutoAdjustmentOptionsExtension();
                case "http://www.onvif.org/ver10/schema|ItemList":
                    return new ItemList();
                case "http://www.onvif.org/ver10/schema|ItemListDescription":
                    return new ItemListDescription();
                case "http://www.onvif.org/ver10/schema|ItemListDescriptionElementItemDescription":
                    return new ItemListDescriptionElementItemDescription();
                case "http://www.onvif.org/ver10/schema|ItemListDescriptionExtension":
                    return new ItemListDescriptionExtension();
                case "http://www.onvif.org/ver10/schema|ItemListDescriptionSimpleItemDescription":
                    return new ItemListDescriptionSimpleItemDescription();
                case "http://www.onvif.org/ver10/schema|ItemListElementItem":
                    return new ItemListElementItem();
                case "http://www.onvif.org/ver10/schema|ItemListExtension":
                    return new ItemListExtension();
                case "http://www.onvif.org/ver10/schema|ItemListSimpleItem":
                    return new ItemListSimpleItem();
                case "http://www.onvif.org/ver10/schema|JpegDecOptions":
                    return new JpegDecOptions();
                case "http://www.onvif.org/ver10/schema|JpegOptions":
                    return new JpegOptions();
                case "http://www.onvif.org/ver10/schema|JpegOptions2":
                    return new JpegOptions2();
                case "http://www.onvif.org/ver10/schema|Layout":
                    return new Layout();
                case "http://www.onvif.org/ver10/schema|LayoutExtension":
                    return new LayoutExtension();
                case "http://www.onvif.org/ver10/schema|LayoutOptions":
                    return new LayoutOptions();
                case "http://www.onvif.org/ver10/schema|LayoutOptionsExtension":
                    return new LayoutOptionsExtension();
                case "http://www.onvif.org/ver10/schema|LensDescription":
                    return new LensDescription();
                case "http://www.onvif.org/ver10/schema|LensOffset":
                    return new LensOffset();
                case "http://www.onvif.org/ver10/schema|LensProjection":
                    return new LensProjection();
                case "http://www.onvif.org/ver10/schema|LocalLocation":
                    return new LocalLocation();
                case "http://www.onvif.org/ver10/schema|LocalOrientation":
                    return new LocalOrientation();
                case "http://www.onvif.org/ver10/schema|LocationEntity":
                    return new LocationEntity();
                case "http://www.onvif.org/ver10/schema|MaximumNumberOfOSDs":
                    return new MaximumNumberOfOSDs();
                case "http://www.onvif.org/ver10/schema|MediaAttributes":
                    return new MediaAttributes();
                case "http://www.onvif.org/ver10/schema|MediaCapabilities":
                    return new MediaCapabilities();
                case "http://www.onvif.org/ver10/schema|MediaCapabilitiesExtension":
                    return new MediaCapabilitiesExtension();
                case "http://www.onvif.org/ver10/schema|MediaUri":
                    return new MediaUri();
                case "http://www.onvif.org/ver10/schema|Merge":
                    return new Merge();
                case "http://www.onvif.org/ver10/schema|MessageDescription":
                    return new MessageDescription();
                case "http://www.onvif.org/ver10/schema|MessageDescriptionExtension":
                    return new MessageDescriptionExtension();
                case "http://www.onvif.org/ver10/schema|MetadataAttributes":
                    return new MetadataAttributes();
                case "http://www.onvif.org/ver10/schema|MetadataConfiguration":
                    return new MetadataConfiguration();
                case "http://www.onvif.org/ver10/schema|MetadataConfigurationExtension":
                    return new MetadataConfigurationExtension();
                case "http://www.onvif.org/ver10/schema|MetadataConfigurationOptions":
                    return new MetadataConfigurationOptions();
                case "http://www.onvif.org/ver10/schema|MetadataConfigurationOptionsExtension":
                    return new MetadataConfigurationOptionsExtension();
                case "http://www.onvif.org/ver10/schema|MetadataConfigurationOptionsExtension2":
                    return new MetadataConfigurationOptionsExtension2();
                case "http://www.onvif.org/ver10/schema|MetadataFilter":
                    return new MetadataFilter();
                case "http://www.onvif.org/ver10/schema|MotionInCells":
                    return new MotionInCells();
                case "http://www.onvif.org/ver10/schema|MoveOptions20":
                    return new MoveOptions20();
                case "http://www.onvif.org/ver10/schema|Mpeg4Configuration":
                    return new Mpeg4Configuration();
                case "http://www.onvif.org/ver10/schema|Mpeg4DecOptions":
                    return new Mpeg4DecOptions();
                case "http://www.onvif.org/ver10/schema|Mpeg4Options":
                    return new Mpeg4Options();
                case "http://www.onvif.org/ver10/schema|Mpeg4Options2":
                    return new Mpeg4Options2();
                case "http://www.onvif.org/ver10/schema|MulticastAudioDecoderConfiguration":
                    return new MulticastAudioDecoderConfiguration();
                case "http://www.onvif.org/ver10/schema|MulticastAudioDecoderConfigurationOptions":
                    return new MulticastAudioDecoderConfigurationOptions();
                case "http://www.onvif.org/ver10/schema|MulticastConfiguration":
                    return new MulticastConfiguration();
                case "http://www.onvif.org/ver10/schema|NTPInformation":
                    return new NTPInformation();
                case "http://www.onvif.org/ver10/schema|NTPInformationExtension":
                    return new NTPInformationExtension();
                case "http://www.onvif.org/ver10/schema|NetworkCapabilities":
                    return new NetworkCapabilities();
                case "http://www.onvif.org/ver10/schema|NetworkCapabilitiesExtension":
                    return new NetworkCapabilitiesExtension();
                case "http://www.onvif.org/ver10/schema|NetworkCapabilitiesExtension2":
                    return new NetworkCapabilitiesExtension2();
                case "http://www.onvif.org/ver10/schema|NetworkGateway":
                    return new NetworkGateway();
                case "http://www.onvif.org/ver10/schema|NetworkHost":
                    return new NetworkHost();
                case "http://www.onvif.org/ver10/schema|NetworkHostExtension":
                    return new NetworkHostExtension();
                // The schema type NetworkInterface maps to OnvifNetworkInterface. The Extension
                // and Extension2 keys that follow map to classes with the same names as their
                // keys.
                case "http://www.onvif.org/ver10/schema|NetworkInterface":
                    return new OnvifNetworkInterface();
                case "http://www.onvif.org/ver10/schema|NetworkInterfaceConnectionSetting":
                    return new NetworkInterfaceConnectionSetting();
                case "http://www.onvif.org/ver10/schema|NetworkInterfaceExtension":
                    return new NetworkInterfaceExtension();
                case "http://www.onvif.org/ver10/schema|NetworkInterfaceExtension2":
                    return new NetworkInterfaceExtension2();
                case "http://www.onvif.org/ver10/schema|NetworkInterfaceInfo":
                    return new NetworkInterfaceInfo();
                case "http://www.onvif.org/ver10/schema|NetworkInterfaceLink":
                    return new NetworkInterfaceLink();
                case "http://www.onvif.org/ver10/schema|NetworkInterfaceSetConfiguration":
                    return new NetworkInterfaceSetConfiguration();
                case "http://www.onvif.org/ver10/schema|NetworkInterfaceSetConfigurationExtension":
                    return new NetworkInterfaceSetConfigurationExtension();
                case "http://www.onvif.org/ver10/schema|NetworkInterfaceSetConfigurationExtension2":
                    return new NetworkInterfaceSetConfigurationExtension2();
                case "http://www.onvif.org/ver10/schema|NetworkProtocol":
                    return new NetworkProtocol();
                case "http://www.onvif.org/ver10/schema|NetworkProtocolExtension":
                    return new NetworkProtocolExtension();
                case "http://www.onvif.org/ver10/schema|NetworkZeroConfiguration":
                    return new NetworkZeroConfiguration();
                case "http://www.onvif.org/ver10/schema|NetworkZeroConfigurationExtension":
                    return new NetworkZeroConfigurationExtension();
                case "http://www.onvif.org/ver10/schema|NetworkZeroConfigurationExtension2":
                    return new NetworkZeroConfigurationExtension2();
                case "http://www.onvif.org/ver10/schema|NoiseReduction":
                    return new NoiseReduction();
                case "http://www.onvif.org/ver10/schema|NoiseReductionOptions":
                    return new NoiseReductionOptions();
                case "http://www.onvif.org/ver10/schema|OSDColor":
                    return new OSDColor();
                case "http://www.onvif.org/ver10/schema|OSDColorOptions":
                    return new OSDColorOptions();
                case "http://www.onvif.org/ver10/schema|OSDColorOptionsExtension":
                    return new OSDColorOptionsExtension();
                case "http://www.onvif.org/ver10/schema|OSDConfiguration":
                    return new OSDConfiguration();
                case "http://www.onvif.org/ver10/schema|OSDConfigurationExtension":
                    return new OSDConfigurationExtension();
                case "http://www.onvif.org/ver10/schema|OSDConfigurationOptions":
                    return new OSDConfigurationOptions();
                case "http://www.onvif.org/ver10/schema|OSDConfigurationOptionsExtension":
                    return new OSDConfigurationOptionsExtension();
                case "http://www.onvif.org/ver10/schema|OSDImgConfiguration":
                    return new OSDImgConfiguration();
                case "http://www.onvif.org/ver10/schema|OSDImgConfigurationExtension":
                    return new OSDImgConfigurationExtension();
                case "http://www.onvif.org/ver10/schema|OSDImgOptions":
                    return new OSDImgOptions();
                case "http://www.onvif.org/ver10/schema|OSDImgOptionsExtension":
                    return new OSDImgOptionsExtension();
                case "http://www.onvif.org/ver10/schema|OSDPosConfiguration":
                    return new OSDPosConfiguration();
                case "http://www.onvif.org/ver10/schema|OSDPosConfigurationExtension":
                    return new OSDPosConfigurationExtension();
                case "http://www.onvif.org/ver10/schema|OSDReference":
                    return new OSDReference();
                case "http://www.onvif.org/ver10/schema|OSDTextConfiguration":
                    return new OSDTextConfiguration();
                case "http://www.onvif.org/ver10/schema|OSDTextConfigurationExtension":
                    return new OSDTextConfigurationExtension();
                case "http://www.onvif.org/ver10/schema|OSDTextOptions":
                    return new OSDTextOptions();
                case "http://www.onvif.org/ver10/schema|OSDTextOptionsExtension":
                    return new OSDTextOptionsExtension();
                // The schema type Object maps to OnvifObject, and ObjectId, two cases down, maps
                // to OnvifObjectId.
                case "http://www.onvif.org/ver10/schema|Object":
                    return new OnvifObject();
                case "http://www.onvif.org/ver10/schema|ObjectExtension":
                    return new ObjectExtension();
                case "http://www.onvif.org/ver10/schema|ObjectId":
                    return new OnvifObjectId();
                case "http://www.onvif.org/ver10/schema|ObjectTree":
                    return new ObjectTree();
                case "http://www.onvif.org/ver10/schema|ObjectTreeExtension":
                    return new ObjectTreeExtension();
                // OnvifVersion is the schema's own type name, so the key and the class name agree
                // here, unlike the renamed types nearby.
                case "http://www.onvif.org/ver10/schema|OnvifVersion":
                    return new OnvifVersion();
                case "http://www.onvif.org/ver10/schema|OtherType":
                    return new OtherType();
                case "http://www.onvif.org/ver10/schema|PTControlDirection":
                    return new PTControlDirection();
                case "http://www.onvif.org/ver10/schema|PTControlDirectionExtension":
                    return new PTControlDirectionExtension();
                case "http://www.onvif.org/ver10/schema|PTControlDirectionOptions":
                    return new PTControlDirectionOptions();
                case "http://www.onvif.org/ver10/schema|PTControlDirectionOptionsExtension":
                    return new PTControlDirectionOptionsExtension();
                case "http://www.onvif.org/ver10/schema|PTZCapabilities":
                    return new PTZCapabilities();
                case "http://www.onvif.org/ver10/schema|PTZConfiguration":
                    return new PTZConfiguration();
                case "http://www.onvif.org/ver10/schema|PTZConfigurationExtension":
                    return new PTZConfigurationExtension();
                case "http://www.onvif.org/ver10/schema|PTZConfigurationExtension2":
                    return new PTZConfigurationExtension2();
                case "http://www.onvif.org/ver10/schema|PTZConfigurationOptions":
                    return new PTZConfigurationOptions();
                case "http://www.onvif.org/ver10/schema|PTZConfigurationOptions2":
                    return new PTZConfigurationOptions2();
                case "http://www.onvif.org/ver10/schema|PTZFilter":
                    return new PTZFilter();
                case "http://www.onvif.org/ver10/schema|PTZMoveStatus":
                    return new PTZMoveStatus();
                case "http://www.onvif.org/ver10/schema|PTZNode":
                    return new PTZNode();
                case "http://www.onvif.org/ver10/schema|PTZNodeExtension":
                    return new PTZNodeExtension();
                case "http://www.onvif.org/ver10/schema|PTZNodeExtension2":
                    return new PTZNodeExtension2();
                case "http://www.onvif.org/ver10/schema|PTZPositionFilter":
                    return new PTZPositionFilter();
                case "http://www.onvif.org/ver10/schema|PTZPreset":
                    return new PTZPreset();
                case "http://www.onvif.org/ver10/schema|PTZPresetTourExtension":
                    return new PTZPresetTourExtension();
                case "http://www.onvif.org/ver10/schema|PTZPresetTourOptions":
                    return new PTZPresetTourOptions();
                case "http://www.onvif.org/ver10/schema|PTZPresetTourPresetDetail":
                    return new PTZPresetTourPresetDetail();
                case "http://www.onvif.org/ver10/schema|PTZPresetTourPresetDetailOptions":
                    return new PTZPresetTourPresetDetailOptions();
                case "http://www.onvif.org/ver10/schema|PTZPresetTourPresetDetailOptionsExtension":
                    return new PTZPresetTourPresetDetailOptionsExtension();
                case "http://www.onvif.org/ver10/schema|PTZPresetTourSpot":
                    return new PTZPresetTourSpot();
                case "http://www.onvif.org/ver10/schema|PTZPresetTourSpotExtension":
                    return new PTZPresetTourSpotExtension();
                case "http://www.onvif.org/ver10/schema|PTZPresetTourSpotOptions":
                    return new PTZPresetTourSpotOptions();
                case "http://www.onvif.org/ver10/schema|PTZPresetTourStartingCondition":
                    return new PTZPresetTourStartingCondition();
                case "http://www.onvif.org/ver10/schema|PTZPresetTourStartingConditionExtension":
                    return new PTZPresetTourStartingConditionExtension();
                case "http://www.onvif.org/ver10/schema|PTZPresetTourStartingConditionOptions":
                    return new PTZPresetTourStartingConditionOptions();
                case "http://www.onvif.org/ver10/schema|PTZPresetTourStartingConditionOptionsExtension":
                    return new PTZPresetTourStartingConditionOptionsExtension();
                case "http://www.onvif.org/ver10/schema|PTZPresetTourStatus":
                    return new PTZPresetTourStatus();
                case "http://www.onvif.org/ver10/schema|PTZPresetTourStatusExtension":
                    return new PTZPresetTourStatusExtension();
                case "http://www.onvif.org/ver10/schema|PTZPresetTourSupported":
                    return new PTZPresetTourSupported();
                case "http://www.onvif.org/ver10/schema|PTZPresetTourSupportedExtension":
                    return new PTZPresetTourSupportedExtension();
                case "http://www.onvif.org/ver10/schema|PTZPresetTourTypeExtension":
                    return new PTZPresetTourTypeExtension();
                case "http://www.onvif.org/ver10/schema|PTZSpaces":
                    return new PTZSpaces();
                case "http://www.onvif.org/ver10/schema|PTZSpacesExtension":
                    return new PTZSpacesExtension();
                case "http://www.onvif.org/ver10/schema|PTZSpeed":
                    return new PTZSpeed();
                case "http://www.onvif.org/ver10/schema|PTZStatus":
                    return new PTZStatus();
                case "http://www.onvif.org/ver10/schema|PTZStatusFilterOptions":
                    return new PTZStatusFilterOptions();
                case "http://www.onvif.org/ver10/schema|PTZStatusFilterOptionsExtension":
                    return new PTZStatusFilterOptionsExtension();
                case "http://www.onvif.org/ver10/schema|PTZVector":
                    return new PTZVector();
                case "http://www.onvif.org/ver10/schema|PanTiltLimits":
                    return new PanTiltLimits();
                case "http://www.onvif.org/ver10/schema|PaneConfiguration":
                    return new PaneConfiguration();
                case "http://www.onvif.org/ver10/schema|PaneLayout":
                    return new PaneLayout();
                case "http://www.onvif.org/ver10/schema|PaneLayoutOptions":
                    return new PaneLayoutOptions();
                case "http://www.onvif.org/ver10/schema|PaneOptionExtension":
                    return new PaneOptionExtension();
                case "http://www.onvif.org/ver10/schema|Polygon":
                    return new Polygon();
                case "http://www.onvif.org/ver10/schema|PrefixedIPv4Address":
                    return new PrefixedIPv4Address();
                case "http://www.onvif.org/ver10/schema|PrefixedIPv6Address":
                    return new PrefixedIPv6Address();
                case "http://www.onvif.org/ver10/schema|PresetTour":
                    return new PresetTour();
                case "http://www.onvif.org/ver10/schema|Profile":
                    return new Profile();
                case "http://www.onvif.org/ver10/schema|ProfileCapabilities":
                    return new ProfileCapabilities();
                case "http://www.onvif.org/ver10/schema|ProfileExtension":
                    return new ProfileExtension();
                case "http://www.onvif.org/ver10/schema|ProfileExtension2":
                    return new ProfileExtension2();
                case "http://www.onvif.org/ver10/schema|RealTimeStreamingCapabilities":
                    return new RealTimeStreamingCapabilities();
                case "http://www.onvif.org/ver10/schema|RealTimeStreamingCapabilitiesExtension":
                    return new RealTimeStreamingCapabilitiesExtension();
                case "http://www.onvif.org/ver10/schema|Receiver":
                    return new Receiver();
                case "http://www.onvif.org/ver10/schema|ReceiverCapabilities":
                    return new ReceiverCapabilities();
                case "http://www.onvif.org/ver10/schema|ReceiverConfiguration":
                    return new ReceiverConfiguration();
                case "http://www.onvif.org/ver10/schema|ReceiverStateInformation":
                    return new ReceiverStateInformation();
                case "http://www.onvif.org/ver10/schema|RecordingCapabilities":
                    return new RecordingCapabilities();
                case "http://www.onvif.org/ver10/schema|RecordingConfiguration":
                    return new RecordingConfiguration();
                case "http://www.onvif.org/ver10/schema|RecordingEncryption":
                    return new RecordingEncryption();
                case "http://www.onvif.org/ver10/schema|RecordingInformation":
                    return new RecordingInformation();
                case "http://www.onvif.org/ver10/schema|RecordingJobConfiguration":
                    return new RecordingJobConfiguration();
                case "http://www.onvif.org/ver10/schema|RecordingJobConfigurationExtension":
                    return new RecordingJobConfigurationExtension();
                case "http://www.onvif.org/ver10/schema|RecordingJobEventFilter":
                    return new RecordingJobEventFilter();
                case "http://www.onvif.org/ver10/schema|RecordingJobEventFilterExtension":
                    return new RecordingJobEventFilterExtension();
                case "http://www.onvif.org/ver10/schema|RecordingJobSource":
                    return new RecordingJobSource();
                case "http://www.onvif.org/ver10/schema|RecordingJobSourceExtension":
                    return new RecordingJobSourceExtension();
                case "http://www.onvif.org/ver10/schema|RecordingJobStateInformation":
                    return new RecordingJobStateInformation();
                case "http://www.onvif.org/ver10/schema|RecordingJobStateInformationExtension":
                    return new RecordingJobStateInformationExtension();
                case "http://www.onvif.org/ver10/schema|RecordingJobStateSource":
                    return new RecordingJobStateSource();
                case "http://www.onvif.org/ver10/schema|RecordingJobStateTrack":
                    return new RecordingJobStateTrack();
                case "http://www.onvif.org/ver10/schema|RecordingJobStateTracks":
                    return new RecordingJobStateTracks();
                case "http://www.onvif.org/ver10/schema|RecordingJobTrack":
                    return new RecordingJobTrack();
                case "http://www.onvif.org/ver10/schema|RecordingSourceInformation":
                    return new RecordingSourceInformation();
                case "http://www.onvif.org/ver10/schema|RecordingSummary":
                    return new RecordingSummary();
                case "http://www.onvif.org/ver10/schema|RecordingTargetConfiguration":
                    return new RecordingTargetConfiguration();
                case "http://www.onvif.org/ver10/schema|Rectangle":
                    return new Rectangle();
                case "http://www.onvif.org/ver10/schema|RelativeFocus":
                    return new RelativeFocus();
                case "http://www.onvif.org/ver10/schema|RelativeFocusOptions20":
                    return new RelativeFocusOptions20();
                case "http://www.onvif.org/ver10/schema|RelayOutput":
                    return new RelayOutput();
                case "http://www.onvif.org/ver10/schema|RelayOutputSettings":
                    return new RelayOutputSettings();
                case "http://www.onvif.org/ver10/schema|RemoteUser":
                    return new RemoteUser();
                case "http://www.onvif.org/ver10/schema|Rename":
                    return new Rename();
                case "http://www.onvif.org/ver10/schema|ReplayCapabilities":
                    return new ReplayCapabilities();
                case "http://www.onvif.org/ver10/schema|ReplayConfiguration":
                    return new ReplayConfiguration();
                case "http://www.onvif.org/ver10/schema|Reverse":
                    return new Reverse();
                case "http://www.onvif.org/ver10/schema|ReverseOptions":
                    return new ReverseOptions();
                case "http://www.onvif.org/ver10/schema|ReverseOptionsExtension":
                    return new ReverseOptionsExtension();
                case "http://www.onvif.org/ver10/schema|Rotate":
                    return new Rotate();
                case "http://www.onvif.org/ver10/schema|RotateExtension":
                    return new RotateExtension();
                case "http://www.onvif.org/ver10/schema|RotateOptions":
                    return new RotateOptions();
                case "http://www.onvif.org/ver10/schema|RotateOptionsExtension":
                    return new RotateOptionsExtension();
                case "http://www.onvif.org/ver10/schema|RuleEngineConfiguration":
                    return new RuleEngineConfiguration();
                case "http://www.onvif.org/ver10/schema|RuleEngineConfigurationExtension":
                    return new RuleEngineConfigurationExtension();
                case "http://www.onvif.org/ver10/schema|SceneOrientation":
                    return new SceneOrientation();
                // The schema type Scope is created as OnvifScope.
                case "http://www.onvif.org/ver10/schema|Scope":
                    return new OnvifScope();
                case "http://www.onvif.org/ver10/schema|SearchCapabilities":
                    return new SearchCapabilities();
                case "http://www.onvif.org/ver10/schema|SearchScope":
                    return new SearchScope();
                case "http://www.onvif.org/ver10/schema|SearchScopeExtension":
                    return new SearchScopeExtension();
                case "http://www.onvif.org/ver10/schema|SecurityCapabilities":
                    return new SecurityCapabilities();
                case "http://www.onvif.org/ver10/schema|SecurityCapabilitiesExtension":
                    return new SecurityCapabilitiesExtension();
                case "http://www.onvif.org/ver10/schema|SecurityCapabilitiesExtension2":
                    return new SecurityCapabilitiesExtension2();
                case "http://www.onvif.org/ver10/schema|ShapeDescriptor":
                    return new ShapeDescriptor();
                case "http://www.onvif.org/ver10/schema|ShapeDescriptorExtension":
                    return new ShapeDescriptorExtension();
                case "http://www.onvif.org/ver10/schema|SourceReference":
                    return new SourceReference();
                case "http://www.onvif.org/ver10/schema|Space1DDescription":
                    return new Space1DDescription();
                case "http://www.onvif.org/ver10/schema|Space2DDescription":
                    return new Space2DDescription();
                case "http://www.onvif.org/ver10/schema|Split":
                    return new Split();
                case "http://www.onvif.org/ver10/schema|StorageReferencePath":
                    return new StorageReferencePath();
                case "http://www.onvif.org/ver10/schema|StreamSetup":
                    return new StreamSetup();
                case "http://www.onvif.org/ver10/schema|SupportInformation":
                    return new SupportInformation();
                case "http://www.onvif.org/ver10/schema|SupportedAnalyticsModules":
                    return new SupportedAnalyticsModules();
                case "http://www.onvif.org/ver10/schema|SupportedAnalyticsModulesExtension":
                    return new SupportedAnalyticsModulesExtension();
                case "http://www.onvif.org/ver10/schema|SupportedRules":
                    return new SupportedRules();
                case "http://www.onvif.org/ver10/schema|SupportedRulesExtension":
                    return new SupportedRulesExtension();
                case "http://www.onvif.org/ver10/schema|SystemCapabilities":
                    return new SystemCapabilities();
                case "http://www.onvif.org/ver10/schema|SystemCapabilitiesExtension":
                    return new SystemCapabilitiesExtension();
                case "http://www.onvif.org/ver10/schema|SystemCapabilitiesExtension2":
                    return new SystemCapabilitiesExtension2();
                case "http://www.onvif.org/ver10/schema|SystemDateTime":
                    return new SystemDateTime();
                case "http://www.onvif.org/ver10/schema|SystemDateTimeExtension":
                    return new SystemDateTimeExtension();
                case "http://www.onvif.org/ver10/schema|SystemLog":
                    return new SystemLog();
                case "http://www.onvif.org/ver10/schema|SystemLogUri":
                    return new SystemLogUri();
                case "http://www.onvif.org/ver10/schema|TLSConfiguration":
                    return new TLSConfiguration();
                case "http://www.onvif.org/ver10/schema|Time":
                    return new Time();
                // The schema type TimeZone is created as OnvifTimeZone.
                case "http://www.onvif.org/ver10/schema|TimeZone":
                    return new OnvifTimeZone();
                case "http://www.onvif.org/ver10/schema|ToneCompensation":
                    return new ToneCompensation();
                case "http://www.onvif.org/ver10/schema|ToneCompensationExtension":
                    return new ToneCompensationExtension();
                case "http://www.onvif.org/ver10/schema|ToneCompensationOptions":
                    return new ToneCompensationOptions();
                case "http://www.onvif.org/ver10/schema|TrackAttributes":
                    return new TrackAttributes();
                case "http://www.onvif.org/ver10/schema|TrackAttributesExtension":
                    return new TrackAttributesExtension();
                case "http://www.onvif.org/ver10/schema|TrackConfiguration":
                    return new TrackConfiguration();
                case "http://www.onvif.org/ver10/schema|TrackInformation":
                    return new TrackInformation();
                case "http://www.onvif.org/ver10/schema|Transformation":
                    return new Transformation();
                case "http://www.onvif.org/ver10/schema|TransformationExtension":
                    return new TransformationExtension();
                case "http://www.onvif.org/ver10/schema|Transport":
                    return new Transport();
                case "http://www.onvif.org/ver10/schema|User":
                    return new User();
                case "http://www.onvif.org/ver10/schema|UserExtension":
                    return new UserExtension();
                case "http://www.onvif.org/ver10/schema|UserRole":
                    return new UserRole();
                case "http://www.onvif.org/ver10/schema|Vector":
                    return new Vector();
                case "http://www.onvif.org/ver10/schema|Vector1D":
                    return new Vector1D();
                case "http://www.onvif.org/ver10/schema|Vector2D":
                    return new Vector2D();
                case "http://www.onvif.org/ver10/schema|VideoAnalyticsConfiguration":
                    return new VideoAnalyticsConfiguration();
                case "http://www.onvif.org/ver10/schema|VideoAttributes":
                    return new VideoAttributes();
                case "http://www.onvif.org/ver10/schema|VideoDecoderConfigurationOptions":
                    return new VideoDecoderConfigurationOptions();
                case "http://www.onvif.org/ver10/schema|VideoDecoderConfigurationOptionsExtension":
                    return new VideoDecoderConfigurationOptionsExtension();
                case "http://www.onvif.org/ver10/schema|VideoEncoder2Configuration":
                    return new VideoEncoder2Configuration();
                case "http://www.onvif.org/ver10/schema|VideoEncoder2ConfigurationOptions":
                    return new VideoEncoder2ConfigurationOptions();
                case "http://www.onvif.org/ver10/schema|VideoEncoderConfiguration":
                    return new VideoEncoderConfiguration();
                case "http://www.onvif.org/ver10/schema|VideoEncoderConfigurationOptions":
                    return new VideoEncoderConfigurationOptions();
                case "http://www.onvif.org/ver10/schema|VideoEncoderOptionsExtension":
                    return new VideoEncoderOptionsExtension();
                case "http://www.onvif.org/ver10/schema|VideoEncoderOptionsExtension2":
                    return new VideoEncoderOptionsExtension2();
                case "http://www.onvif.org/ver10/schema|VideoOutput":
                    return new VideoOutput();
                case "http://www.onvif.org/ver10/schema|VideoOutputConfiguration":
                    return new VideoOutputConfiguration();
                case "http://www.onvif.org/ver10/schema|VideoOutputConfigurationOptions":
                    return new VideoOutputConfigurationOptions();
                case "http://www.onvif.org/ver10/schema|VideoOutputExtension":
                    return new VideoOutputExtension();
                case "http://www.onvif.org/ver10/schema|VideoRateControl":
                    return new VideoRateControl();
                case "http://www.onvif.org/ver10/schema|VideoRateControl2":
                    return new VideoRateControl2();
                case "http://www.onvif.org/ver10/schema|VideoResolution":
                    return new VideoResolution();
                case "http://www.onvif.org/ver10/schema|VideoResolution2":
                    return new VideoResolution2();
                case "http://www.onvif.org/ver10/schema|VideoSource":
                    return new VideoSource();
                case "http://www.onvif.org/ver10/schema|VideoSourceConfiguration":
                    return new VideoSourceConfiguration();
                case "http://www.onvif.org/ver10/schema|VideoSourceConfigurationExtension":
                    return new VideoSourceConfigurationExtension();
                case "http://www.onvif.org/ver10/schema|VideoSourceConfigurationExtension2":
                    return new VideoSourceConfigurationExtension2();
                case "http://www.onvif.org/ver10/schema|VideoSourceConfigurationOptions":
                    return new VideoSourceConfigurationOptions();
                case "http://www.onvif.org/ver10/schema|VideoSourceConfigurationOptionsExtension":
                    return new VideoSourceConfigurationOptionsExtension();
                case "http://www.onvif.org/ver10/schema|VideoSourceConfigurationOptionsExtension2":
                    return new VideoSourceConfigurationOptionsExtension2();
                case "http://www.onvif.org/ver10/schema|VideoSourceExtension":
                    return new VideoSourceExtension();
                case "http://www.onvif.org/ver10/schema|VideoSourceExtension2":
                    return new VideoSourceExtension2();
                case "http://www.onvif.org/ver10/schema|WhiteBalance":
                    return new WhiteBalance();
                case "http://www.onvif.org/ver10/schema|WhiteBalance20":
                    return new WhiteBalance20();
                case "http://www.onvif.org/ver10/schema|WhiteBalance20Extension":
                    return new WhiteBalance20Extension();
                case "http://www.onvif.org/ver10/schema|WhiteBalanceOptions20":
                    return new WhiteBalanceOptions20();
                // Returns the any-element holder shown earlier. Its array is null until children
                // are read into it.
                case "http://www.onvif.org/ver10/schema|WhiteBalanceOptions20Extension":
                    return new WhiteBalanceOptions20Extension();
                // These three keys match the XmlTypeNamespace and XmlTypeName pairs reported by
                // WideDynamicRange, WideDynamicRange20 and WideDynamicRangeOptions20. The
                // WideDynamicMode enum has no key here because it is not an XmlContract.
                case "http://www.onvif.org/ver10/schema|WideDynamicRange":
                    return new WideDynamicRange();
                case "http://www.onvif.org/ver10/schema|WideDynamicRange20":
                    return new WideDynamicRange20();
                case "http://www.onvif.org/ver10/schema|WideDynamicRangeOptions20":
                    return new WideDynamicRangeOptions20();
                case "http://www.onvif.org/ver10/schema|ZoomLimits":
                    return new ZoomLimits();
                // The only entry for the xop namespace. Include is looked up under it, not under
                // the ONVIF schema namespace.
                case "http://www.w3.org/2004/08/xop/include|Include":
                    return new Include();
                // WS-Addressing types. They are keyed by the addressing namespace, so the same
                // names under another namespace return null.
                case "http://www.w3.org/2005/08/addressing|AttributedURIType":
                    return new AttributedURIType();
                case "http://www.w3.org/2005/08/addressing|EndpointReferenceType":
                    return new EndpointReferenceType();
                case "http://www.w3.org/2005/08/addressing|MetadataType":
                    return new MetadataType();
                case "http://www.w3.org/2005/08/addressing|ReferenceParametersType":
                    return new ReferenceParametersType();
                // Any pair with no case, including a different casing or an empty namespace,
                // returns null, and callers must check for it before use.
                default:
                    return null;
            }
        }
    }
}
