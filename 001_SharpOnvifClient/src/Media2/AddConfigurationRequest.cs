/*
 * Models the Media2 AddConfiguration request: a profile token, a name and any number of
 * configuration references. The reference array maps to a repeated Configuration element with no
 * wrapper. Writing emits one element per array item, and reading hands one item per element met to
 * reader.Append. EndXmlRead then passes the array to reader.Trim as the last step of a read.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

[XmlRoot("AddConfiguration", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class AddConfigurationRequest : XmlContract
{
    private string profileTokenField;

    private string nameField;

    /// <summary>
    /// A null array and an empty array both lead to no Configuration elements being written.
    /// </summary>
    private ConfigurationRef[] configurationField;

    [XmlElement(Order = 0)]
    public string ProfileToken
    {
        get {
            return this.profileTokenField;
        }
        set {
            this.profileTokenField = value;
        }
    }

    [XmlElement(Order = 1)]
    public string Name
    {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }

    [XmlElement("Configuration", Order = 2)]
    public ConfigurationRef[] Configuration
    {
        get {
            return this.configurationField;
        }
        set {
            this.configurationField = value;
        }
    }

    public AddConfigurationRequest() {}
    public AddConfigurationRequest(string profileToken, string name, ConfigurationRef[] configuration)
    {
        this.profileTokenField = profileToken;
        this.nameField = name;
        this.configurationField = configuration;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ProfileToken", this.profileTokenField);
        writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Name", this.nameField);
        // A null array is skipped rather than enumerated. Each item, for example each of two
        // references, becomes its own Configuration element in array order, typed as
        // ConfigurationRef.
        if (this.configurationField != null)
        {
            for (int i = 0; i < this.configurationField.Length; i++)
            {
                writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Configuration", this.configurationField[i], "http://www.onvif.org/ver20/media/wsdl", "ConfigurationRef");
            }
        }
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName)
        {
            case "ProfileToken":
                if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                {
                    this.profileTokenField = reader.ReadElementText();
                    return true;
                }
                break;
            case "Name":
                if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                {
                    this.nameField = reader.ReadElementText();
                    return true;
                }
                break;
            case "Configuration":
                if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
                {
                    // Configuration repeats, so each occurrence is passed to reader.Append on the
                    // array instead of replacing the field; three elements produce three Append
                    // calls in document order.
                    reader.Append(ref this.configurationField, reader.ReadElementObject(() => new ConfigurationRef()));
                    return true;
                }
                break;
        }
        return false;
    }

    /// <summary>
    /// Hands the array built up by the repeated Append calls to reader.Trim once reading finishes,
    /// rather than inside ReadXmlElement.
    /// </summary>
    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref this.configurationField);
    }
}
