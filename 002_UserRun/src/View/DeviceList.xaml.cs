/*
 * Shows the shared device list and runs a device search each time the control is expanded. Setting
 * IsExpanded to true raises Expanded, whose handler queues InitDevSync on the dispatcher.
 * InitDevSync clears the list, reloads locally saved devices, starts a network search, asks each
 * known address for device info and shows a mask with a spinning progress ring. Two 500 ms timers
 * then run in turn: hideTimer starts refeashTimer, which sorts and binds the results, hides the
 * mask and drops devices that have no message manager. Buttons edit a device's IP, log in to every
 * device or add a device by address.
 */
using cOpen.Protocol;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using UserRun.Dialogs;
using UserRun.Models;

namespace UserRun.View
{
    /// <summary>
    /// DeviceList.xaml 的交互逻辑
    /// </summary>
    public partial class DeviceList : UserControl
    {
        /// <summary>
        /// Each timer stops itself on its first tick, so one search reads its results about one
        /// second after hideTimer starts.
        /// </summary>
        DispatcherTimer hideTimer, refeashTimer;

        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        /// <summary>
        /// The property binds two-way by default, so a bound source can open or close the list.
        /// </summary>
        public static readonly DependencyProperty IsExpandedProperty =
            DependencyProperty.Register("IsExpanded", typeof(bool), typeof(DeviceList),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    new PropertyChangedCallback(OnIsExpandedChanged)));

        public event RoutedEventHandler Expanded
        {
            add { AddHandler(ExpandedEvent, value); }
            remove { RemoveHandler(ExpandedEvent, value); }
        }

        /// <summary>
        /// A change to true raises Expanded and a change to false raises Closed.
        /// </summary>
        static void OnIsExpandedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DeviceList menu = d as DeviceList;
            if ((bool)e.NewValue == true)
                menu.RaiseEvent(new RoutedEventArgs(ExpandedEvent));
            if ((bool)e.NewValue == false)
                menu.RaiseEvent(new RoutedEventArgs(ClosedEvent));
        }

        /// <summary>
        /// Expanded事件
        /// </summary>
        public static readonly RoutedEvent ExpandedEvent =
            EventManager.RegisterRoutedEvent("Expanded", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DeviceList));

        public event RoutedEventHandler Closed
        {
            add { AddHandler(ClosedEvent, value); }
            remove { RemoveHandler(ClosedEvent, value); }
        }

        /// <summary>
        /// Closed事件
        /// </summary>
        public static readonly RoutedEvent ClosedEvent =
            EventManager.RegisterRoutedEvent("Closed", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DeviceList));

        public DeviceList()
        {
            hideTimer = new DispatcherTimer();
            refeashTimer = new DispatcherTimer();
            InitializeComponent();
            hideTimer.Interval = new TimeSpan(0, 0, 0, 0, 500);
            hideTimer.Tick += HideTimer_Tick;
            refeashTimer.Interval = new TimeSpan(0, 0, 0, 0, 500);
            refeashTimer.Tick += RefeashTimer_Tick;
            // Listening to its own Expanded event ties the search to the IsExpanded property,
            // whether it is set from code or through a binding.
            Expanded += Main_Expanded;
        }

        /// <summary>
        /// This runs once per search, after both delays, so replies that arrive later than that are
        /// not counted.
        /// </summary>
        void RefeashTimer_Tick(object sender, EventArgs e)
        {
            refeashTimer.Stop();
            CommonData.DeviceListViewModel.SortDevices();
            this.DataContext = CommonData.DeviceListViewModel;
            gridMask.Visibility = Visibility.Hidden;
            progressRing.IsIndeterminate = false;
            // The loop walks a ToList copy, so Remove can change the bound collection without
            // breaking the enumeration.
            List<Device> temp = CommonData.DeviceListViewModel.DeviceList.ToList();
            foreach (Device dev in temp)
            {
                // Devices whose IP has no entry in HelperCollection.DicMsgManager are removed from
                // the list.
                if (!HelperCollection.DicMsgManager.ContainsKey(dev.IPAddr))
                {
                    CommonData.DeviceListViewModel.DeviceList.Remove(dev);
                }
            }
        }

        void HideTimer_Tick(object sender, EventArgs e)
        {
            hideTimer.Stop();
            refeashTimer.Start();
        }

        void Main_Expanded(object sender, RoutedEventArgs e)
        {
            if (IsExpanded)
                InitDevList();
        }

        void InitDevList()
        {
            // BeginInvoke queues the search on the UI thread rather than running it inside the
            // property-change callback that raised Expanded.
            Dispatcher.BeginInvoke(new Action(InitDevSync));
        }

        private void Button_InitDevList(object sender, RoutedEventArgs e)
        {
            InitDevList();
        }

        private void Button_Clicked(object sender, RoutedEventArgs e)
        {
            Button one = sender as Button;
            if(one != null && one.Tag != null)
            {
                // The button's Tag holds a device Ssid, and int.Parse throws if it is not numeric;
                // only the first device with that Ssid is edited.
                int ssid = int.Parse(one.Tag.ToString());
                foreach (Device dev in CommonData.DeviceListViewModel.DeviceList)
                {
                    if(dev.Ssid == ssid)
                    {
                        wnd_setIp wnd = new wnd_setIp(dev);
                        wnd.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                        if(wnd.ShowDialog().Value)
                        {
                            // An accepted dialog starts a new search, so the list shows the
                            // changed address.
                            InitDevList();
                        }
                        break;
                    }
                }
            }
        }

        private void Button_LoginAllClick(object sender, RoutedEventArgs e)
        {
            foreach (Device dev in CommonData.DeviceListViewModel.DeviceList)
            {
                NICSelectHelper helper = new NICSelectHelper();
                // The callback receives the local address chosen for this device and skips devices
                // without a UDP helper. It binds the UDP helper to that local address before
                // logging in and requesting all info.
                helper.StartSelect(dev.IPAddr, (selectedIP) =>
                {
                    if (UDPCollection.DicUDPHelper.ContainsKey(dev.IPAddr))
                    {
                        UDPCollection.DicUDPHelper[dev.IPAddr].UdpSetLocalIP(selectedIP.Address);
                        CmdManager.LoginDev(dev.IPAddr);
                        // DicMsgManager is indexed without a check, so the device also needs a
                        // message manager entry.
                        HelperCollection.DicMsgManager[dev.IPAddr].UpdateMultiPackProcess();
                        CmdManager.GetAllInfoV2(dev.IPAddr);
                        CommonMsgManager.NotfyGetCmdInfoREQ(null);
                    }
                });
            }
        }

        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            wnd_addDevice wnd = new wnd_addDevice();
            wnd.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            if(wnd.ShowDialog().Value)
            {
                // The added address is saved to the local list before the search list is opened.
                CommonData.SaveLocalDeviceList(wnd.AddedDevIP);
                CommonMsgManager.NotifyOpenSearchList();
            }
        }

        private void ContextMenuEventHandler(object sender, ContextMenuEventArgs e)
        {
            // Marking the event handled stops the context menu from opening.
            e.Handled = true;
        }

        void InitDevSync()
        {
            UDPCollection.GetMultiNetIp();

            // The timers start before the early return below, so the mask is always hidden again
            // after a search.
            hideTimer.Start();
            gridMask.Visibility = Visibility.Visible;
            progressRing.IsIndeterminate = true;

            // The list and the previous search results are cleared first, so each search starts
            // from an empty state.
            CommonData.DeviceListViewModel.DeviceList.Clear();
            CommonData.LoadLocalDeviceList();
            DevManager.SearchedDevices.Clear();
            CmdManager.SearchNetDevices();
            // With no known addresses, no info requests are sent, but the timers still finish the
            // search.
            if (CommonData.mListIPAddrs == null || CommonData.mListIPAddrs.Count == 0)
            {
                return;
            }
            foreach (IPAddress addr in CommonData.mListIPAddrs.Keys)
            {
                CmdManager.GetDeviceInfo(addr);
            }
        }
    }
}
