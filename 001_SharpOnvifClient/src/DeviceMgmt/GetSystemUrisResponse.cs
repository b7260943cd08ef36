/*
 * Carries the device's answer to a GetSystemUris call and converts it to and from XML by hand.
 * WriteXmlContent writes four children in the same sequence as their Order attributes: the wrapped
 * SystemLog list, the two URI strings, then the extension. ReadXmlElement receives one child at a
 * time and claims only names in the device namespace. It collects log URIs into the backing array
 * one by one, and EndXmlRead passes that array to Trim once reading is done.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

[XmlRoot("GetSystemUrisResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class GetSystemUrisResponse : XmlContract
{
    /// <summary>
    /// The read path passes this field by ref to Append and Trim, so it uses the field directly
    /// instead of going through the property.
    /// </summary>
    private SystemLogUri[]? systemLogUrisField;
    private string supportInfoUriField;
    private string systemBackupUriField;
    private GetSystemUrisResponseExtension? extensionField;

    [XmlArray(Order = 0)]
    [XmlArrayItem("SystemLog", IsNullable = false)]
    public SystemLogUri[]? SystemLogUris { get => systemLogUrisField; set => systemLogUrisField = value; }

    [XmlElement(Order = 1, DataType = "anyURI")]
    public string SupportInfoUri { get => supportInfoUriField; set => supportInfoUriField = value; }

    [XmlElement(Order = 2, DataType = "anyURI")]
    public string SystemBackupUri { get => systemBackupUriField; set => systemBackupUriField = value; }

    [XmlElement(Order = 3)]
    public GetSystemUrisResponseExtension? Extension { get => extensionField; set => extensionField = value; }

    public GetSystemUrisResponse() { }

    public GetSystemUrisResponse(SystemLogUri[]? systemLogUris, string supportInfoUri, string systemBackupUri, GetSystemUrisResponseExtension? extension)
    {
        SystemLogUris = systemLogUris;
        SupportInfoUri = supportInfoUri;
        SystemBackupUri = systemBackupUri;
        Extension = extension;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // A null array writes no SystemLogUris wrapper at all, while an empty array still writes
        // an empty wrapper.
        if (systemLogUrisField != null)
        {
            writer.WriteStartElement("http://www.onvif.org/ver10/device/wsdl", "SystemLogUris");
            // The wrapper sits in the device namespace and each item in the schema namespace, so
            // two entries give one SystemLogUris element holding two SystemLog children.
            for (int i = 0; i < systemLogUrisField.Length; i++)
                writer.WriteElement("http://www.onvif.org/ver10/schema", "SystemLog", systemLogUrisField[i],
                    "http://www.onvif.org/ver10/schema", "SystemLogUri");
            writer.WriteEndElement();
        }
        writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "SupportInfoUri", SupportInfoUri);
        writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "SystemBackupUri", SystemBackupUri);
        // Unlike the log items, the extension is written with no type namespace or type name.
        writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "Extension", Extension, null, null);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            // The when guard sends a same-named element from any other namespace past the switch
            // to return false.
            case "SystemLogUris" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                // Each SystemLog child inside the wrapper is read as a fresh SystemLogUri and
                // appended, so the array grows one item at a time.
                reader.ReadWrappedArray("http://www.onvif.org/ver10/schema", "SystemLog", () =>
                    reader.Append(ref systemLogUrisField, reader.ReadElementObject(() => new SystemLogUri())));
                return true;

            case "SupportInfoUri" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                SupportInfoUri = reader.ReadElementText();
                return true;

            case "SystemBackupUri" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                SystemBackupUri = reader.ReadElementText();
                return true;

            case "Extension" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                Extension = reader.ReadElementObject(() => new GetSystemUrisResponseExtension());
                return true;
        }
        return false;
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref systemLogUrisField);
    }
}
