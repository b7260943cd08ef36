/*
 * Status lamps for controls tied to a DSP module: a device's running state with a system mute
 * toggle, a conference microphone's open state, and a matrix cell. Each draws an Ellipse as its
 * lamp. The device and microphone controls recolour their lamp straight from a property setter, so
 * the colour changes as soon as a value is assigned, with no binding in between. Only the device
 * mute is a dependency property, so it can take part in two-way data binding.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;

namespace cOpen.GFigure.Controls
{
    /// <summary>
    /// Host/backup running state of a device, as a coloured lamp, and its system mute.
    /// </summary>
    public class UserDeviceStatus : ControlBase, IDSPUserBase
    {
        /// <summary>
        /// Registered with BindsTwoWayByDefault, so a binding set on IsMuteOn from outside writes
        /// back when the M button is toggled without naming a mode; the false default leaves the
        /// button unchecked at start.
        /// </summary>
        public static readonly DependencyProperty IsMuteOnProperty = DependencyProperty.Register(
            "IsMuteOn", typeof(bool), typeof(UserDeviceStatus),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Starts grey, which matches the field's default state, DisConnect, the first member of
        /// Enum_UserDeviceStatus.
        /// </summary>
        private readonly Ellipse lamp = new Ellipse { Width = 16, Height = 16, Margin = new Thickness(2), Fill = Brushes.Gray };
        private Enum_UserDeviceStatus deviceStatus;

        public UserDeviceStatus()
        {
            var mute = new ToggleButton { Content = "M", Margin = new Thickness(2) };
            // Source = this binds the button to the control's own IsMuteOn rather than to the
            // DataContext; TwoWay lets a click write IsMuteOn.
            mute.SetBinding(ToggleButton.IsCheckedProperty, new Binding(nameof(IsMuteOn)) { Source = this, Mode = BindingMode.TwoWay });
            var panel = new StackPanel { Orientation = Orientation.Horizontal };
            panel.Children.Add(lamp);
            panel.Children.Add(mute);
            Content = panel;
        }

        public override ControlType ControlType
        {
            get { return ControlType.UserDeviceStatus; }
        }

        public string IPAddr { get; set; }

        public string ModuelID { get; set; }

        public Enum_UserDeviceType UserDeviceType { get; set; }

        public Enum_UserDeviceHB UserDeviceHB { get; set; }

        /// <summary>
        /// Lamp colour: grey disconnected, green host running, blue backup running, red error.
        /// </summary>
        public Enum_UserDeviceStatus DeviceStatus
        {
            get { return deviceStatus; }
            set
            {
                // The value is stored before the switch, so the getter returns the new state
                // whatever colour is chosen; there is no equality check, so every assignment
                // repaints.
                deviceStatus = value;
                switch (value)
                {
                    case Enum_UserDeviceStatus.HostRunning:
                        lamp.Fill = Brushes.LimeGreen;
                        break;
                    case Enum_UserDeviceStatus.BackupRunning:
                        lamp.Fill = Brushes.DodgerBlue;
                        break;
                    case Enum_UserDeviceStatus.Error:
                        lamp.Fill = Brushes.Red;
                        break;
                    // DisConnect and any value outside the named cases fall here and turn the lamp
                    // grey.
                    default:
                        lamp.Fill = Brushes.Gray;
                        break;
                }
            }
        }

        public bool IsMuteOn
        {
            get { return (bool)GetValue(IsMuteOnProperty); }
            set { SetValue(IsMuteOnProperty, value); }
        }
    }

    /// <summary>
    /// A conference microphone's lamp: lit while the microphone is open.
    /// </summary>
    public class UserMicrophone : ControlBase, IDSPUserBase
    {
        private readonly Ellipse lamp = new Ellipse { Width = 16, Height = 16, Fill = Brushes.Gray };
        private bool isChecked;

        public UserMicrophone()
        {
            Content = lamp;
        }

        public override ControlType ControlType
        {
            get { return ControlType.UserMicrophone; }
        }

        public string IPAddr { get; set; }

        public string ModuelID { get; set; }

        public int MicNo { get; set; }

        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                // Every assignment repaints, even with an unchanged value; the lamp stays grey
                // until IsChecked is first set true.
                isChecked = value;
                lamp.Fill = value ? Brushes.LimeGreen : Brushes.Gray;
            }
        }

        /// <summary>
        /// False while IsChecked is being taken from the device, so the change is not sent
        /// back.
        /// </summary>
        public bool IsCanSend { get; set; }
    }

    /// <summary>
    /// Lamp of a matrix cell.
    /// </summary>
    public class MatrixLed : ControlBase, IDSPUserBase
    {
        public MatrixLed()
        {
            // No reference to this ellipse is kept, so its grey fill is fixed for the life of the
            // control.
            Content = new Ellipse { Width = 12, Height = 12, Fill = Brushes.Gray };
        }

        public override ControlType ControlType
        {
            get { return ControlType.MatrixLed; }
        }

        public string IPAddr { get; set; }

        public string ModuelID { get; set; }
    }
}
