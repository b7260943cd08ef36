/*
 * Holds one device's network, serial-port and identity settings and exposes them as
 * change-notifying properties for WPF binding, with validation of the device name. Properties are
 * filled from a devInfo record or copied by Clone. The Name and IPAddr setters also write back
 * into that DevInfo record. Connection work is keyed by IPAddr across shared static maps:
 * HelperCollection.DicMsgManager supplies the message manager whose pulse and login events this
 * object subscribes to, and ParamManagerCollection and DevManager are consulted on disconnect. The
 * two commands toggle between UDP and serial connections through ConnectDev and DisConnectDev.
 * StartPuls and StopPuls manage the heartbeat worker threads that incoming pulse events are
 * forwarded to.
 */
using SimpleMvvmToolkit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Timers;
using System.Windows;

using cOpen.Common;
using cOpen.Protocol;
using cOpen.Protocol.DataStructs;
using System.ComponentModel;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using cOpen.Config;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace UserRun.Models
{
    public class Device : INotifyPropertyChanged, IDataErrorInfo
    {
        /// <summary>
        /// Always empty, so a binding that reads IDataErrorInfo sees object-level errors as none
        /// and only the per-property indexer can report a problem.
        /// </summary>
        public string Error
        {  
            get { return string.Empty; }
        }

        #region PropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null check makes raising with no subscribers a no-op; property names are passed as
        /// literal strings, so renaming a property requires updating its string here too.
        /// </summary>
        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #region 主设备标志位
        /// <summary>
        /// Public field: writing it directly skips NotifyPropertyChanged, so bound views only
        /// refresh when DevMaster is used.
        /// </summary>
        public bool dev_master;
        public bool DevMaster
        {
            get { return dev_master; }
            set { dev_master = value; NotifyPropertyChanged("DevMaster"); }
        }
        #endregion

        #region CC:RJ45
        private bool CCswitch;
        public bool CCSwitch
        {
            get { return CCswitch; }
            set { CCswitch = value; NotifyPropertyChanged("CCSwitch"); }
        }
        #endregion

        #region 主设备IP
        private IPAddress dm_ipaddr;
        public IPAddress DmIpaddr
        {
            get { return dm_ipaddr; }
            set { dm_ipaddr = value; NotifyPropertyChanged("DmIpaddr"); }
        }
        #endregion

        #region UDP端口/RJ45端口
        private int udpPort;
        public int UDPPort
        {
            get { return udpPort; }
            set { udpPort = value; NotifyPropertyChanged("UDPPort"); }
        }
        #endregion

        #region RS232波特率
        private Enum_BaudRate baudRate232;
        public Enum_BaudRate BaudRate232
        {
            get { return baudRate232; }
            set { baudRate232 = value; NotifyPropertyChanged("BaudRate232"); }
        }
        #endregion
        #region RS232检验位
        private Enum_CheckBit checkBit232;
        public Enum_CheckBit CheckBit232
        {
            get { return checkBit232; }
            set { checkBit232 = value; NotifyPropertyChanged("CheckBit232"); }
        }
        #endregion
        #region RS232停止位
        private Enum_StopBit stopBit232;
        public Enum_StopBit StopBit232
        {
            get { return stopBit232; }
            set { stopBit232 = value; NotifyPropertyChanged("StopBit232"); }
        }
        #endregion
        #region RS232数据位
        private Enum_DataBit dataBit232;
        public Enum_DataBit DataBit232
        {
            get { return dataBit232; }
            set { dataBit232 = value; NotifyPropertyChanged("DataBit232"); }
        }
        #endregion

        #region RS485波特率
        private Enum_BaudRate baudRate485;
        public Enum_BaudRate BaudRate485
        {
            get { return baudRate485; }
            set { baudRate485 = value; NotifyPropertyChanged("BaudRate485"); }
        }
        #endregion
        #region RS485检验位
        private Enum_CheckBit checkBit485;
        public Enum_CheckBit CheckBit485
        {
            get { return checkBit485; }
            set { checkBit485 = value; NotifyPropertyChanged("CheckBit485"); }
        }
        #endregion
        #region RS485停止位
        private Enum_StopBit stopBit485;
        public Enum_StopBit StopBit485
        {
            get { return stopBit485; }
            set { stopBit485 = value; NotifyPropertyChanged("StopBit485"); }
        }
        #endregion
        #region RS485数据位
        private Enum_DataBit dataBit485;
        public Enum_DataBit DataBit485
        {
            get { return dataBit485; }
            set { dataBit485 = value; NotifyPropertyChanged("DataBit485"); }
        }
        #endregion
        #region 连接方式
        private Enum_CanConnectType connecttedType;
        /// <summary>
        /// Records which transport the live connection uses; IsOnline and both connect commands
        /// branch on it, and it only notifies when the value actually changes.
        /// </summary>
        public Enum_CanConnectType ConnecttedType
        {
            get { return connecttedType; }
            set
            {
                if (connecttedType != value)
                {
                    connecttedType = value;
                    NotifyPropertyChanged("ConnecttedType");
                }
            }
        }
        #endregion
        #region 可连接方式
        private Enum_CanConnectType canConnectType;
        /// <summary>
        /// Maps the enum onto the two capability flags; a value outside the three listed cases
        /// leaves both flags as they were, and no PropertyChanged is raised for CanConnectType
        /// itself.
        /// </summary>
        public Enum_CanConnectType CanConnectType
        {
            get { return canConnectType; }
            set
            {
                canConnectType = value;
                switch (value)
                {
                    case Enum_CanConnectType.UDP:
                        CanConnectNet = true;
                        CanConnectSerailPort = false;
                        break;
                    case Enum_CanConnectType.SERIALPORT:
                        CanConnectNet = false;
                        CanConnectSerailPort = true;
                        break;
                    case Enum_CanConnectType.UDPANDSERAILPORT:
                        CanConnectNet = true;
                        CanConnectSerailPort = true;
                        break;
                }
            }
        }
        #endregion
        #region CanConnectNet
        private bool canConnectNet;
        public bool CanConnectNet
        {
            get { return canConnectNet; }
            set
            {
                if (canConnectNet != value)
                {
                    canConnectNet = value;
                    NotifyPropertyChanged("CanConnectNet");
                }
            }
        }
        #endregion
        #region CanConnectSerailPort
        private bool canConnectSerailPort;
        public bool CanConnectSerailPort
        {
            get { return canConnectSerailPort; }
            set
            {
                if (canConnectSerailPort != value)
                {
                    // Visibility is derived here so the serial controls appear or collapse
                    // together with the capability flag; it is only touched when the flag really
                    // changes.
                    ConnectSerialPortVisible = value ? Visibility.Visible : Visibility.Collapsed;
                    canConnectSerailPort = value;
                    NotifyPropertyChanged("CanConnectSerailPort");
                }
            }
        }
        #endregion
        #region 扩展连接是否显示
        /// <summary>
        /// Starts collapsed to match canConnectSerailPort's default of false.
        /// </summary>
        private Visibility connectSerialPortVisible = Visibility.Collapsed;

        public Visibility ConnectSerialPortVisible
        {
            get { return connectSerialPortVisible; }
            set
            {
                connectSerialPortVisible = value;
                NotifyPropertyChanged("ConnectSerialPortVisible");
            }
        }
        #endregion
        #region netConnectTxt
        private string netConnectTxt;

        public string NetConnectTxt
        {
            get { return netConnectTxt; }
            set
            {
                if (netConnectTxt != value)
                {
                    netConnectTxt = value;
                    NotifyPropertyChanged("NetConnectTxt");
                }
            }
        }
        #endregion
        #region serailconnectoncetxt
        private string serailConnectTxt = "打开";

        public string SerailConnectTxt
        {
            get { return serailConnectTxt; }
            set
            {
                if (serailConnectTxt != value)
                {
                    serailConnectTxt = value;
                    NotifyPropertyChanged("SerailConnectTxt");
                }
            }
        }
        #endregion
        #region AutoStartPreset
        private int autoStartPreset = 0;
        /// <summary>
        /// Both constructors paths and Clone fill this from DevNo, so it tracks the device number
        /// unless set separately.
        /// </summary>
        public int AutoStartPreset
        {
            get { return autoStartPreset; }
            set
            {
                if (autoStartPreset != value)
                {
                    autoStartPreset = value;
                    NotifyPropertyChanged("AutoStartPreset");
                }
            }
        }
        #endregion

        /// <summary>
        /// 验证
        /// </summary>
        public string this[string columnName]
        {
            // Only "Name" is validated, and every other column returns an empty string; for
            // example a 20-character ASCII name is 20 UTF-8 bytes and fails, while 15 ASCII
            // characters pass.
            get
            {
                string result = string.Empty;
                if (columnName == "Name")
                {
                    if (string.IsNullOrEmpty(this.Name))
                    {
                        result = "设备名不可为空";
                    }
                    // Runs after the empty check and overwrites its message, and the limit counts
                    // UTF-8 bytes, not characters: five Chinese characters take 3 bytes each,
                    // giving 15 bytes, which passes, while six give 18 and fail.
                    if (this.Name != null && System.Text.Encoding.UTF8.GetByteCount(this.Name) > 15)
                    {
                        result = "Name中数据长度太大";
                    }
                }
                return result;
            }
        }
        #endregion


        #region Timer 心跳包
        //登录定时器
        public System.Timers.Timer _timerLogin;
        /// <summary>
        /// Only the 3000 ms interval is set here; the Elapsed handler is attached in InitRegist.
        /// </summary>
        private void TimerLoginInit()
        {
            _timerLogin.Interval = 3000;
        }
        #endregion
        //设备信息
        public cOpen.Protocol.DataStructs.devInfo DevInfo;

        public byte tag;
        public int localtx;
        public int localrx;
        public int dantetx;
        public int danterx;
        public int sourceIndex;
        /// <summary>
        /// Identifies the serial link: it is passed as the tag to ConnectDev for serial connections
        /// and compared with the pulse tag when a pulse arrives without an IP.
        /// </summary>
        public string conTag;
        public byte dspType;
        public Enum_ProductType DeviceType;

        //连接过程完成标志位
        private bool isConnectOver = true;

        /// <summary>
        /// Hidden rather than Collapsed, so an offline indicator keeps its layout space.
        /// </summary>
        private Visibility isOnline = Visibility.Hidden;

        /// <summary>
        /// Builds a new Device from the current IPAddr and copies the settings across; the serial
        /// and port settings are read from the backing fields, so each target setter still raises
        /// its notification.
        /// </summary>
        public Device Clone()
        {
            Device device = new Device(this.IPAddr);
            device.DmIpaddr = this.DmIpaddr;
            device.DevMaster = this.DevMaster;
            device.DeviceType = this.DeviceType;
            device.DevNo = this.DevNo;
            device.IPAddr = this.IPAddr;
            device.Scene = this.Scene;
            device.Ssid = this.Ssid;
            device.Netmask = this.Netmask;
            device.Name = this.Name;
            device.Gateway = this.Gateway;
            device.MacAddr = this.MacAddr;
            // DevInfo is assigned after the Name and IPAddr setters have already written into the
            // clone's own record, so this replaces those writes with the source's record.
            device.DevInfo = this.DevInfo;
            device.sourceIndex = this.sourceIndex;
            device.conTag = this.conTag;
            device.Version = this.Version;
            device.ConnecttedType = this.ConnecttedType;
            device.CanConnectType = this.CanConnectType;
            device.localrx = this.localrx;
            device.localtx = this.localtx;
            device.danterx = this.danterx;
            device.dantetx = this.dantetx;
            // Copied from DevNo rather than from AutoStartPreset, in line with both constructors.
            device.AutoStartPreset = this.DevNo;
            device.dspType = this.dspType;
            device.BaudRate232 = this.baudRate232;
            device.DataBit232 = this.dataBit232;
            device.CheckBit232 = this.checkBit232;
            device.StopBit232 = this.stopBit232;
            device.BaudRate485 = this.baudRate485;
            device.DataBit485 = this.dataBit485;
            device.CheckBit485 = this.checkBit485;
            device.StopBit485 = this.stopBit485;
            device.CCSwitch = this.CCswitch;
            device.UDPPort = this.udpPort;
            return device;
        }

        #region 构造函数

        /// <summary>
        /// The order matters: the timer must exist before TimerLoginInit and InitRegist, and IPAddr
        /// must be set before InitRegist looks up the message manager.
        /// </summary>
        public Device(IPAddress ipaddr)
        {
            // Writing the field directly bypasses the CanConnectType setter, so CanConnectNet and
            // CanConnectSerailPort stay false until the property is set later.
            canConnectType = Enum_CanConnectType.UDP;
            this.connectSerialPortVisible = Visibility.Collapsed;
            // Requires a running WPF Application with a "Connect" resource; a missing resource
            // makes ToString throw on null.
            this.netConnectTxt = System.Windows.Application.Current.TryFindResource("Connect").ToString();
            this.serailConnectTxt = "打开";
            this.isOnline = Visibility.Hidden;
            _timerLogin = new System.Timers.Timer();
            TimerLoginInit();
            isConnectOver = true;
            threadsList = new List<MThread>();
            IPAddr = ipaddr;
            InitRegist();
        }
        public Device(cOpen.Protocol.DataStructs.devInfo s_devInfo)
        {
            canConnectType = Enum_CanConnectType.UDP;
            this.connectSerialPortVisible = Visibility.Collapsed;
            this.netConnectTxt = System.Windows.Application.Current.TryFindResource("Connect").ToString();
            this.serailConnectTxt = "打开";
            this.isOnline = Visibility.Hidden;
            _timerLogin = new System.Timers.Timer();
            TimerLoginInit();
            isConnectOver = true;
            threadsList = new List<MThread>();
            DevNo = s_devInfo.no;
            // Numbers outside 0 to 16 are normalised to -1; for example no = 20 gives DevNo = -1,
            // and AutoStartPreset later copies that -1.
            if (DevNo > 16 || DevNo < 0)
            {
                DevNo = -1;
            }
            Scene = s_devInfo.scene;
            DeviceType = (Enum_ProductType)s_devInfo.device_type;
            IPAddr = new IPAddress(s_devInfo.ipaddr);
            DevMaster = s_devInfo.dm_master == 1 ? true : false;
            // IPAddress(byte[]) throws on a null array or on a length other than 4 or 16, so a bad
            // master-IP field leaves DmIpaddr null instead of failing the whole construction.
            try
            {
                DmIpaddr = new IPAddress(s_devInfo.dm_ipaddr);
            }
            catch (Exception)
            {

                DmIpaddr = null;
            }

            // Unlike the gateway and MAC fields, netmask is not null-checked, so the record must
            // carry a valid 4- or 16-byte mask.
            Netmask = new IPAddress(s_devInfo.netmask);
            if (s_devInfo.gateway != null)
            {
                Gateway = new IPAddress(s_devInfo.gateway);
            }
            if (s_devInfo.macaddr != null)
            {
                // Each byte is written as lowercase hex without padding, so bytes 0x0A, 0x1B, 0x2C
                // give "a-1b-2c".
                MacAddr = string.Join("-", s_devInfo.macaddr.Select(t => t.ToString("x")).ToArray());
            }
            AutoStartPreset = this.DevNo;
            Ssid = s_devInfo.cpuid;
            Name = s_devInfo.name;
            DevInfo = s_devInfo;
            Version = s_devInfo.version;
            localrx = s_devInfo.localrx;
            localtx = s_devInfo.localtx;
            danterx = s_devInfo.danterx;
            dantetx = s_devInfo.dantetx;
            dspType = s_devInfo.dspType;
            if (Version != null)
            {
                // The version comes from a fixed-size buffer; cutting at the last NUL drops that
                // terminator and anything after it, so "V1.2\0" becomes "V1.2".
                var index = Version.LastIndexOf('\0');
                if (index >= 0)
                {
                    Version = Version.Remove(Version.LastIndexOf('\0'));
                }
            }
        }
        /// <summary>
        /// Handlers are attached only if a message manager already exists for this IP. Each call
        /// detaches the previous handlers first, so one tick sends a single login.
        /// </summary>
        private void InitRegist()
        {
            if (HelperCollection.DicMsgManager.ContainsKey(IPAddr))
            {
                HelperCollection.DicMsgManager[IPAddr].DevPulsed += new EventHandler<NetEventArgs>(Device_DevPulse);
                // Removing a freshly created delegate works because delegates compare equal when
                // target and method match; removing one that is not attached does nothing.
                HelperCollection.DicMsgManager[IPAddr].DevLoginRes -= new EventHandler<NetEventArgs>(Device_DevLogin);
                HelperCollection.DicMsgManager[IPAddr].DevLoginRes += new EventHandler<NetEventArgs>(Device_DevLogin);
            }
            //登陆命令定时器
            _timerLogin.Elapsed -= new ElapsedEventHandler(_timerLogin_Elapsed);
            _timerLogin.Elapsed += new ElapsedEventHandler(_timerLogin_Elapsed);
        }

        /// <summary>
        /// System.Timers.Timer raises this on a thread-pool thread and, with the default AutoReset,
        /// repeats every 3 seconds, sending a login to IPAddr until Device_DevLogin stops it.
        /// </summary>
        void _timerLogin_Elapsed(object sender, ElapsedEventArgs e)
        {
            CmdManager.LoginDev(IPAddr);
        }

        /// <summary>
        /// Any login reply the manager raises for this IP stops the retry loop; the reply contents
        /// are not inspected.
        /// </summary>
        void Device_DevLogin(object sender, NetEventArgs e)
        {
            _timerLogin.Stop();
        }

        /// <summary>
        /// Detaches only the pulse handler; the login-reply handler and the timer handler stay
        /// attached, and nothing happens when no manager exists for IPAddr.
        /// </summary>
        private void UnRegist()
        {
            if (HelperCollection.DicMsgManager.ContainsKey(IPAddr))
            {
                HelperCollection.DicMsgManager[IPAddr].DevPulsed -= new EventHandler<NetEventArgs>(Device_DevPulse);
            }
        }
        #endregion
        #region 数据
        private int devNo;
        public int DevNo
        {
            get { return devNo; }
            set { devNo = value; NotifyPropertyChanged("DevNo"); }
        }
        private string name;
        public string Name
        {
            get { return name; }
            // Also writes the name into DevInfo, so the record being sent back to the device
            // carries the edited name.
            set { name = value; DevInfo.name = value; NotifyPropertyChanged("Name"); }
        }
        private int scene;
        public int Scene
        {
            get { return scene; }
            set { scene = value; NotifyPropertyChanged("Scene"); }
        }

        private int iptype;
        /// <summary>
        /// IP类型
        /// </summary>
        public int IPType
        {
            get { return iptype; }
            set { iptype = value; NotifyPropertyChanged("IPType"); }
        }

        private IPAddress ipaddr;
        public IPAddress IPAddr
        {
            get { return ipaddr; }
            // Requires a non-null IPv4 address: value.Address throws for IPv6, and a null value
            // throws before notification.
            set { ipaddr = value; DevInfo.ipaddr = DataConvert.LongToBytes(value.Address); NotifyPropertyChanged("IPAddr"); }
        }
        private IPAddress netmask;
        public IPAddress Netmask
        {
            get { return netmask; }
            set { netmask = value; NotifyPropertyChanged("Netmask"); }
        }
        private IPAddress gateway;
        public IPAddress Gateway
        {
            get { return gateway; }
            set { gateway = value; NotifyPropertyChanged("Gateway"); }
        }
        private string macaddr;
        public string MacAddr
        {
            get { return macaddr; }
            set { macaddr = value; NotifyPropertyChanged("MacAddr"); }
        }
        private int ssid;
        /// <summary>
        /// 料号
        /// </summary>
        public int Ssid
        {
            get { return ssid; }
            set { ssid = value; NotifyPropertyChanged("Ssid"); }
        }
        //版本号
        public string version = null;
        public string Version
        {
            get { return version; }
            set { version = value; NotifyPropertyChanged("Version"); }
        }
        public Visibility IsOnline
        {
            get
            {
                return isOnline;
            }
            set
            {
                isOnline = value;
                // Button captions follow the transport: an online UDP link shows "Disconnect" on
                // the network button, while an online serial link shows "断开" on the serial button
                // and "Connect" on the other.
                if (isOnline == Visibility.Visible)
                {
                    // For UDPANDSERAILPORT neither case matches, so both captions keep their
                    // previous text.
                    switch (ConnecttedType)
                    {
                        case Enum_CanConnectType.UDP:
                            this.NetConnectTxt = System.Windows.Application.Current.TryFindResource("Disconnect").ToString();
                            this.SerailConnectTxt = "打开";
                            break;
                        case Enum_CanConnectType.SERIALPORT:
                            this.SerailConnectTxt = "断开";
                            this.NetConnectTxt = System.Windows.Application.Current.TryFindResource("Connect").ToString();
                            break;
                    }
                }
                else
                {
                    this.NetConnectTxt = System.Windows.Application.Current.TryFindResource("Connect").ToString();
                    this.SerailConnectTxt = "打开";
                }
                NotifyPropertyChanged("IsOnline");
            }
        }
        /// <summary>
        /// ConnectDev sets this false when a connection starts; it notifies on every assignment,
        /// even when the value is unchanged.
        /// </summary>
        public bool IsConnectOver
        {
            get
            {
                return isConnectOver;
            }
            set
            {
                isConnectOver = value;
                NotifyPropertyChanged("IsConnectOver");
            }
        }
        #endregion

        #region 命令

        #region netConnect
        private DelegateCommand netConnectCmd;
        public DelegateCommand NetConnectCmd
        {
            get
            {
                // Created on first read and then reused, so every binding shares one command
                // instance.
                return netConnectCmd ??
                (netConnectCmd = new DelegateCommand(ConnectDevice));
            }
            private set { netConnectCmd = value; }
        }
        #endregion
        #region serailConnect
        private DelegateCommand serialPortCmd;
        public DelegateCommand SerialPortCmd
        {
            get
            {
                return serialPortCmd ??
                (serialPortCmd = new DelegateCommand(ConnectDevSerailPort));
            }
            private set { serialPortCmd = value; }
        }
        #endregion

        #endregion
        /// <summary>
        /// Acts as a toggle: when online over UDP it only disconnects; when online over serial it
        /// disconnects and then reconnects over UDP; when offline it connects over UDP.
        /// </summary>
        private void ConnectDevice()
        {
            if (IsOnline == Visibility.Visible)
            {
                DisConnectDev();

                if (ConnecttedType == Enum_CanConnectType.SERIALPORT)
                {
                    ConnectDev(string.Empty);
                    // ConnecttedType is updated only after the request is sent, so IsOnline will
                    // show the right captions once the device is marked online.
                    ConnecttedType = Enum_CanConnectType.UDP;
                }
            }
            else
            {
                ConnectDev(string.Empty);
                ConnecttedType = Enum_CanConnectType.UDP;
            }
        }

        /// <summary>
        /// Mirrors ConnectDevice for the serial link, using conTag as the connection tag instead of
        /// an empty string.
        /// </summary>
        private void ConnectDevSerailPort()
        {
            if (IsOnline == Visibility.Visible)
            {
                DisConnectDev();
                if (ConnecttedType == Enum_CanConnectType.UDP)
                {
                    ConnectDev(conTag);
                    ConnecttedType = Enum_CanConnectType.SERIALPORT;
                }
            }
            else
            {
                ConnectDev(conTag);
                ConnecttedType = Enum_CanConnectType.SERIALPORT;
            }
        }


        /// <summary>
        /// 连接设备
        /// </summary>
        public void ConnectDev(string tag)
        {
            // Marks the connection as in progress before any request is sent.
            IsConnectOver = false;
            //通知设备即将连接
            CommonMsgManager.NotifyDeviceConnectREQ(IPAddr);
            if (!HelperCollection.DicMsgManager.ContainsKey(IPAddr))
            {
                // Creates the per-IP message manager on first connect; the timeout timer below
                // indexes it and would throw KeyNotFoundException without this.
                HelperCollection.DicMsgManager.Add(IPAddr, new MsgManager());
            }
            CmdManager.GetParam(IPAddr, tag);
            // Starts the reply timeout for the multi-packet parameter response with the same tag
            // the request used.
            HelperCollection.DicMsgManager[IPAddr].StartParamTimeoutTimer(IPAddr, MsgType.ReplyMulti, tag);//超时监控
        }
        /// <summary>
        /// 断开设备
        /// </summary>
        public void DisConnectDev()
        {
            //断开连接 

            ParamManagerCollection.DicParamManager[IPAddr].IsShowCmd = false;
            // Index lookup into DicParamManager above throws if no parameter manager exists for
            // IPAddr; only ThreadAbortException from StopPuls is swallowed here, and any other
            // exception still propagates after the finally block runs.
            try
            {
                StopPuls();
            }
            catch (ThreadAbortException e)
            {

            }
            finally
            {
                // Runs in finally so the disconnect command and multi-packet stop happen even if
                // stopping the heartbeat threads aborted.
                CmdManager.DisConnect(IPAddr, string.Empty);
                HelperCollection.DicMsgManager[IPAddr].StopMultiPackProcess(MsgType.ReplyMulti);

                // The stored online entry may be a different object from this one, so both are
                // marked offline and the stored one is unregistered and its threads stopped.
                if (DevManager.OnlinedDevices.ContainsKey(IPAddr)
                    && DevManager.OnlinedDevices[IPAddr] != null)
                {
                    ParamManagerCollection.DicParamManager[IPAddr].IsSendToDevice = false;
                    this.IsOnline = Visibility.Hidden;
                    DevManager.OnlinedDevices[IPAddr].IsOnline = Visibility.Hidden;
                    // Unregistering and stopping pulses on the stored instance comes before taking
                    // it offline, so no pulse is forwarded to a device that is being removed.
                    DevManager.OnlinedDevices[IPAddr].UnRegist();

                    try
                    {
                        DevManager.OnlinedDevices[IPAddr].StopPuls();
                    }
                    catch (ThreadAbortException e)
                    {

                    }
                    // Serial connections also need the link-level offline notice, keyed by the
                    // stored instance's conTag.
                    if (DevManager.OnlinedDevices[IPAddr].ConnecttedType == Enum_CanConnectType.SERIALPORT)
                    {
                        CmdManager.DeviceOffline(DevManager.OnlinedDevices[IPAddr].conTag);
                    }
                    // Called last, after the stored instance has been fully detached.
                    DevManager.OfflineDevice(IPAddr);
                }
            }
        }

        #region 心跳处理
        /// <summary>
        /// Heartbeat worker threads for this device; locked by StopPuls and Device_DevPulse because
        /// pulses arrive on the event thread.
        /// </summary>
        private List<MThread> threadsList;
        /// <summary>
        /// Restarts the heartbeat: any earlier threads are stopped, the handlers are re-attached
        /// because UnRegist removed the pulse handler, and one new MThread is started and recorded.
        /// </summary>
        public void StartPuls()
        {
            try
            {
                // Every exception from stopping is swallowed so a failed stop does not prevent
                // starting the new thread.
                StopPuls();
            }
            catch (Exception)
            {

            }
            finally
            {
                InitRegist();
                MThread t = new MThread(this);
                t.Start();
                threadsList.Add(t);
            }

        }
        /// <summary>
        /// Detaches the pulse handler first so no new pulse reaches a thread while the list is
        /// being disposed and cleared.
        /// </summary>
        public void StopPuls()
        {
            UnRegist();
            lock (threadsList)
            {
                foreach (var t in threadsList)
                {
                    t.Dispose();
                }
                threadsList.Clear();
            }
        }
        /// <summary>
        /// 处理设备传来的心跳包
        /// </summary>
        private void Device_DevPulse(object sender, NetEventArgs e)
        {
            if (e.IP.Equals(System.Net.IPAddress.Parse("0.0.0.0")))
            {
                Device channel = DevManager.SearchedDevices.Values.FirstOrDefault(c => c.conTag == e.tag.ToString());
                if (channel != null)
                {
                    // This rewrites the shared event args, so later handlers of the same event see
                    // the resolved IP as well.
                    e.IP = channel.IPAddr;
                }
            }
            // Every Device on the same manager receives the event; only the one whose IP matches
            // forwards it.
            if (e.IP.Equals(this.ipaddr))
            {
                lock (threadsList)
                {
                    // Only the most recently started thread is fed, and with an empty list the
                    // pulse is dropped.
                    if (threadsList.Count > 0)
                    {
                        //通知目标更新心跳
                        threadsList.Last().Puls();
                    }
                }
            }
        }
        #endregion

        #region 判断传入的IP是否与该设备IP在同一子网
        /// <summary>
        /// Readable from outside but only settable inside Device; it defaults to false.
        /// </summary>
        public bool IsInSubNet { get; private set; }
        #endregion
    }
}
