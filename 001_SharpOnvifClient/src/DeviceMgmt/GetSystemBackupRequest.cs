using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>Represents the XML element &lt;GetSystemBackup&gt;.</summary>
    [XmlRoot("GetSystemBackup", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetSystemBackupRequest : XmlContract
    {
        /// <summary>Initializes a new instance of GetSystemBackupRequest.</summary>
        public GetSystemBackupRequest()
        {
        }
    }
}
