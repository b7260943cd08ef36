/*
 * Dialog that asks for an IP address and confirms that a device answers there before closing with
 * a true result. A valid entry is stored in ipaddr and AddedDevIP, a device-info query is sent,
 * and a 200 ms timer resends the query while retries remain; once they run out, a later tick stops
 * the timer and shows a timeout warning. Replies arrive through the static DevicesGetted event,
 * and timer ticks arrive off the UI thread, so both hand their UI work to the Dispatcher. Closing
 * the window detaches both handlers and disposes the timer.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using cOpen.Common;
using cOpen.Protocol;
using cOpen.Theme;

namespace UserRun.Dialogs {
    /// <summary>
    /// wnd_addDevice.xaml 的交互逻辑
    /// </summary>
    public partial class wnd_addDevice : COpenWindow {
        private System.Timers.Timer _overtimeTimer = new System.Timers.Timer();
        IPAddress ipaddr;
        /// <summary>
        /// Resends left before the timeout warning; it is reset to 4 when a search starts, when the
        /// device answers and when the timeout fires.
        /// </summary>
        int reFindCounter = 4;
        public IPAddress AddedDevIP;

        public wnd_addDevice() {
            InitializeComponent();
            ConnectionSetting();
            registEvent();
        }

        void ConnectionSetting() {
            _overtimeTimer.Interval = 200;
        }

        /// <summary>
        /// Runs on a thread-pool thread. With the counter at 4, the ticks at about 200, 400, 600
        /// and 800 ms each resend and count down to 0, and the tick near 1000 ms takes the else
        /// branch, so the device gets five queries in all before the warning.
        /// </summary>
        private void _timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e) {
            if (reFindCounter > 0) {
                reFindCounter --;
                CmdManager.GetDeviceInfo(ipaddr);
            }
            else {
                this.Dispatcher.BeginInvoke(new Action(delegate {
                    _overtimeTimer.Stop();
                    reFindCounter = 4;
                    PopupWindow popup = new PopupWindow();
                    popup.Owner = this;
                    string strOvertime = this.TryFindResource("$Wnd_addDevice_txt_overtime").ToString();
                    popup.ShowMessage(strOvertime, EnumButtonStyle.OK, EnumWndMessageType.WARNING);
                }));
            }
        }

        private void registEvent() {
            CommonMsgManager.DevicesGetted += new EventHandler<NetEventArgs>(CommonMsgManager_DevicesGetted);
            _overtimeTimer.Elapsed += new System.Timers.ElapsedEventHandler(_timer_Elapsed);
        }

        private void unregistEvent() {
            CommonMsgManager.DevicesGetted -= new EventHandler<NetEventArgs>(CommonMsgManager_DevicesGetted);
            _overtimeTimer.Elapsed -= new System.Timers.ElapsedEventHandler(_timer_Elapsed);
        }

        void CommonMsgManager_DevicesGetted(object sender, NetEventArgs e) {
            this.Dispatcher.BeginInvoke(new Action(delegate {
                // A reply from another address fails the Equals test and is ignored, as is any
                // reply that arrives before OK has set ipaddr.
                if (e.IP.Equals(ipaddr) && this.IsVisible) {
                    reFindCounter = 4;
                    _overtimeTimer.Stop();
                    // Setting DialogResult closes the dialog, and the caller can then read
                    // AddedDevIP for the confirmed address.
                    this.DialogResult = true;
                }
            }));
        }

        private void btn_ok_Click(object sender, RoutedEventArgs e) {
            if (!Lib.IsValidIP(tBox_ip.Text.Trim())) {
                PopupWindow popup = new PopupWindow();
                popup.Owner = this;
                string strIP = this.TryFindResource("$Wnd_addDevice_txt_ip").ToString();
                popup.ShowMessage(strIP, EnumButtonStyle.OK, EnumWndMessageType.ERROR);
                tBox_ip.Focus();
                tBox_ip.SelectAll();
            }
            else {
                ipaddr = IPAddress.Parse(tBox_ip.Text.Trim());
                // AddedDevIP is set before any reply, so after a cancel or timeout it still holds
                // the last address tried.
                AddedDevIP = ipaddr;
                CmdManager.GetDeviceInfo(ipaddr);
                reFindCounter = 4; 
                _overtimeTimer.Start();
            }
            
        }

        private void btn_cancel_Click(object sender, RoutedEventArgs e) {
            this.DialogResult = false;
        }

        protected override void OnClosed(EventArgs e) {
            // DevicesGetted is static, so without detaching here the publisher would keep this
            // window reachable and keep calling its handler after it closes.
            unregistEvent();
            _overtimeTimer.Stop();
            _overtimeTimer.Dispose();
            base.OnClosed(e);
        }
    }
}
