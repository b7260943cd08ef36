using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Credential;

/// <remarks/>
[XmlRoot("DisableCredentialResponse", Namespace="http://www.onvif.org/ver10/credential/wsdl")]
public class DisableCredentialResponse : XmlContract
{
}
