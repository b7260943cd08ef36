/*
 * Hosts the main WPF window: it applies saved UI, package branding and language settings, wires
 * the title-bar buttons and several option checkboxes, and shuts down network state when closing.
 * The constructor stores an optional file path and applies the settings; the heavier startup in
 * Init runs only once the window has loaded, and the file is opened after that. Two checkbox flags
 * live in PlayHelper; only the channel flag is written to the exe config file and read back at
 * startup. Closing stops every UDP helper before shutting down the application.
 */
using cOpen.Common;
using cOpen.Config;
using cOpen.GFigure;
using cOpen.Protocol;
using cOpen.Theme;
using cOpen.Theme.CDock;
using UserRun.Models;
using cOpen.Theme.CDock.Controls;
using cOpen.Theme.CDock.Layout;
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;


namespace UserRun
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow :COpenWindow
    {
        private string gl_str_fileName;

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        public MainWindow(string filePath)
        {
            // Attaching an empty handler keeps the event field non-null, so forwarding it to each
            // drawing in Dc_system_DrawingAttach always passes a real delegate.
            this.UnhandledException += delegate { };
            // Must run before InitWindow, which sets named controls such as cbox_enableWarning and
            // borer_logo.
            InitializeComponent();
            gl_str_fileName = filePath;
            InitWindow();
        }
        #region Init
        private void InitWindow()
        {
         
            // Order: common UI config first, then the channel checkbox from app settings, then
            // logo and language, then the warning checkbox from PlayHelper.EnablePlay.
            LoadCommonCfg();
            ReadLeftTabCfg();
            InitPackageConfig();
            cbox_enableWarning.IsChecked = PlayHelper.EnablePlay;

        }
        private void InitPackageConfig()
        {
            // Any failure here, such as a bad Base64 string, is swallowed; icon, logo and language
            // then stay as they were.
            try
            {
                cOpen.Config.ConfigHelper.ReadPackageInfoData();
                if (cOpen.Config.ConfigHelper.PackageInfoData == null)
                    return;
                byte[] data = Convert.FromBase64String(cOpen.Config.ConfigHelper.PackageInfoData.logo.iconData);

                if (data != null)
                {
                    this.Icon = Lib.ByteArrayToBitmapImage(data);
                }
                byte[] bytes = Convert.FromBase64String(cOpen.Config.ConfigHelper.PackageInfoData.logo.logoData);
                if (bytes != null)
                {
                    var bitmap = Lib.ByteArrayToBitmapImage(bytes);
                    var imgbrush = new ImageBrush(bitmap);
                    imgbrush.Stretch = System.Windows.Media.Stretch.Uniform;
                    borer_logo.Background = imgbrush;
                    // A height that is not positive falls back to 35; for example 0 or -10 becomes
                    // 35, while 50 stays 50.
                    if (!(cOpen.Config.ConfigHelper.PackageInfoData.logo.height > 0))
                        cOpen.Config.ConfigHelper.PackageInfoData.logo.height = 35;
                    borer_logo.Height = cOpen.Config.ConfigHelper.PackageInfoData.logo.height;
                    borer_logo.Margin = new Thickness(0, cOpen.Config.ConfigHelper.PackageInfoData.logo.margin_top, 0, 0);
                    borer_logo.Visibility = Visibility.Visible;
                }
                // Runs only if both images decoded, because an earlier exception skips this line.
                ChangeSoftwareLanguage(cOpen.Config.ConfigHelper.PackageInfoData.defaultLanguage);
            }
            catch (Exception) { }
        }

        private void LoadCommonCfg()
        {
            var cfg = cOpen.Common.ConfigHelper.LoadUIConfigData();
            if (cfg != null)
            {
                CommonData.MUIConfig = cfg;
            }
        }
        private void ChangeSoftwareLanguage( Enum_Language value)
        {
            // Copies the merged dictionaries into a list, so the search below does not run over a
            // collection that is then changed.
            List<ResourceDictionary> dicList = new List<ResourceDictionary>();
            foreach (ResourceDictionary dictionary in Application.Current.Resources.MergedDictionaries)
            {
                dicList.Add(dictionary);
            }

            string requestedCulture = string.Empty;
            // Any value other than EN, CH included, selects the Chinese dictionary.
            switch (value)
            {
                case Enum_Language.CH:
                    requestedCulture = "CNLanguage.xaml";
                    break;
                case Enum_Language.EN:
                    requestedCulture = "USLanguage.xaml";
                    break;
                default:
                    requestedCulture = "CNLanguage.xaml";
                    break;
            }
            ResourceDictionary resourceDictionarytarget = dicList.FirstOrDefault(d => d.Source.OriginalString.Equals(requestedCulture));
            // Removing and re-adding moves the dictionary to the end of MergedDictionaries; WPF
            // takes later merged dictionaries first, so its strings override the other language's.
            Application.Current.Resources.MergedDictionaries.Remove(resourceDictionarytarget);
            Application.Current.Resources.MergedDictionaries.Add(resourceDictionarytarget);
        }
        private void pan_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var layoutPane = sender as LayoutAnchorable;
            if (layoutPane != null)
            {
            }
        }
        #endregion
        #region Event

        //受控交互准备好信号
        public event EventHandler ReadyForInteraction;
        public event EventHandler<UnhandledExceptionNotificationEventArgs> UnhandledException;

        protected virtual void Dc_system_DrawingAttach(cOpen.GFigure.Drawing dw_system)
        {
            dw_system.BehaviorChanged += Dw_system_BehaviorChanged;
            // Adds the window's own subscribers, as they are at this moment, to the drawing's
            // event; handlers added to the window later are not forwarded.
            dw_system.UnhandledException += this.UnhandledException;
        }
        private void Dw_system_BehaviorChanged(Behavior obj)
        {
        }

        private void OnReadyForInteraction(object sender, EventArgs e)
        {
            if (ReadyForInteraction != null) ReadyForInteraction(sender, e);
        }
        private void Btn_Close(object sender, RoutedEventArgs e)
        {
            Application.Current.Shutdown();
        }
        private void Btn_Max(object sender, RoutedEventArgs e)
        {
            WndMaximizeClick();
        }
        private void Btn_Min(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// Builds a new WindowInteropHelper on each read; its Handle is zero until the native
        /// window exists.
        /// </summary>
        protected IntPtr CriticalHandle
        {
            get
            {
                return new WindowInteropHelper(this).Handle;
            }
        }

        private void DBorder_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A double-click toggles maximize; a single left press instead starts a window drag.
            if (e.ClickCount == 2)
            {
                WndMaximizeClick();
            }
            else if (e.ChangedButton == MouseButton.Left)
            {
                // Capture is released first so the message sent to the window's own handle gets
                // the mouse press rather than this border.
                ReleaseCapture();
                SendMessage(CriticalHandle, 0xA1, 0x2, 0);
            }
        }
        private void WndMaximizeClick()
        {
            // Only Normal switches to Maximized; Maximized or Minimized both return to Normal.
            if (WindowState == WindowState.Normal)
            {
                WindowState = WindowState.Maximized;
            }
            else
            {
                WindowState = WindowState.Normal;
            }
        }

        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseDown(e);
            // Preview runs while the event tunnels, before child controls, so any press anywhere
            // in the window hides the shared colour picker.
            cOpen.GFigure.CommonData.WndColorPicker.Hide();

        }
        private void Init()
        {
            CommonData.Init();
            cOpen.GFigure.CommonData.Init();//GFigure的参数初始化
            // The view model gets the document pane before it becomes the DataContext, so bindings
            // see a ready model.
            CommonData.CMainWindowViewModel.DocPane = documentPane;
            this.DataContext = CommonData.CMainWindowViewModel;
            UDPCollection.GetMultiNetIp();
            ParamManagerCollection.InitNetInfo();
            HelperCollection.DicMsgManager.Clear();
            // Started last, after the message dictionary is cleared, and tied to this window's
            // Dispatcher.
            CommonMsgManager.Start(this.Dispatcher);
        }

        private void Global_LoadWindowEvent(object sender, RoutedEventArgs e)
        {
            // Runs on load rather than in the constructor; the file is opened only after Init has
            // set up the view model.
            Init();
            if (!string.IsNullOrEmpty(gl_str_fileName))
            {
                CommonData.CMainWindowViewModel.OpenJsonFile(gl_str_fileName);
            }
            // Shows the menu row and puts the document tab headers into floating mode.
            AddMainMenuItem();
        }
        #endregion

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        #region 全屏操作区域
        private void HideMainMenuItem()
        {
            // A height of 0 collapses the menu row; AddMainMenuItem brings it back to 60.
            grid_menu.Height = 0;
            if (dockManager.LayoutDocumentPaneControl != null)
                dockManager.LayoutDocumentPaneControl.IsTabItemHeaderFloatting = Enum_TabStatus.HIDE;
        }

        private void AddMainMenuItem()
        {
            grid_menu.Height = 60;
            dockManager.LayoutDocumentPaneControl.IsTabItemHeaderFloatting = Enum_TabStatus.FLOATTING;
        }
        #endregion

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            cOpen.GFigure.CommonData.WndColorPicker.Close();

            // Stops every per-address UDP helper, empties the dictionary, then stops the shared
            // helper.
            foreach (UDPSingle item in cOpen.Protocol.UDPCollection.DicUDPHelper.Values)
            {
                item.UdpEnd();
            }
            cOpen.Protocol.UDPCollection.DicUDPHelper.Clear();
            cOpen.Protocol.UDPCollection.CommonUDP.UdpEnd();
            // Shuts down the application before the base closing handlers run.
            Application.Current.Shutdown();
            base.OnClosing(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Escape always asks the view model to leave full-screen mode.
            if (e.Key == Key.Escape)
            {
                CommonData.CMainWindowViewModel.EndFullScreen();
            }
        }

        private void ChangeScanMode(bool? IsChecked)
        {
            try
            {
                Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // Stores "true" or "false"; a null IsChecked or a missing IsChanMode key throws
                // and is ignored by the catch, and nothing is saved.
                configuration.AppSettings.Settings["IsChanMode"].Value = IsChecked.Value ? "true" : "false";
                configuration.Save(ConfigurationSaveMode.Modified);
                // Without the refresh, later reads through ConfigurationManager.AppSettings would
                // still return the cached old value.
                ConfigurationManager.RefreshSection("appSettings");//重新加载新的配置文件
            }
            catch (Exception)
            {
            }
        }

        private void ReadLeftTabCfg()
        {
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Reads the config file directly through OpenExeConfiguration rather than the cached
            // appSettings section.
            var value = configuration.AppSettings.Settings["IsChanMode"].Value;
            // Only the exact lowercase "true" turns the mode on; "True", empty or any other value
            // turns it off.
            if (value == "true")
            {
                PlayHelper.EnableChanPlay = true;
                cbox_enableChanWarning.IsChecked = true;
            }   
            else
            {
                PlayHelper.EnableChanPlay = false;
                cbox_enableChanWarning.IsChecked = false;
            }
        }
        private void cbox_enableChanWarning_Unchecked(object sender, RoutedEventArgs e)
        {
            PlayHelper.EnableChanPlay = false;
            // Each toggle sets the flag first and then writes the same value to the config file,
            // so the next start restores it.
            ChangeScanMode(PlayHelper.EnableChanPlay);
        }
        private void cbox_enableChanWarning_Checked(object sender, RoutedEventArgs e)
        {
            PlayHelper.EnableChanPlay = true;
            ChangeScanMode(PlayHelper.EnableChanPlay);

        }
        private void cbox_enableWarning_Checked(object sender, RoutedEventArgs e)
        {
            // This warning flag lives in memory only and is not saved to the config file.
            PlayHelper.EnablePlay = true;
        }
        private void cbox_enableWarning_Unchecked(object sender, RoutedEventArgs e)
        {
            PlayHelper.EnablePlay = false;
        }

        private void OpenLog_Click(object sender, RoutedEventArgs e)
        {
            if (Directory.Exists(LogHelper.LogPath))
            {
                // Quotes the path so Explorer gets folders with spaces as one argument.
                Process.Start("explorer.exe", "\"" + LogHelper.LogPath + "\"");
            }
            else
            {
                PopupWindow wnd = new PopupWindow();
                wnd.Owner = this;
                wnd.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                // The message text comes from the language dictionary under NoFoundLog, so it
                // follows the chosen language.
                wnd.ShowMessage(Application.Current.TryFindResource("NoFoundLog").ToString(), EnumButtonStyle.OK, EnumWndMessageType.OK);
            }
        }

        private void Btn_Equipment_Click(object sender, RoutedEventArgs e)
        {
            // Looks for Instructions.pdf in the folder of the running executable.
            string path = Process.GetCurrentProcess().MainModule.FileName;
            path = Path.GetDirectoryName(path);
            string file = Path.Combine(path, "Instructions.pdf");
            if (File.Exists(file))
            {
                // Hands the PDF to Explorer, which opens it with the file type's default program.
                Process.Start("explorer.exe", "\"" + file + "\"");
            }
            else
            {
                PopupWindow wnd = new PopupWindow();
                wnd.Owner = this;
                wnd.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                wnd.ShowMessage(Application.Current.TryFindResource("NoFoundInstructions").ToString(), EnumButtonStyle.OK, EnumWndMessageType.OK);
            }
        }

        private void cbtn_savePreset_Checked(object sender, RoutedEventArgs e)
        {
            // Sends the save notification before the confirmation is shown.
            CommonMsgManager.NotifySavePresetClicked();
            PopupWindow wnd = new PopupWindow();
            wnd.IsAutoClose = true;
            // The popup has no owner and closes itself after 2000 ms.
            wnd.AutoCloseTime = 2000;
            wnd.ShowMessage(this.TryFindResource("SaveSuccess").ToString(), EnumWndMessageType.OK);
        }

        private void Cbtn_deviceList_Click(object sender, RoutedEventArgs e)
        {
            deviceList.IsExpanded = !deviceList.IsExpanded;
        }

        private void gridMask_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var control = e.Source as FrameworkElement;
            // The position is taken relative to the element the press came from, not to the device
            // list itself.
            var p = Mouse.GetPosition(control);
            // A press to the right of the expander's width closes it; for example, with a width of
            // 300, X = 450 collapses it and X = 120 keeps it open.
            if (deviceList.Width < p.X)
            {
                deviceList.IsExpanded = false;
            }
        }
    }
}
