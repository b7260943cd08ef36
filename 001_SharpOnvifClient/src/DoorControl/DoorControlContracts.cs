/*
 * Hand-written XML reading and writing for ONVIF door control messages, without reflection-driven
 * serialization. EnumXml converts the door-state enums to and from their element text. Each
 * message class derives from XmlContract and overrides its hooks: WriteXmlContent emits child
 * elements in a fixed order, and ReadXmlElement claims a child only when both local name and
 * namespace match, returning false otherwise. The extension types and Door keep unrecognized
 * attributes (and, for AccessDoorExtension, elements) so they survive a read and write round trip,
 * and they trim those arrays in EndXmlRead. Door layers its own fields over DoorInfoBase by
 * calling the base hooks.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DoorControl;

/// <summary>
/// Each ToXml/Parse pair must list the same names. Parsing is lenient: any unrecognized text falls
/// to the `_` arm and returns a fallback member, so ParseDoorMode("Open") yields DoorMode.Unknown
/// rather than throwing. ToXml returns null for a value outside the named members, such as
/// (DoorMode)99.
/// </summary>
internal static class EnumXml
{
    public static string ToXml(DoorAlarmState value) => value switch { DoorAlarmState.Normal => "Normal", DoorAlarmState.DoorForcedOpen => "DoorForcedOpen", DoorAlarmState.DoorOpenTooLong => "DoorOpenTooLong", _ => null };
    /// <summary>
    /// DoorAlarmState has no Unknown member here, so unrecognized alarm text reads back as Normal
    /// and cannot be told apart from a real Normal.
    /// </summary>
    public static DoorAlarmState ParseDoorAlarmState(string text) => text switch { "Normal" => DoorAlarmState.Normal, "DoorForcedOpen" => DoorAlarmState.DoorForcedOpen, "DoorOpenTooLong" => DoorAlarmState.DoorOpenTooLong, _ => DoorAlarmState.Normal };
    public static string ToXml(DoorFaultState value) => value switch { DoorFaultState.Unknown => "Unknown", DoorFaultState.NotInFault => "NotInFault", DoorFaultState.FaultDetected => "FaultDetected", _ => null };
    public static DoorFaultState ParseDoorFaultState(string text) => text switch { "Unknown" => DoorFaultState.Unknown, "NotInFault" => DoorFaultState.NotInFault, "FaultDetected" => DoorFaultState.FaultDetected, _ => DoorFaultState.Unknown };
    public static string ToXml(DoorMode value) => value switch { DoorMode.Unknown => "Unknown", DoorMode.Locked => "Locked", DoorMode.Unlocked => "Unlocked", DoorMode.Accessed => "Accessed", DoorMode.Blocked => "Blocked", DoorMode.LockedDown => "LockedDown", DoorMode.LockedOpen => "LockedOpen", DoorMode.DoubleLocked => "DoubleLocked", _ => null };
    public static DoorMode ParseDoorMode(string text) => text switch { "Unknown" => DoorMode.Unknown, "Locked" => DoorMode.Locked, "Unlocked" => DoorMode.Unlocked, "Accessed" => DoorMode.Accessed, "Blocked" => DoorMode.Blocked, "LockedDown" => DoorMode.LockedDown, "LockedOpen" => DoorMode.LockedOpen, "DoubleLocked" => DoorMode.DoubleLocked, _ => DoorMode.Unknown };
    public static string ToXml(DoorPhysicalState value) => value switch { DoorPhysicalState.Unknown => "Unknown", DoorPhysicalState.Open => "Open", DoorPhysicalState.Closed => "Closed", DoorPhysicalState.Fault => "Fault", _ => null };
    public static DoorPhysicalState ParseDoorPhysicalState(string text) => text switch { "Unknown" => DoorPhysicalState.Unknown, "Open" => DoorPhysicalState.Open, "Closed" => DoorPhysicalState.Closed, "Fault" => DoorPhysicalState.Fault, _ => DoorPhysicalState.Unknown };
    public static string ToXml(DoorTamperState value) => value switch { DoorTamperState.Unknown => "Unknown", DoorTamperState.NotInTamper => "NotInTamper", DoorTamperState.TamperDetected => "TamperDetected", _ => null };
    public static DoorTamperState ParseDoorTamperState(string text) => text switch { "Unknown" => DoorTamperState.Unknown, "NotInTamper" => DoorTamperState.NotInTamper, "TamperDetected" => DoorTamperState.TamperDetected, _ => DoorTamperState.Unknown };
    public static string ToXml(LockPhysicalState value) => value switch { LockPhysicalState.Unknown => "Unknown", LockPhysicalState.Locked => "Locked", LockPhysicalState.Unlocked => "Unlocked", LockPhysicalState.Fault => "Fault", _ => null };
    public static LockPhysicalState ParseLockPhysicalState(string text) => text switch { "Unknown" => LockPhysicalState.Unknown, "Locked" => LockPhysicalState.Locked, "Unlocked" => LockPhysicalState.Unlocked, "Fault" => LockPhysicalState.Fault, _ => LockPhysicalState.Unknown };
}

[XmlType(Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
public class AccessDoorExtension : XmlContract
{
    /// <summary>
    /// Holds every child element of the extension as raw XmlElement nodes, since ReadXmlElement
    /// claims them all.
    /// </summary>
    private XmlElement[] anyField;

    /// <summary>
    /// Holds every attribute on the extension element, captured as raw XmlAttribute nodes.
    /// </summary>
    private XmlAttribute[] anyAttrField;

    [XmlAnyElement(Order = 0)]
    public XmlElement[] Any
    {
        get => anyField;
        set => anyField = value;
    }

    [XmlAnyAttribute]
    public XmlAttribute[] AnyAttr
    {
        get => anyAttrField;
        set => anyAttrField = value;
    }

    protected override string XmlTypeName => "AccessDoorExtension";

    protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/doorcontrol/wsdl";

    protected override void WriteXmlAttributes(IXmlWriter writer)
    {
        writer.WriteAnyAttributes(anyAttrField);
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteAny(anyField);
    }

    /// <summary>
    /// Returns true for every attribute, so none is ever reported as unhandled. Each one is added
    /// to anyAttrField through reader.Append.
    /// </summary>
    protected override bool ReadXmlAttribute(IXmlReader reader)
    {
        reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
        return true;
    }

    /// <summary>
    /// Claims every child element unconditionally, because the extension has no fixed content of
    /// its own.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        reader.Append(ref anyField, reader.ReadAnyElement());
        return true;
    }

    /// <summary>
    /// Runs after all attributes and elements have been read. It applies Trim to the same ref
    /// fields that Append filled during the read.
    /// </summary>
    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref anyField);
        reader.Trim(ref anyAttrField);
    }
}

[XmlRoot("AccessDoor", Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
public class AccessDoorRequest : XmlContract
{
    private string tokenField;

    private bool useExtendedTimeField;

    /// <summary>
    /// Tracks whether UseExtendedTime is present. A bool field alone cannot distinguish "absent"
    /// from an explicit false.
    /// </summary>
    private bool useExtendedTimeFieldSpecified;

    private string accessTimeField;

    private string openTooLongTimeField;

    private string preAlarmTimeField;

    private AccessDoorExtension extensionField;

    [XmlElement(Order = 0)]
    public string Token
    {
        get => tokenField;
        set => tokenField = value;
    }

    [XmlElement(Order = 1)]
    public bool UseExtendedTime
    {
        get => useExtendedTimeField;
        set => useExtendedTimeField = value;
    }

    /// <summary>
    /// Excluded from XML because it is a presence flag, not an element. WriteXmlContent consults it
    /// before emitting UseExtendedTime.
    /// </summary>
    [XmlIgnore]
    public bool UseExtendedTimeSpecified
    {
        get => useExtendedTimeFieldSpecified;
        set => useExtendedTimeFieldSpecified = value;
    }

    /// <summary>
    /// The three durations stay as strings. They are written and read verbatim, with no parsing or
    /// validation into a time type.
    /// </summary>
    [XmlElement(Order = 2, DataType = "duration")]
    public string AccessTime
    {
        get => accessTimeField;
        set => accessTimeField = value;
    }

    [XmlElement(Order = 3, DataType = "duration")]
    public string OpenTooLongTime
    {
        get => openTooLongTimeField;
        set => openTooLongTimeField = value;
    }

    [XmlElement(Order = 4, DataType = "duration")]
    public string PreAlarmTime
    {
        get => preAlarmTimeField;
        set => preAlarmTimeField = value;
    }

    [XmlElement(Order = 5)]
    public AccessDoorExtension Extension
    {
        get => extensionField;
        set => extensionField = value;
    }

    /// <summary>
    /// Leaves UseExtendedTimeSpecified false, so UseExtendedTime is omitted from output unless the
    /// flag is set.
    /// </summary>
    public AccessDoorRequest()
    {
    }

    /// <summary>
    /// This constructor always marks UseExtendedTime as specified. Passing useExtendedTime = false
    /// therefore still writes an explicit "false" element.
    /// </summary>
    public AccessDoorRequest(string token, bool useExtendedTime, string accessTime, string openTooLongTime, string preAlarmTime, AccessDoorExtension extension)
    {
        this.tokenField = token;
        this.useExtendedTimeField = useExtendedTime;
        this.useExtendedTimeFieldSpecified = true;
        this.accessTimeField = accessTime;
        this.openTooLongTimeField = openTooLongTime;
        this.preAlarmTimeField = preAlarmTime;
        this.extensionField = extension;
    }

    /// <summary>
    /// Writes elements in the order Token, UseExtendedTime, AccessTime, OpenTooLongTime,
    /// PreAlarmTime, Extension. This matches the Order values on the properties and must stay in
    /// step with them.
    /// </summary>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "Token", tokenField);
        // The boolean is written only when its Specified flag is set. Its text form comes from
        // writer.ToXml.
        if (useExtendedTimeFieldSpecified) writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "UseExtendedTime", writer.ToXml(useExtendedTimeField));
        writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "AccessTime", accessTimeField);
        writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "OpenTooLongTime", openTooLongTimeField);
        writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "PreAlarmTime", preAlarmTimeField);
        // Passes the element name and the AccessDoorExtension type name with its namespace, so the
        // writer knows which schema type the nested object represents.
        writer.WriteElement("http://www.onvif.org/ver10/doorcontrol/wsdl", "Extension", extensionField, "http://www.onvif.org/ver10/doorcontrol/wsdl", "AccessDoorExtension");
    }

    /// <summary>
    /// A matching local name in a different namespace hits `break` and reaches `return false`,
    /// leaving the element for the caller to handle like any unknown one.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case "Token":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/doorcontrol/wsdl") break;
                tokenField = reader.ReadElementText();
                return true;
            case "UseExtendedTime":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/doorcontrol/wsdl") break;
                useExtendedTimeField = reader.ToBoolean(reader.ReadElementText());
                // Setting the flag on read means a parsed request writes UseExtendedTime back out.
                // An omitted element leaves it false, so nothing is added on rewrite.
                useExtendedTimeFieldSpecified = true;
                return true;
            case "AccessTime":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/doorcontrol/wsdl") break;
                accessTimeField = reader.ReadElementText();
                return true;
            case "OpenTooLongTime":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/doorcontrol/wsdl") break;
                openTooLongTimeField = reader.ReadElementText();
                return true;
            case "PreAlarmTime":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/doorcontrol/wsdl") break;
                preAlarmTimeField = reader.ReadElementText();
                return true;
            case "Extension":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/doorcontrol/wsdl") break;
                // The factory lambda supplies a fresh AccessDoorExtension, which ReadElementObject
                // fills from the nested element.
                extensionField = reader.ReadElementObject(() => new AccessDoorExtension());
                return true;
        }

        return false;
    }
}

/// <summary>
/// Empty response body. All reading and writing falls to the XmlContract defaults.
/// </summary>
[XmlRoot("AccessDoorResponse", Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
public class AccessDoorResponse : XmlContract
{
}

/// <summary>
/// Request carrying only a door token. The same Token-only pattern repeats in CreateDoorResponse
/// and DeleteDoorRequest.
/// </summary>
[XmlRoot("BlockDoor", Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
public class BlockDoorRequest : XmlContract
{
    private string tokenField;

    [XmlElement(Order = 0)]
    public string Token
    {
        get => tokenField;
        set => tokenField = value;
    }

    public BlockDoorRequest()
    {
    }

    public BlockDoorRequest(string token)
    {
        this.tokenField = token;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "Token", tokenField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Both name and namespace must match. A Token element from another namespace is not
        // claimed.
        if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl")
        {
            tokenField = reader.ReadElementText();
            return true;
        }

        return false;
    }
}

/// <summary>
/// Empty response body, handled entirely by XmlContract defaults.
/// </summary>
[XmlRoot("BlockDoorResponse", Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
public class BlockDoorResponse : XmlContract
{
}

/// <summary>
/// Wraps a complete Door object as its single child element.
/// </summary>
[XmlRoot("CreateDoor", Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
public class CreateDoorRequest : XmlContract
{
    private Door doorField;

    [XmlElement(Order = 0)]
    public Door Door
    {
        get => doorField;
        set => doorField = value;
    }

    public CreateDoorRequest()
    {
    }

    public CreateDoorRequest(Door door)
    {
        this.doorField = door;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // The element is named Door and typed as doorcontrol Door, matching what ReadXmlElement
        // expects back.
        writer.WriteElement("http://www.onvif.org/ver10/doorcontrol/wsdl", "Door", doorField, "http://www.onvif.org/ver10/doorcontrol/wsdl", "Door");
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == "Door" && reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl")
        {
            // Builds a new Door and lets Door's own ReadXmlElement, together with DoorInfoBase,
            // populate it.
            doorField = reader.ReadElementObject(() => new Door());
            return true;
        }

        return false;
    }
}

/// <summary>
/// Reply to CreateDoor, returning the token as plain element text.
/// </summary>
[XmlRoot("CreateDoorResponse", Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
public class CreateDoorResponse : XmlContract
{
    private string tokenField;

    [XmlElement(Order = 0)]
    public string Token
    {
        get => tokenField;
        set => tokenField = value;
    }

    public CreateDoorResponse()
    {
    }

    public CreateDoorResponse(string token)
    {
        this.tokenField = token;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "Token", tokenField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl")
        {
            tokenField = reader.ReadElementText();
            return true;
        }

        return false;
    }
}

/// <summary>
/// Request identifying the door to remove by token alone.
/// </summary>
[XmlRoot("DeleteDoor", Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
public class DeleteDoorRequest : XmlContract
{
    private string tokenField;

    [XmlElement(Order = 0)]
    public string Token
    {
        get => tokenField;
        set => tokenField = value;
    }

    public DeleteDoorRequest()
    {
    }

    public DeleteDoorRequest(string token)
    {
        this.tokenField = token;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "Token", tokenField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl")
        {
            tokenField = reader.ReadElementText();
            return true;
        }

        return false;
    }
}

/// <summary>
/// Empty response body, handled entirely by XmlContract defaults.
/// </summary>
[XmlRoot("DeleteDoorResponse", Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
public class DeleteDoorResponse : XmlContract
{
}

/// <summary>
/// Adds capabilities, type, timings and an extension on top of the fields DoorInfoBase reads and
/// writes.
/// </summary>
[XmlType(Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
public class Door : DoorInfoBase
{
    private DoorCapabilities capabilitiesField;

    private string doorTypeField;

    private Timings timingsField;

    private DoorExtension extensionField;

    /// <summary>
    /// Only attributes are captured generically here. Unknown child elements are not collected by
    /// Door and are left to the base class or the caller.
    /// </summary>
    private XmlAttribute[] anyAttrField;

    [XmlElement(Order = 0)]
    public DoorCapabilities Capabilities
    {
        get => capabilitiesField;
        set => capabilitiesField = value;
    }

    [XmlElement(Order = 1)]
    public string DoorType
    {
        get => doorTypeField;
        set => doorTypeField = value;
    }

    [XmlElement(Order = 2)]
    public Timings Timings
    {
        get => timingsField;
        set => timingsField = value;
    }

    [XmlElement(Order = 3)]
    public DoorExtension Extension
    {
        get => extensionField;
        set => extensionField = value;
    }

    [XmlAnyAttribute]
    public XmlAttribute[] AnyAttr
    {
        get => anyAttrField;
        set => anyAttrField = value;
    }

    protected override string XmlTypeName => "Door";

    protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/doorcontrol/wsdl";

    protected override void WriteXmlAttributes(IXmlWriter writer)
    {
        // Base attributes are written before any captured extra attributes.
        base.WriteXmlAttributes(writer);
        writer.WriteAnyAttributes(anyAttrField);
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // Base content is written first, so DoorInfoBase's elements precede Capabilities,
        // DoorType, Timings and Extension in the output.
        base.WriteXmlContent(writer);
        writer.WriteElement("http://www.onvif.org/ver10/doorcontrol/wsdl", "Capabilities", capabilitiesField, "http://www.onvif.org/ver10/doorcontrol/wsdl", "DoorCapabilities");
        writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "DoorType", doorTypeField);
        writer.WriteElement("http://www.onvif.org/ver10/doorcontrol/wsdl", "Timings", timingsField, "http://www.onvif.org/ver10/doorcontrol/wsdl", "Timings");
        writer.WriteElement("http://www.onvif.org/ver10/doorcontrol/wsdl", "Extension", extensionField, "http://www.onvif.org/ver10/doorcontrol/wsdl", "DoorExtension");
    }

    protected override bool ReadXmlAttribute(IXmlReader reader)
    {
        // DoorInfoBase gets the first chance at each attribute. Whatever it does not claim is
        // captured in anyAttrField, so this method always returns true.
        if (base.ReadXmlAttribute(reader)) return true;
        reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
        return true;
    }

    /// <summary>
    /// Door checks its own four elements before delegating, the reverse of the write order.
    /// Elements that match neither Door nor the base return false.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case "Capabilities":
                // A wrong namespace breaks out of the switch to the base check below rather than
                // returning false immediately.
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/doorcontrol/wsdl") break;
                capabilitiesField = reader.ReadElementObject(() => new DoorCapabilities());
                return true;
            case "DoorType":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/doorcontrol/wsdl") break;
                doorTypeField = reader.ReadElementText();
                return true;
            case "Timings":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/doorcontrol/wsdl") break;
                timingsField = reader.ReadElementObject(() => new Timings());
                return true;
            case "Extension":
                if (reader.NamespaceUri != "http://www.onvif.org/ver10/doorcontrol/wsdl") break;
                extensionField = reader.ReadElementObject(() => new DoorExtension());
                return true;
        }

        // Only reached when no Door case claimed the element, including the namespace-mismatch
        // `break` paths above.
        if (base.ReadXmlElement(reader)) return true;
        return false;
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        // The base finishes its own end-of-read work before Door trims its captured attributes.
        base.EndXmlRead(reader);
        reader.Trim(ref anyAttrField);
    }
}
