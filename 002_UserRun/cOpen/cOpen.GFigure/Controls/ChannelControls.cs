using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using cOpen.GFigure.Models;
using Newtonsoft.Json;

namespace cOpen.GFigure.Controls
{
    /// <summary>
    /// Channel strip: name, gain fader and mute of one input or output channel. The DataContext
    /// is the channel model (ChanName, Gain, MinGain, MaxGain, Mute).
    /// </summary>
    public class UserChan : ControlBase, IDSPUserBase
    {
        private readonly Slider fader;

        public UserChan()
            : this(true)
        {
        }

        protected UserChan(bool withNameAndMute)
        {
            fader = new Slider { Orientation = Orientation.Vertical, HorizontalAlignment = HorizontalAlignment.Center };
            fader.SetBinding(RangeBase.MinimumProperty, new Binding("MinGain"));
            fader.SetBinding(RangeBase.MaximumProperty, new Binding("MaxGain"));
            fader.SetBinding(RangeBase.ValueProperty, new Binding("Gain") { Mode = BindingMode.TwoWay });
            if (!withNameAndMute)
            {
                Content = fader;
                return;
            }
            var name = new TextBlock { HorizontalAlignment = HorizontalAlignment.Center };
            name.SetBinding(TextBlock.TextProperty, new Binding("ChanName"));
            var mute = new ToggleButton { Content = "M", HorizontalAlignment = HorizontalAlignment.Center };
            mute.SetBinding(ToggleButton.IsCheckedProperty, new Binding("Mute") { Mode = BindingMode.TwoWay });
            var panel = new DockPanel();
            DockPanel.SetDock(name, Dock.Top);
            DockPanel.SetDock(mute, Dock.Bottom);
            panel.Children.Add(name);
            panel.Children.Add(mute);
            panel.Children.Add(fader);
            Content = panel;
        }

        public override ControlType ControlType
        {
            get { return ControlType.UserChan; }
        }

        public string IPAddr { get; set; }

        public string ModuelID { get; set; }

        /// <summary>
        /// Channel number, from 1.
        /// </summary>
        public int InIndex { get; set; }

        public EnumInputType ChanType { get; set; }

        public string ChanName { get; set; }

        /// <summary>
        /// Brush behind the fader; group colours are shown here.
        /// </summary>
        [JsonConverter(typeof(BrushJsonConverter))]
        public Brush ThumbBackGroud
        {
            get { return fader.Background; }
            set { fader.Background = value; }
        }

        /// <summary>
        /// The control's own fader picture, used when no group colour applies.
        /// </summary>
        public BrushImage ThumbBackGroudImage { get; set; } = new BrushImage();
    }

    /// <summary>
    /// Gain fader of one channel.
    /// </summary>
    public class UserGain : UserChan
    {
        public UserGain()
            : base(false)
        {
        }

        public override ControlType ControlType
        {
            get { return ControlType.UserGain; }
        }
    }

    /// <summary>
    /// Editable name of one channel (the model's ChanName).
    /// </summary>
    public class UserTextBox : ControlBase, IDSPUserBase
    {
        public UserTextBox()
        {
            var text = new TextBox();
            text.SetBinding(TextBox.TextProperty, new Binding("ChanName") { Mode = BindingMode.TwoWay });
            Content = text;
        }

        public override ControlType ControlType
        {
            get { return ControlType.UserTextBox; }
        }

        public string IPAddr { get; set; }

        public string ModuelID { get; set; }

        public int InIndex { get; set; }

        public EnumInputType ChanType { get; set; }
    }

    /// <summary>
    /// Level limits of a meter; a level at or beyond an enabled limit is an alarm.
    /// </summary>
    public class LevelAlarm
    {
        public bool HighIsEnable { get; set; }

        public bool LowIsEnable { get; set; }

        public float AlarmHighValue { get; set; }

        public float AlarmLowValue { get; set; }
    }

    /// <summary>
    /// Level meter of one channel, -72 to 0 dB, from the model's Level. The Background shows
    /// around the bar.
    /// </summary>
    public class UserLevel : ControlBase, IDSPUserBase, IMeterReciver
    {
        public UserLevel()
        {
            Padding = new Thickness(3);
            var bar = new ProgressBar { Orientation = Orientation.Vertical, Minimum = -72, Maximum = 0 };
            bar.SetBinding(RangeBase.ValueProperty, new Binding("Level") { Mode = BindingMode.OneWay });
            Content = bar;
        }

        public override ControlType ControlType
        {
            get { return ControlType.UserLevel; }
        }

        public string IPAddr { get; set; }

        public string ModuelID { get; set; }

        public int InIndex { get; set; }

        public EnumInputType ChanType { get; set; }

        public string ChanName { get; set; }

        public LevelAlarm Alarm { get; set; } = new LevelAlarm();
    }

    /// <summary>
    /// Gain of one mixer cell; the DataContext is the cell model (Gain, -72 to 12 dB).
    /// </summary>
    public class UserMixerGain : ControlBase, IDSPUserBase
    {
        private readonly Slider fader;

        public UserMixerGain()
        {
            fader = new Slider { Minimum = -72, Maximum = 12 };
            fader.SetBinding(RangeBase.ValueProperty, new Binding("Gain") { Mode = BindingMode.TwoWay });
            Content = fader;
        }

        public override ControlType ControlType
        {
            get { return ControlType.UserMixerGain; }
        }

        public string IPAddr { get; set; }

        public string ModuelID { get; set; }

        /// <summary>
        /// Input column, from 1.
        /// </summary>
        public int InIndex { get; set; }

        /// <summary>
        /// Output row, from 1.
        /// </summary>
        public int OutIndex { get; set; }

        [JsonConverter(typeof(BrushJsonConverter))]
        public Brush FgColor
        {
            get { return fader.Foreground; }
            set { fader.Foreground = value; }
        }

        [JsonConverter(typeof(BrushJsonConverter))]
        public Brush ThumbBackGroud
        {
            get { return fader.Background; }
            set { fader.Background = value; }
        }

        public BrushImage ThumbBackGroudImage { get; set; } = new BrushImage();
    }

    /// <summary>
    /// Numbers of the presets a preset list offers.
    /// </summary>
    public class PresetInfo
    {
        public List<int> Presets { get; set; } = new List<int>();
    }

    /// <summary>
    /// Preset (scene) selector; the selected number is the DataContext's Sence.
    /// </summary>
    public class UserComboBox : ControlBase, IDSPUserBase
    {
        private readonly ComboBox combo;

        public UserComboBox()
        {
            combo = new ComboBox { DisplayMemberPath = "Value", SelectedValuePath = "Key" };
            combo.SetBinding(Selector.SelectedValueProperty, new Binding("Sence") { Mode = BindingMode.TwoWay });
            Content = combo;
        }

        public override ControlType ControlType
        {
            get { return ControlType.UserCombobox; }
        }

        public string IPAddr { get; set; }

        public string ModuelID { get; set; }

        public PresetInfo Preset { get; set; } = new PresetInfo();

        /// <summary>
        /// Sets the offered presets: number to name.
        /// </summary>
        public void SetPresetData(Dictionary<int, string> presets)
        {
            combo.ItemsSource = presets;
            combo.GetBindingExpression(Selector.SelectedValueProperty)?.UpdateTarget();
        }
    }
}
