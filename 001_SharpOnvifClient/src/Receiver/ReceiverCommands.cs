/*
 * Holds the XML message contracts for the receiver service's capabilities query and mode setting,
 * plus a factory that forwards type creation to the shared ONVIF factory. Each contract with
 * fields overrides WriteXmlContent to emit its elements through an IXmlWriter. It also overrides
 * ReadXmlElement, which takes one element at a time from an IXmlReader and returns true only when
 * it matched and read that element.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Receiver;

[XmlRoot("GetServiceCapabilitiesResponse", Namespace="http://www.onvif.org/ver10/receiver/wsdl")]
public class GetServiceCapabilitiesResponse : XmlContract
{
    private Capabilities? capabilitiesField;
    [XmlElement(Order=0)] public Capabilities? Capabilities { get => capabilitiesField; set => capabilitiesField = value; }
    public GetServiceCapabilitiesResponse() {}
    public GetServiceCapabilitiesResponse(Capabilities capabilities){capabilitiesField=capabilities;}
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElement("http://www.onvif.org/ver10/receiver/wsdl","Capabilities",capabilitiesField,"http://www.onvif.org/ver10/receiver/wsdl","Capabilities");
    }
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // A match needs both the local name and the receiver namespace; a same-named element in
        // another namespace returns false.
        if(reader.LocalName=="Capabilities" && reader.NamespaceUri=="http://www.onvif.org/ver10/receiver/wsdl")
        { capabilitiesField=reader.ReadElementObject(()=>new Capabilities()); return true; }
        return false;
    }
}

[XmlRoot("SetReceiverMode", Namespace="http://www.onvif.org/ver10/receiver/wsdl")]
public class SetReceiverModeRequest : XmlContract
{
    private string? receiverTokenField;
    private ReceiverMode modeField;
    [XmlElement(Order=0)] public string? ReceiverToken { get => receiverTokenField; set => receiverTokenField = value; }
    [XmlElement(Order=1)] public ReceiverMode Mode { get => modeField; set => modeField = value; }
    public SetReceiverModeRequest() {}
    public SetReceiverModeRequest(string receiverToken, ReceiverMode mode){receiverTokenField=receiverToken;modeField=mode;}
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // Elements are written in the same order as the XmlElement Order values: token first, then
        // mode.
        writer.WriteElementString("http://www.onvif.org/ver10/receiver/wsdl","ReceiverToken",receiverTokenField!);
        // The enum is turned into its XML text with EnumXml, and ParseReceiverMode in
        // ReadXmlElement reverses this.
        writer.WriteElementString("http://www.onvif.org/ver10/receiver/wsdl","Mode",EnumXml.ToXml(modeField));
    }
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch(reader.LocalName)
        {
            // When the namespace does not match, break falls through to return false, so the
            // element is not consumed here.
            case "ReceiverToken": if(reader.NamespaceUri=="http://www.onvif.org/ver10/receiver/wsdl"){receiverTokenField=reader.ReadElementText(); return true;} break;
            case "Mode": if(reader.NamespaceUri=="http://www.onvif.org/ver10/receiver/wsdl"){modeField=EnumXml.ParseReceiverMode(reader.ReadElementText()); return true;} break;
        }
        return false;
    }
}
[XmlRoot("SetReceiverModeResponse", Namespace="http://www.onvif.org/ver10/receiver/wsdl")]
public class SetReceiverModeResponse : XmlContract
{
    /// <summary>
    /// Has no fields and overrides nothing, so its XML handling is whatever XmlContract itself
    /// provides.
    /// </summary>
    public SetReceiverModeResponse() {}
}

internal static class XmlTypeFactory
{
    /// <summary>
    /// Passes the namespace and name unchanged to the common factory and returns its result.
    /// </summary>
    public static XmlContract Create(string? ns,string name){return SharpOnvifCommon.Onvif.XmlTypeFactory.Create(ns,name);}
}
