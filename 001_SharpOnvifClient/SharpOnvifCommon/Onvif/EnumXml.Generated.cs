/*
 * Gives each shared schema enum a typed pair of conversions: a ToXml overload that turns a value
 * into its XML text, and a Parse method that turns text back into a value. Every pair forwards to
 * the generic Text and Parse helpers in the other part of this partial class, so all enums follow
 * one rule: the XmlEnum name where present, otherwise the member name. Parse methods carry the
 * enum name because C# cannot overload on return type alone, while the compiler picks each ToXml
 * overload from the argument type.
 */
namespace SharpOnvifCommon.Onvif
{
    public static partial class EnumXml
    {
        /// <summary>
        /// Like every ToXml here, a value that is not a single named member, such as a cast integer
        /// with no matching field, throws ArgumentOutOfRangeException instead of producing a
        /// number.
        /// </summary>
        public static string ToXml(AudioEncoding value) => Text(value);

        /// <summary>
        /// Like every Parse method here, matching is exact and case-sensitive after outer
        /// whitespace is trimmed; null or unmatched text throws FormatException.
        /// </summary>
        public static AudioEncoding ParseAudioEncoding(string value) => Parse<AudioEncoding>(value);

        /// <summary>
        /// For any member whose text has no leading or trailing whitespace, passing ToXml's output
        /// to the matching Parse method gives back a member with the same text.
        /// </summary>
        public static string ToXml(AutoFocusMode value) => Text(value);

        public static AutoFocusMode ParseAutoFocusMode(string value) => Parse<AutoFocusMode>(value);

        public static string ToXml(BacklightCompensationMode value) => Text(value);

        public static BacklightCompensationMode ParseBacklightCompensationMode(string value) => Parse<BacklightCompensationMode>(value);

        /// <summary>
        /// Text and Parse resolve names by reflection on each call, with no cache, for this pair
        /// and every other one.
        /// </summary>
        public static string ToXml(CapabilityCategory value) => Text(value);

        public static CapabilityCategory ParseCapabilityCategory(string value) => Parse<CapabilityCategory>(value);

        public static string ToXml(ClassType value) => Text(value);

        /// <summary>
        /// Parse scans only public static fields, so the enum's instance field that holds the
        /// underlying value is never matched as a name.
        /// </summary>
        public static ClassType ParseClassType(string value) => Parse<ClassType>(value);

        public static string ToXml(DigitalIdleState value) => Text(value);

        public static DigitalIdleState ParseDigitalIdleState(string value) => Parse<DigitalIdleState>(value);

        public static string ToXml(DiscoveryMode value) => Text(value);

        public static DiscoveryMode ParseDiscoveryMode(string value) => Parse<DiscoveryMode>(value);

        public static string ToXml(Dot11AuthAndMangementSuite value) => Text(value);

        public static Dot11AuthAndMangementSuite ParseDot11AuthAndMangementSuite(string value) => Parse<Dot11AuthAndMangementSuite>(value);

        public static string ToXml(Dot11Cipher value) => Text(value);

        public static Dot11Cipher ParseDot11Cipher(string value) => Parse<Dot11Cipher>(value);

        public static string ToXml(Dot11SecurityMode value) => Text(value);

        public static Dot11SecurityMode ParseDot11SecurityMode(string value) => Parse<Dot11SecurityMode>(value);

        public static string ToXml(Dot11SignalStrength value) => Text(value);

        public static Dot11SignalStrength ParseDot11SignalStrength(string value) => Parse<Dot11SignalStrength>(value);

        public static string ToXml(Dot11StationMode value) => Text(value);

        public static Dot11StationMode ParseDot11StationMode(string value) => Parse<Dot11StationMode>(value);

        public static string ToXml(Duplex value) => Text(value);

        public static Duplex ParseDuplex(string value) => Parse<Duplex>(value);

        public static string ToXml(DynamicDNSType value) => Text(value);

        public static DynamicDNSType ParseDynamicDNSType(string value) => Parse<DynamicDNSType>(value);

        /// <summary>
        /// EFlipOptions writes each Mode item through this overload; EFlipMode.ON has no XmlEnum
        /// attribute in its declaration, so it becomes the text ON.
        /// </summary>
        public static string ToXml(EFlipMode value) => Text(value);

        /// <summary>
        /// EFlipOptions parses each Mode element here: " ON " trims to ON and matches, while "On"
        /// or "" throws FormatException.
        /// </summary>
        public static EFlipMode ParseEFlipMode(string value) => Parse<EFlipMode>(value);

        public static string ToXml(ExposureMode value) => Text(value);

        public static ExposureMode ParseExposureMode(string value) => Parse<ExposureMode>(value);

        public static string ToXml(ExposurePriority value) => Text(value);

        public static ExposurePriority ParseExposurePriority(string value) => Parse<ExposurePriority>(value);

        public static string ToXml(FactoryDefaultType value) => Text(value);

        public static FactoryDefaultType ParseFactoryDefaultType(string value) => Parse<FactoryDefaultType>(value);

        /// <summary>
        /// Values combined from several members format as comma-separated names or as a number, and
        /// no single field has such a name, so ToXml rejects them.
        /// </summary>
        public static string ToXml(H264Profile value) => Text(value);

        public static H264Profile ParseH264Profile(string value) => Parse<H264Profile>(value);

        public static string ToXml(IPAddressFilterType value) => Text(value);

        public static IPAddressFilterType ParseIPAddressFilterType(string value) => Parse<IPAddressFilterType>(value);

        public static string ToXml(IPType value) => Text(value);

        public static IPType ParseIPType(string value) => Parse<IPType>(value);

        public static string ToXml(IPv6DHCPConfiguration value) => Text(value);

        public static IPv6DHCPConfiguration ParseIPv6DHCPConfiguration(string value) => Parse<IPv6DHCPConfiguration>(value);

        public static string ToXml(ImageStabilizationMode value) => Text(value);

        public static ImageStabilizationMode ParseImageStabilizationMode(string value) => Parse<ImageStabilizationMode>(value);

        public static string ToXml(IrCutFilterMode value) => Text(value);

        public static IrCutFilterMode ParseIrCutFilterMode(string value) => Parse<IrCutFilterMode>(value);

        public static string ToXml(MoveStatus value) => Text(value);

        public static MoveStatus ParseMoveStatus(string value) => Parse<MoveStatus>(value);

        public static string ToXml(Mpeg4Profile value) => Text(value);

        public static Mpeg4Profile ParseMpeg4Profile(string value) => Parse<Mpeg4Profile>(value);

        public static string ToXml(NetworkHostType value) => Text(value);

        /// <summary>
        /// Numeric text such as "1" is not accepted by Parse, because only names are compared,
        /// never underlying values.
        /// </summary>
        public static NetworkHostType ParseNetworkHostType(string value) => Parse<NetworkHostType>(value);

        public static string ToXml(NetworkProtocolType value) => Text(value);

        public static NetworkProtocolType ParseNetworkProtocolType(string value) => Parse<NetworkProtocolType>(value);

        public static string ToXml(OSDType value) => Text(value);

        public static OSDType ParseOSDType(string value) => Parse<OSDType>(value);

        /// <summary>
        /// ToXml on default(T) throws when the enum has no member equal to zero, because ToString
        /// then yields "0" and no field has that name.
        /// </summary>
        public static string ToXml(PTZPresetTourDirection value) => Text(value);

        public static PTZPresetTourDirection ParsePTZPresetTourDirection(string value) => Parse<PTZPresetTourDirection>(value);

        public static string ToXml(PTZPresetTourOperation value) => Text(value);

        public static PTZPresetTourOperation ParsePTZPresetTourOperation(string value) => Parse<PTZPresetTourOperation>(value);

        public static string ToXml(PTZPresetTourState value) => Text(value);

        public static PTZPresetTourState ParsePTZPresetTourState(string value) => Parse<PTZPresetTourState>(value);

        public static string ToXml(ReceiverMode value) => Text(value);

        public static ReceiverMode ParseReceiverMode(string value) => Parse<ReceiverMode>(value);

        public static string ToXml(ReceiverState value) => Text(value);

        public static ReceiverState ParseReceiverState(string value) => Parse<ReceiverState>(value);

        public static string ToXml(RecordingStatus value) => Text(value);

        public static RecordingStatus ParseRecordingStatus(string value) => Parse<RecordingStatus>(value);

        /// <summary>
        /// Exceptions from Text and Parse reach callers unwrapped; none of these forwarding methods
        /// catches them.
        /// </summary>
        public static string ToXml(RelayIdleState value) => Text(value);

        public static RelayIdleState ParseRelayIdleState(string value) => Parse<RelayIdleState>(value);

        public static string ToXml(RelayLogicalState value) => Text(value);

        public static RelayLogicalState ParseRelayLogicalState(string value) => Parse<RelayLogicalState>(value);

        public static string ToXml(RelayMode value) => Text(value);

        public static RelayMode ParseRelayMode(string value) => Parse<RelayMode>(value);

        public static string ToXml(ReverseMode value) => Text(value);

        public static ReverseMode ParseReverseMode(string value) => Parse<ReverseMode>(value);

        public static string ToXml(RotateMode value) => Text(value);

        public static RotateMode ParseRotateMode(string value) => Parse<RotateMode>(value);

        public static string ToXml(SceneOrientationMode value) => Text(value);

        public static SceneOrientationMode ParseSceneOrientationMode(string value) => Parse<SceneOrientationMode>(value);

        /// <summary>
        /// If two members of an enum share the same text, Parse returns whichever comes first in
        /// the reflected field list; ToXml is not affected.
        /// </summary>
        public static string ToXml(ScopeDefinition value) => Text(value);

        public static ScopeDefinition ParseScopeDefinition(string value) => Parse<ScopeDefinition>(value);

        public static string ToXml(SearchState value) => Text(value);

        public static SearchState ParseSearchState(string value) => Parse<SearchState>(value);

        public static string ToXml(SetDateTimeType value) => Text(value);

        public static SetDateTimeType ParseSetDateTimeType(string value) => Parse<SetDateTimeType>(value);

        public static string ToXml(StreamType value) => Text(value);

        public static StreamType ParseStreamType(string value) => Parse<StreamType>(value);

        public static string ToXml(SystemLogType value) => Text(value);

        public static SystemLogType ParseSystemLogType(string value) => Parse<SystemLogType>(value);

        public static string ToXml(TrackType value) => Text(value);

        public static TrackType ParseTrackType(string value) => Parse<TrackType>(value);

        public static string ToXml(TransportProtocol value) => Text(value);

        public static TransportProtocol ParseTransportProtocol(string value) => Parse<TransportProtocol>(value);

        public static string ToXml(UserLevel value) => Text(value);

        public static UserLevel ParseUserLevel(string value) => Parse<UserLevel>(value);

        /// <summary>
        /// Neither direction touches XML itself: callers such as EFlipOptions pass the text to
        /// WriteElementString or take it from ReadElementText.
        /// </summary>
        public static string ToXml(VideoEncoding value) => Text(value);

        public static VideoEncoding ParseVideoEncoding(string value) => Parse<VideoEncoding>(value);

        public static string ToXml(WhiteBalanceMode value) => Text(value);

        public static WhiteBalanceMode ParseWhiteBalanceMode(string value) => Parse<WhiteBalanceMode>(value);

        public static string ToXml(WideDynamicMode value) => Text(value);

        /// <summary>
        /// Adding an enum takes one ToXml overload and one Parse method that forward to Text and
        /// Parse; the struct, Enum constraint on those helpers rejects non-enum types at compile
        /// time.
        /// </summary>
        public static WideDynamicMode ParseWideDynamicMode(string value) => Parse<WideDynamicMode>(value);
    }
}
