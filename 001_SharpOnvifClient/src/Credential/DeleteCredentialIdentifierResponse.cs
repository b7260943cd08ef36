using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Credential;

/// <remarks/>
[XmlRoot("DeleteCredentialIdentifierResponse", Namespace="http://www.onvif.org/ver10/credential/wsdl")]
public class DeleteCredentialIdentifierResponse : XmlContract
{
}
