using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Controls;

namespace cOpen.GFigure.Controls
{
    /// <summary>
    /// Camera-tracking time a camera text box edits.
    /// </summary>
    public enum EnumCameraInputType
    {
        CloseUpPeakDetect,
        CloseUpStable,
        HighStable,
        MultiPeakDetect,
        HighMultiStable,
        MidMultiStable,
        LowMultiStable,
        NoPeakDetect
    }

    /// <summary>
    /// Number box for a camera-tracking time; TextBoxExt keeps it within Min and Max.
    /// </summary>
    public class UserCameraTextBox : ControlBase, IDSPUserBase, ICameraBase
    {
        public UserCameraTextBox()
        {
            TextBoxExt = new TextBoxExt();
            Content = TextBoxExt;
        }

        public override ControlType ControlType
        {
            get { return ControlType.UserCameraTextBox; }
        }

        public string IPAddr { get; set; }

        public string ModuelID { get; set; }

        public string CameraIPAddr { get; set; }

        public EnumCameraInputType CameraInputType { get; set; }

        public TextBoxExt TextBoxExt { get; }
    }

    /// <summary>
    /// Lamp of a camera-tracking state, lit while IsOn.
    /// </summary>
    public class UserCameraLed : ControlBase, IDSPUserBase, ICameraBase
    {
        public static readonly DependencyProperty IsOnProperty = DependencyProperty.Register(
            "IsOn", typeof(bool), typeof(UserCameraLed),
            new PropertyMetadata(false, (d, e) => ((UserCameraLed)d).lamp.Fill = (bool)e.NewValue ? Brushes.LimeGreen : Brushes.Gray));

        private readonly Ellipse lamp = new Ellipse { Width = 12, Height = 12, Fill = Brushes.Gray };

        public UserCameraLed()
        {
            Content = lamp;
        }

        public override ControlType ControlType
        {
            get { return ControlType.UserCameraLed; }
        }

        public string IPAddr { get; set; }

        public string ModuelID { get; set; }

        public string CameraIPAddr { get; set; }

        public CameraLedType LedType { get; set; }

        public EnumInputType ChanType { get; set; }

        /// <summary>
        /// Microphone number for MicChan lamps, from 1.
        /// </summary>
        public int InIndex { get; set; }

        public bool IsOn
        {
            get { return (bool)GetValue(IsOnProperty); }
            set { SetValue(IsOnProperty, value); }
        }
    }

    /// <summary>
    /// On/off switch of camera tracking, for all or for one microphone.
    /// </summary>
    public class UserCameraCheckButton : ControlBase, IDSPUserBase, ICameraBase
    {
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(
            "IsChecked", typeof(bool), typeof(UserCameraCheckButton),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public UserCameraCheckButton()
        {
            var toggle = new ToggleButton();
            toggle.SetBinding(ToggleButton.IsCheckedProperty, new Binding(nameof(IsChecked)) { Source = this, Mode = BindingMode.TwoWay });
            Content = toggle;
        }

        public override ControlType ControlType
        {
            get { return ControlType.UserCameraCheckButton; }
        }

        public string IPAddr { get; set; }

        public string ModuelID { get; set; }

        public string CameraIPAddr { get; set; }

        public CameraSwitchType SwitchType { get; set; }

        /// <summary>
        /// Microphone number for MicChan switches, from 1.
        /// </summary>
        public int InIndex { get; set; }

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }
    }

    /// <summary>
    /// Clickable area for the camera settings; the program handles MouseLeftButtonDown.
    /// </summary>
    public class UserCameraButton : ControlBase, IDSPUserBase, ICameraBase
    {
        public UserCameraButton()
        {
            // A transparent fill makes the whole area take clicks whatever the background.
            Content = new Border { Background = Brushes.Transparent };
        }

        public override ControlType ControlType
        {
            get { return ControlType.UserCameraButton; }
        }

        public string IPAddr { get; set; }

        public string ModuelID { get; set; }

        public string CameraIPAddr { get; set; }
    }
}
