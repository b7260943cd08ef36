using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace cOpen.GFigure.Controls
{
    /// <summary>
    /// Number box. DisText is the value shown and bound; text the user enters is kept within
    /// Min and Max and written to DisText on Enter or when the box loses focus. Text that is
    /// not a number is undone.
    /// </summary>
    public class TextBoxExt : TextBox
    {
        public static readonly DependencyProperty DisTextProperty = DependencyProperty.Register(
            "DisText", typeof(string), typeof(TextBoxExt),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                (d, e) => ((TextBoxExt)d).Text = (string)e.NewValue));

        public string DisText
        {
            get { return (string)GetValue(DisTextProperty); }
            set { SetValue(DisTextProperty, value); }
        }

        public double Min { get; set; } = double.MinValue;

        public double Max { get; set; } = double.MaxValue;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Key == Key.Enter)
            {
                Commit();
            }
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            Commit();
        }

        private void Commit()
        {
            if (double.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
            {
                value = Math.Max(Min, Math.Min(Max, value));
                DisText = value.ToString(CultureInfo.InvariantCulture);
            }
            Text = DisText;
        }
    }

    /// <summary>
    /// Slider of the gain panel.
    /// </summary>
    public class SliderExt : Slider
    {
    }

    /// <summary>
    /// Text label of a page; editable unless IsReadOnly.
    /// </summary>
    public class UserEditLabel : TextBox, IUserBase
    {
        public double Pt_X { get; set; }

        public double Pt_Y { get; set; }

        public int ZIndex { get; set; }
    }
}
