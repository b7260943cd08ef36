namespace cOpen.GFigure
{
    /// <summary>
    /// Kind of a figure control, given by each ControlBase.
    /// </summary>
    public enum ControlType
    {
        UserChan,
        UserGain,
        UserTextBox,
        UserLevel,
        UserCombobox,
        UserCameraTextBox,
        UserCameraLed,
        UserCameraCheckButton,
        UserCameraButton,
        MatrixLed,
        UserButton,
        UserDeviceStatus,
        UserMicrophone,
        UserCheckButton,
        UserMixerGain,
        UserSkipButton,
        UserSkipPage,
        PresetButton
    }

    /// <summary>
    /// Input or output channel.
    /// </summary>
    public enum EnumInputType
    {
        INPUT,
        OUTPUT
    }

    /// <summary>
    /// Channel switch a check button drives.
    /// </summary>
    public enum EnumCMDType
    {
        MUTE,
        PHANT,
        PHASE
    }

    /// <summary>
    /// What a check button's system command acts on.
    /// </summary>
    public enum EnumSystemCmdype
    {
        NONE,
        MATRIX,
        MATRIX_VIDEO,
        INPUT,
        OUTPUT,
        SYSTEM
    }

    /// <summary>
    /// Kind of component a drawing shows.
    /// </summary>
    public enum Enum_ComponentType
    {
        DEVICE
    }

    /// <summary>
    /// Host or backup unit.
    /// </summary>
    public enum Enum_UserDeviceHB
    {
        Host,
        Backup
    }

    /// <summary>
    /// State shown by a device status control.
    /// </summary>
    public enum Enum_UserDeviceStatus
    {
        DisConnect,
        HostRunning,
        BackupRunning,
        Error
    }

    /// <summary>
    /// Kind of device a status control watches.
    /// </summary>
    public enum Enum_UserDeviceType
    {
        Audio
    }

    /// <summary>
    /// Camera-tracking state a camera LED shows.
    /// </summary>
    public enum CameraLedType
    {
        High,
        Mid,
        Low,
        Local,
        MicChan
    }

    /// <summary>
    /// Camera-tracking switch a camera check button drives.
    /// </summary>
    public enum CameraSwitchType
    {
        All,
        MicChan
    }
}
