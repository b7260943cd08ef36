/*
 * Lists the lifecycle states of an installed app.
 */
using System.Xml.Serialization;

namespace SharpOnvifClient.AppMgmt
{
    /// <summary>
    /// AppState in http://www.onvif.org/ver10/appmgmt/wsdl.
    /// </summary>
    public enum AppState
    {
        /// <summary>
        /// As the first member, this is the value of any AppState field that was never set.
        /// </summary>
        Active,
        Inactive,
        Installing,
        Uninstalling,
        Removed,
        InstallationFailed
    }
}
