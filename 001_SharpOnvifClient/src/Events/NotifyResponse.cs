/*
 * Empty reply to Notify; it defines no fields and overrides no hooks.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Events
{
    // Response has no properties
    public class NotifyResponse : XmlContract
    {
        public NotifyResponse()
        {
        }
    }
}
