using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Media;
using UserRun.ViewModels;

namespace UserRun
{
    /// <summary>
    /// State shared by the program's windows and view models. Init runs once the main window
    /// exists; the local device list works without it.
    /// </summary>
    public static class CommonData
    {
        /// <summary>
        /// The UI settings (cOpen.Common.ConfigHelper.LoadUIConfigData).
        /// </summary>
        public static Dictionary<string, string> MUIConfig { get; set; }

        public static MainWindowViewModel CMainWindowViewModel { get; private set; }

        public static DeviceListViewModel DeviceListViewModel { get; private set; }

        /// <summary>
        /// One view model per logged-in device.
        /// </summary>
        public static Dictionary<IPAddress, MainViewModels> DicMainViewModels { get; private set; }

        /// <summary>
        /// DSP modules of the layout by module ID.
        /// </summary>
        public static Dictionary<string, DSPModuleParam> DicDSPModuleParam { get; private set; }

        /// <summary>
        /// The page shown now.
        /// </summary>
        public static DrawingHost MCurrentDrawingHost { get; private set; }

        /// <summary>
        /// Addresses of the devices to ask for their info: the layout's devices and the ones added
        /// by hand (LoadLocalDeviceList).
        /// </summary>
        public static Dictionary<IPAddress, bool> mListIPAddrs { get; set; }

        /// <summary>
        /// Thumbnails marking the channel groups, one per group in turn.
        /// </summary>
        public static IList<ImageSource> ListGroupImg { get; private set; }

        /// <summary>
        /// 0 = Chinese, 1 = English (cOpen.Config.Enum_Language).
        /// </summary>
        public static int CurrentLanguage { get; set; }

        /// <summary>
        /// The devices added by hand, one address a line.
        /// </summary>
        public static string LocalDeviceListFile { get; set; } = Path.Combine(AppContext.BaseDirectory, "LocalDeviceList.txt");

        public static void Init()
        {
            if (cOpen.Config.ConfigHelper.PackageInfoData != null)
            {
                CurrentLanguage = (int)cOpen.Config.ConfigHelper.PackageInfoData.defaultLanguage;
            }
            DicMainViewModels = new Dictionary<IPAddress, MainViewModels>();
            DicDSPModuleParam = new Dictionary<string, DSPModuleParam>();
            ListGroupImg = new List<ImageSource>();
            foreach (Color color in new[] { Colors.Red, Colors.Orange, Colors.Yellow, Colors.LimeGreen, Colors.Cyan, Colors.Blue, Colors.Violet, Colors.Magenta })
            {
                var square = new GeometryDrawing(new SolidColorBrush(color), null, new RectangleGeometry(new Rect(0, 0, 16, 16)));
                ListGroupImg.Add(new DrawingImage(square));
            }
            DeviceListViewModel = new DeviceListViewModel();
            // Reads Application.Current.MainWindow, so the main window must exist.
            CMainWindowViewModel = new MainWindowViewModel();
        }

        public static void SetCurrentDrawingHost(DrawingHost host)
        {
            MCurrentDrawingHost = host;
        }

        /// <summary>
        /// Adds the addresses in LocalDeviceListFile to mListIPAddrs (as a new dictionary: the
        /// one set by the layout stays the main window view model's own).
        /// </summary>
        public static void LoadLocalDeviceList()
        {
            var list = mListIPAddrs == null ? new Dictionary<IPAddress, bool>() : new Dictionary<IPAddress, bool>(mListIPAddrs);
            foreach (IPAddress ip in ReadLocalDeviceList())
            {
                if (!list.ContainsKey(ip))
                {
                    list.Add(ip, false);
                }
            }
            mListIPAddrs = list;
        }

        /// <summary>
        /// Adds ip to LocalDeviceListFile unless it is there already.
        /// </summary>
        public static void SaveLocalDeviceList(IPAddress ip)
        {
            if (!ReadLocalDeviceList().Contains(ip))
            {
                File.AppendAllLines(LocalDeviceListFile, new[] { ip.ToString() });
            }
        }

        private static List<IPAddress> ReadLocalDeviceList()
        {
            var list = new List<IPAddress>();
            if (File.Exists(LocalDeviceListFile))
            {
                foreach (string line in File.ReadAllLines(LocalDeviceListFile))
                {
                    IPAddress ip;
                    if (IPAddress.TryParse(line.Trim(), out ip))
                    {
                        list.Add(ip);
                    }
                }
            }
            return list;
        }
    }

    /// <summary>
    /// A DSP module's parameter blocks by module ID (for the mixer: a
    /// cOpen.GFigure.Models.DSP.MainMixer).
    /// </summary>
    public class DSPModuleParam
    {
        public Dictionary<string, object> DicDSPParams { get; } = new Dictionary<string, object>();
    }
}
