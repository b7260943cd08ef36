/*
 * Builds a modal message window in code. ShowMessage fills it with a coloured mark picked by the
 * message type, the wrapped text and an OK button, then blocks in ShowDialog until the window
 * closes. The two-argument overload passes EnumButtonStyle.OK. When IsAutoClose is set before the
 * call, a DispatcherTimer closes the window after AutoCloseTime milliseconds.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace cOpen.Theme
{
    /// <summary>
    /// Buttons of a message window.
    /// </summary>
    public enum EnumButtonStyle
    {
        OK
    }

    /// <summary>
    /// Kind of message, shown as a coloured mark beside the text.
    /// </summary>
    public enum EnumWndMessageType
    {
        OK,
        ERROR,
        WARNING
    }

    /// <summary>
    /// Modal message window with an OK button. With IsAutoClose it closes itself after
    /// AutoCloseTime milliseconds.
    /// </summary>
    public class PopupWindow : COpenWindow
    {
        public PopupWindow()
        {
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            ShowInTaskbar = false;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // 3000 ms is 3 seconds. IsAutoClose starts false, so the window only closes itself
            // once a caller sets it.
            AutoCloseTime = 3000;
        }

        public bool IsAutoClose { get; set; }

        /// <summary>
        /// Milliseconds before an auto-closing window closes.
        /// </summary>
        public int AutoCloseTime { get; set; }

        public void ShowMessage(string message, EnumWndMessageType messageType)
        {
            ShowMessage(message, EnumButtonStyle.OK, messageType);
        }

        /// <summary>
        /// Shows the message and returns when the window closes.
        /// </summary>
        public void ShowMessage(string message, EnumButtonStyle buttonStyle, EnumWndMessageType messageType)
        {
            var mark = new TextBlock
            {
                FontSize = 24,
                Margin = new Thickness(0, 0, 12, 0),
                VerticalAlignment = VerticalAlignment.Center
            };
            // ERROR and WARNING get their own marks; OK and any other value fall to the green
            // tick.
            switch (messageType)
            {
                case EnumWndMessageType.ERROR:
                    mark.Text = "\u2716";
                    mark.Foreground = Brushes.Red;
                    break;
                case EnumWndMessageType.WARNING:
                    mark.Text = "!";
                    mark.Foreground = Brushes.DarkOrange;
                    break;
                default:
                    mark.Text = "\u2714";
                    mark.Foreground = Brushes.Green;
                    break;
            }
            // With wrapping, MaxWidth 400 keeps a long message from widening the SizeToContent
            // window; the text grows downward instead.
            var text = new TextBlock
            {
                Text = message,
                TextWrapping = TextWrapping.Wrap,
                MaxWidth = 400,
                VerticalAlignment = VerticalAlignment.Center
            };
            // IsDefault and IsCancel are both true, so Enter and Escape press OK as well as a
            // click.
            var ok = new Button
            {
                Content = "OK",
                MinWidth = 80,
                IsDefault = true,
                IsCancel = true,
                HorizontalAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 12, 0, 0)
            };
            ok.Click += (s, e) => Close();

            var line = new StackPanel { Orientation = Orientation.Horizontal };
            line.Children.Add(mark);
            line.Children.Add(text);
            var panel = new StackPanel { Margin = new Thickness(16) };
            panel.Children.Add(line);
            panel.Children.Add(ok);
            Content = panel;

            // ShowMessage blocks, so IsAutoClose and AutoCloseTime must be set before the call.
            if (IsAutoClose)
            {
                var timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(AutoCloseTime) };
                timer.Tick += (s, e) =>
                {
                    // Stopping first makes the timer fire only once.
                    timer.Stop();
                    Close();
                };
                // Stops the timer when the window is closed by OK or Escape, so no tick comes
                // after closing.
                Closed += (s, e) => timer.Stop();
                timer.Start();
            }
            // ShowDialog runs a nested dispatcher loop, which lets the timer tick while the call
            // waits.
            ShowDialog();
        }
    }
}
