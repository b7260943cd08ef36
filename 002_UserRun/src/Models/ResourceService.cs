using System.Windows;

namespace UserRun.Models
{
    /// <summary>
    /// Texts of the application's resources (the language dictionaries merged in App.xaml).
    /// </summary>
    public static class ResourceService
    {
        /// <summary>
        /// The text of resource key; section names the kind of resource ("String").
        /// </summary>
        public static string GetValue(string section, string key)
        {
            return Application.Current.TryFindResource(key) as string;
        }
    }
}
