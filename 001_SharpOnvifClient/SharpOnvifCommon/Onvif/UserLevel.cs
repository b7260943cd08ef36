/*
 * Lists the user access levels. Administrator comes first, so it is the default value.
 */
using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// UserLevel in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum UserLevel
    {
        Administrator,
        Operator,
        User,
        Anonymous,
        Extended
    }
}
