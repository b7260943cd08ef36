using System.Configuration;
using System.Net;
using System.Windows;
using cOpen.Theme;
using UserRun.Models;
using cOpen.Common;

namespace UserRun
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Points the protocol at App.config's DevicePort and BroadcastAddress when set, then
        /// opens the main window on the layout file named on the command line (none: empty).
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            int port;
            if (int.TryParse(ConfigurationManager.AppSettings["DevicePort"], out port))
            {
                cOpen.Protocol.ProtocolSettings.DevicePort = port;
            }
            IPAddress broadcast;
            if (IPAddress.TryParse(ConfigurationManager.AppSettings["BroadcastAddress"], out broadcast))
            {
                cOpen.Protocol.ProtocolSettings.BroadcastAddress = broadcast;
            }
            new MainWindow(e.Args.Length > 0 ? e.Args[0] : string.Empty).Show();
        }
    }
}
