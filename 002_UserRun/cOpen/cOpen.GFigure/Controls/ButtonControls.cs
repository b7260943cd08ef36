using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace cOpen.GFigure.Controls
{
    /// <summary>
    /// What a check button switches: a channel's mute/phantom/phase, a matrix cell or the
    /// system mute of a device.
    /// </summary>
    public class SystemCmd
    {
        public EnumCMDType CMDType { get; set; }

        public EnumSystemCmdype InputType { get; set; }

        /// <summary>
        /// Input channel, from 0.
        /// </summary>
        public int ChanIndex_In { get; set; }

        /// <summary>
        /// Output channel, from 0.
        /// </summary>
        public int ChanIndex_Out { get; set; }

        public Visibility ChanIndexVisible_In { get; set; }

        public Visibility ChanIndexVisible_Out { get; set; }

        public Visibility ControlTypeVisible { get; set; }

        public string IPAddr { get; set; }
    }

    /// <summary>
    /// On/off button. A click toggles IsChecked and raises Checked or UnChecked; setting
    /// IsChecked from code raises neither.
    /// </summary>
    public class UserCheckButton : LabelControl
    {
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(
            "IsChecked", typeof(bool), typeof(UserCheckButton),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly RoutedEvent CheckedEvent = EventManager.RegisterRoutedEvent(
            "Checked", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(UserCheckButton));

        public static readonly RoutedEvent UnCheckedEvent = EventManager.RegisterRoutedEvent(
            "UnChecked", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(UserCheckButton));

        public UserCheckButton()
        {
            var toggle = new ToggleButton();
            toggle.SetBinding(ToggleButton.IsCheckedProperty, new Binding(nameof(IsChecked)) { Source = this, Mode = BindingMode.TwoWay });
            toggle.Click += (s, e) => RaiseEvent(new RoutedEventArgs(IsChecked ? CheckedEvent : UnCheckedEvent));
            Content = toggle;
        }

        public override ControlType ControlType
        {
            get { return ControlType.UserCheckButton; }
        }

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        public event RoutedEventHandler Checked
        {
            add { AddHandler(CheckedEvent, value); }
            remove { RemoveHandler(CheckedEvent, value); }
        }

        public event RoutedEventHandler UnChecked
        {
            add { AddHandler(UnCheckedEvent, value); }
            remove { RemoveHandler(UnCheckedEvent, value); }
        }

        /// <summary>
        /// Buttons of a page with the same group name are exclusive.
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// True when SystemCmd was set in the layout.
        /// </summary>
        public bool IsSystemCmd { get; set; }

        public SystemCmd SystemCmd { get; set; } = new SystemCmd();
    }

    /// <summary>
    /// Check button that shows the controls of the page SkipPageID while checked.
    /// </summary>
    public class UserSkipButton : UserCheckButton
    {
        public override ControlType ControlType
        {
            get { return ControlType.UserSkipButton; }
        }
    }

    /// <summary>
    /// A page that skip buttons switch to; it hands its serial info to them.
    /// </summary>
    public class UserSkipPage : ControlBase, ISerialInfo
    {
        public override ControlType ControlType
        {
            get { return ControlType.UserSkipPage; }
        }
    }

    /// <summary>
    /// Plain push button.
    /// </summary>
    public class UserButton : LabelControl
    {
        public UserButton()
        {
            Content = new Button();
        }

        public override ControlType ControlType
        {
            get { return ControlType.UserButton; }
        }
    }

    /// <summary>
    /// A button that recalls a preset of a device.
    /// </summary>
    public abstract class PresetButton : ControlBase
    {
        public override ControlType ControlType
        {
            get { return ControlType.PresetButton; }
        }

        public string IPAddr { get; set; }
    }

    /// <summary>
    /// Preset button whose template holds a Button named "btn".
    /// </summary>
    [TemplatePart(Name = "btn", Type = typeof(Button))]
    public class UserPresetButton : PresetButton
    {
        static UserPresetButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(UserPresetButton), new FrameworkPropertyMetadata(typeof(UserPresetButton)));
        }

        public UserPresetButton()
        {
        }

        public UserPresetButton(Drawing drawing)
        {
            Drawing = drawing;
        }

        /// <summary>
        /// The drawing the button was created on, if any.
        /// </summary>
        public Drawing Drawing { get; }
    }

    /// <summary>
    /// A mixer cell's button showing its gain (DataContext: the cell's NotifyValue of the gain).
    /// IsActive marks the cell being edited. IPAddr is the device whose mixer ModuelID shows.
    /// </summary>
    public class EditCornerToggleButton : ToggleButton, IDSPUserBase, IUserBase
    {
        public static readonly DependencyProperty IsActiveProperty = DependencyProperty.Register(
            "IsActive", typeof(bool), typeof(EditCornerToggleButton),
            new PropertyMetadata(false, (d, e) => ((EditCornerToggleButton)d).BorderThickness = new Thickness((bool)e.NewValue ? 2 : 1)));

        public EditCornerToggleButton()
        {
            SetBinding(ContentProperty, new Binding("Value"));
        }

        public string IPAddr { get; set; }

        public string ModuelID { get; set; }

        public int InIndex { get; set; }

        public int OutIndex { get; set; }

        public double Pt_X { get; set; }

        public double Pt_Y { get; set; }

        public int ZIndex { get; set; }

        public bool IsActive
        {
            get { return (bool)GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }
    }
}
