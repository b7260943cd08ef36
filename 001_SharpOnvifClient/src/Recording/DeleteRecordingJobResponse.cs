/*
 * Models the empty reply to DeleteRecordingJob, adding no fields and no overrides to XmlContract.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Recording
{
    [XmlRoot("DeleteRecordingJobResponse", Namespace = "http://www.onvif.org/ver10/recording/wsdl")]
    public class DeleteRecordingJobResponse : XmlContract
    {
        public DeleteRecordingJobResponse()
        {
        }
    }
}
