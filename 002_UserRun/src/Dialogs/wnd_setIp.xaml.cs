/*
 * Dialog that changes a device's IP address and subnet mask over the network. OK validates both
 * fields, shows a busy overlay, packs a tag_ip with the device's cpuid, the new address, the new
 * mask and the existing gateway, broadcasts it and starts a 5 s timer. The QuickIPSetted handler
 * matches replies by cpuid, reports success or failure in a popup and closes the dialog on
 * success. Either a reply or the timer expiring hides the overlay through DoDispatcher on the UI
 * thread. The window binds to the clone of the device passed in.
 */
using System;
using System.Windows;
using cOpen.Common;
using cOpen.Protocol;
using cOpen.Protocol.DataStructs;
using cOpen.Theme;
using UserRun.Models;

namespace UserRun.Dialogs {
    /// <summary>
    /// wnd_setIp.xaml 的交互逻辑
    /// </summary>
    public partial class wnd_setIp : COpenWindow {
        private System.Timers.Timer _overtimeTimer = new System.Timers.Timer();
        Device _editDev;

        public wnd_setIp(Device device) {
            InitializeComponent();
            _editDev = device.Clone();
            ConnectionSetting();
            registEvent();
            this.DataContext = _editDev;
        }

        private void registEvent() {
            CommonMsgManager.QuickIPSetted += new EventHandler<NetEventArgs>(CommonMsgManager_IPSetted);
        }

        public void unregistEvent() {
            CommonMsgManager.QuickIPSetted -= new EventHandler<NetEventArgs>(CommonMsgManager_IPSetted);
        }

        void ConnectionSetting() {
            _overtimeTimer.Elapsed += new System.Timers.ElapsedEventHandler(_timer_Elapsed);
            // 5s超时
            _overtimeTimer.Interval = 5000;
        }

        /// <summary>
        /// On timeout, only the overlay is hidden; no message is shown and the window stays open,
        /// so OK can be pressed again.
        /// </summary>
        private void _timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e) {
            this.Dispatcher.BeginInvoke(new Action(DoDispatcher));
        }
        
        void CommonMsgManager_IPSetted(object sender, NetEventArgs e) {
            try {

                // This cast expects e.obj to hold a tag_ip; any exception here, including a failed
                // cast, is swallowed by the empty catch, and only the finally block runs.
                if (((tag_ip)e.obj).cpuid == _editDev.Ssid) {
                    this.Dispatcher.BeginInvoke(new Action(delegate {
                        PopupWindow popup = new PopupWindow();
                        popup.Owner = this;
                        strCode result = e.result;

                        // Any code other than Return_OK shows the same generic error text and
                        // leaves the dialog open.
                        switch (result) {
                            case strCode.Return_OK:
                                string strok = this.TryFindResource("$Wnd_setIp_txt_ok").ToString();
                                popup.ShowMessage(strok, EnumButtonStyle.OK, EnumWndMessageType.OK);
                                this.DialogResult = true;
                                return;
                            default:
                                {
                                    string strdeftext = this.TryFindResource("$Wnd_setIp_txt_def").ToString();
                                    popup.ShowMessage(strdeftext, EnumButtonStyle.OK, EnumWndMessageType.ERROR);
                                    return;
                                }
                        }
                    }));
                }
            } catch (Exception) {
            } finally {
                // This block runs for every reply, matching or not, and hands the overlay reset
                // to the UI thread.
                _overtimeTimer.Stop();
                this.Dispatcher.BeginInvoke(new Action(DoDispatcher));
            }
        }

        private void btn_ok_Click(object sender, RoutedEventArgs e) {
            if (!Lib.IsValidIP(tBox_ip.Text.Trim())) {
                PopupWindow popup = new PopupWindow();
                popup.Owner = this;
                // Uses the add-device dialog's resource key for the invalid-IP text.
                string strIP = this.TryFindResource("$Wnd_addDevice_txt_ip").ToString();
                popup.ShowMessage(strIP, EnumButtonStyle.OK, EnumWndMessageType.ERROR);
                tBox_ip.Focus();
                tBox_ip.SelectAll();
            }
            else if (!Lib.IsValidIP(tBox_netmask.Text.Trim()) || !Lib.IsValidMask(tBox_netmask.Text.Trim())) {
                PopupWindow popup = new PopupWindow();
                popup.Owner = this;
                string strMask = this.TryFindResource("$Wnd_setIp_txt_mask").ToString();
                popup.ShowMessage(strMask, EnumButtonStyle.OK, EnumWndMessageType.ERROR);
                tBox_netmask.Focus();
                tBox_netmask.SelectAll();
            }
            else {
            gridMask.Visibility = Visibility.Visible;
            IsIndeterminatePB.IsIndeterminate = true;

            tag_ip ip_set = new tag_ip(0);
            ip_set.cpuid = _editDev.Ssid;
            // The new address and mask go through the long Address form, while the gateway is
            // copied as bytes from the edited device unchanged.
            ip_set.ipaddr = DataConvert.LongToBytes(System.Net.IPAddress.Parse(tBox_ip.Text.Trim()).Address);
            ip_set.netmask = DataConvert.LongToBytes(System.Net.IPAddress.Parse(tBox_netmask.Text.Trim()).Address);
            ip_set.gateway = _editDev.Gateway.GetAddressBytes();

            // The request goes to the limited broadcast address rather than the device's current
            // IP, and the target device is picked out by the cpuid in the payload.
            CmdManager.SetIP(System.Net.IPAddress.Parse("255.255.255.255"), DataPack.ToBytes(ip_set), string.Empty);

            _overtimeTimer.Start(); }
        }

        private void btn_cancel_Click(object sender, RoutedEventArgs e) {
            this.DialogResult = false;
        }

        /// <summary>
        /// Runs on the UI thread after a timeout and after every reply, matching or not, so calling
        /// it more than once must do no harm.
        /// </summary>
        private void DoDispatcher() {
            gridMask.Visibility = Visibility.Hidden;
            IsIndeterminatePB.IsIndeterminate = false;
            _overtimeTimer.Stop();
        }
        protected override void OnClosed(EventArgs e) {
            // QuickIPSetted is static, so detaching here keeps the closed window from being held
            // by the publisher and from handling later replies.
            unregistEvent();
            _overtimeTimer.Stop();
            base.OnClosed(e);
        }
    }
}
