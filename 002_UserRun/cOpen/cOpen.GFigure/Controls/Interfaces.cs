namespace cOpen.GFigure.Controls
{
    /// <summary>
    /// Position of a control on its page.
    /// </summary>
    public interface IUserBase
    {
        double Pt_X { get; set; }

        double Pt_Y { get; set; }

        int ZIndex { get; set; }
    }

    /// <summary>
    /// A control tied to a module of a DSP device.
    /// </summary>
    public interface IDSPUserBase
    {
        string IPAddr { get; set; }

        string ModuelID { get; set; }
    }

    /// <summary>
    /// A control tied to the camera tracking of a device.
    /// </summary>
    public interface ICameraBase
    {
        string CameraIPAddr { get; set; }
    }

    /// <summary>
    /// Serial settings that a page hands to the buttons switching to it.
    /// </summary>
    public interface ISerialInfo
    {
    }
}
