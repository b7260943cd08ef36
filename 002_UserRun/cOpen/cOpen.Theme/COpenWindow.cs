using System.Windows;

namespace cOpen.Theme
{
    /// <summary>
    /// Base window of the program's main window and dialogs.
    /// </summary>
    public class COpenWindow : Window
    {
    }
}
