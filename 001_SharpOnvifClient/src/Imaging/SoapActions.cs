namespace SharpOnvifClient.Imaging;

/// <summary>
/// Public constants of the service namespace
/// </summary>
public static class SoapActions
{
    /// <summary>
    /// SOAP Action for the Action <c>GetServiceCapabilities</c>
    /// </summary>
    public const string GetServiceCapabilities = "http://www.onvif.org/ver20/imaging/wsdl/GetServiceCapabilities";
    /// <summary>
    /// SOAP Action for the Action <c>GetImagingSettings</c>
    /// </summary>
    public const string GetImagingSettings = "http://www.onvif.org/ver20/imaging/wsdl/GetImagingSettings";
    /// <summary>
    /// SOAP Action for the Action <c>SetImagingSettings</c>
    /// </summary>
    public const string SetImagingSettings = "http://www.onvif.org/ver20/imaging/wsdl/SetImagingSettings";
    /// <summary>
    /// SOAP Action for the Action <c>GetOptions</c>
    /// </summary>
    public const string GetOptions = "http://www.onvif.org/ver20/imaging/wsdl/GetOptions";
    /// <summary>
    /// SOAP Action for the Action <c>Move</c>
    /// </summary>
    public const string Move = "http://www.onvif.org/ver20/imaging/wsdl/Move";
    /// <summary>
    /// SOAP Action for the Action <c>GetMoveOptions</c>
    /// </summary>
    public const string GetMoveOptions = "http://www.onvif.org/ver20/imaging/wsdl/GetMoveOptions";
    /// <summary>
    /// SOAP Action for the Action <c>FocusStop</c>
    /// </summary>
    public const string Stop = "http://www.onvif.org/ver20/imaging/wsdl/FocusStop";
    /// <summary>
    /// SOAP Action for the Action <c>GetStatus</c>
    /// </summary>
    public const string GetStatus = "http://www.onvif.org/ver20/imaging/wsdl/GetStatus";
    /// <summary>
    /// SOAP Action for the Action <c>GetPresets</c>
    /// </summary>
    public const string GetPresets = "http://www.onvif.org/ver20/imaging/wsdl/GetPresets";
    /// <summary>
    /// SOAP Action for the Action <c>GetCurrentPreset</c>
    /// </summary>
    public const string GetCurrentPreset = "http://www.onvif.org/ver20/imaging/wsdl/GetCurrentPreset";
    /// <summary>
    /// SOAP Action for the Action <c>SetCurrentPreset</c>
    /// </summary>
    public const string SetCurrentPreset = "http://www.onvif.org/ver20/imaging/wsdl/SetCurrentPreset";
}
