using System.Windows;

namespace cOpen.GFigure
{
    /// <summary>
    /// Shared state of the figure controls.
    /// </summary>
    public static class CommonData
    {
        private static ColorPickerWindow wndColorPicker;

        /// <summary>
        /// The one colour picker window; created on first use, on the UI thread.
        /// </summary>
        public static ColorPickerWindow WndColorPicker
        {
            get { return wndColorPicker ?? (wndColorPicker = new ColorPickerWindow()); }
        }

        /// <summary>
        /// Prepares the shared state; call once on the UI thread at start.
        /// </summary>
        public static void Init()
        {
            _ = WndColorPicker;
        }
    }

    /// <summary>
    /// Tool window for picking a colour; hidden until shown.
    /// </summary>
    public class ColorPickerWindow : Window
    {
        public ColorPickerWindow()
        {
            WindowStyle = WindowStyle.ToolWindow;
            ShowInTaskbar = false;
            Topmost = true;
            SizeToContent = SizeToContent.WidthAndHeight;
        }
    }
}
