namespace SharpOnvifClient.Media;

/// <summary>
/// WSDL namespaces used by the Media service.
/// </summary>
internal static class Ns
{
    /// <summary>
    /// SoapActions values repeat this namespace; keep them in step when changing it.
    /// </summary>
    public const string Ver10Media = "http://www.onvif.org/ver10/media/wsdl";
}
