/*
 * Lists the roll directions a provisioning roll move can take, including Auto.
 */
using System.Xml.Serialization;

namespace SharpOnvifClient.Provisioning
{
    /// <summary>
    /// RollDirection in http://www.onvif.org/ver10/provisioning/wsdl.
    /// </summary>
    public enum RollDirection
    {
        Clockwise,
        Counterclockwise,
        Auto
    }
}
