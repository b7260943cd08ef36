/*
 * Models one device as a bindable object that UI bindings can observe and validate. Property
 * setters raise PropertyChanged, and IDataErrorInfo validation is supplied for
 * MaxLengthIsOverProperty. An instance is built either empty, with "-1" placeholders for link
 * speeds and addressing, or from a cOpen.Protocol dante_device record. From that record,
 * NUL-padded channel names, the route table and multicast flow slots are unpacked into channel,
 * route and flow collections. Several properties are coupled: the manual/automatic addressing
 * flags and the switched/redundant flags act as complements, Latency raises one of six preset
 * flags, and UnicastNum plus MulticastNum feed TotalNum. Clone copies scalar values through the
 * setters but gives the clone the same collection instances.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Collections.ObjectModel;
using System.Net;
using System.Windows;
using cOpen.Protocol;
using System.Collections.Generic;
using System.Windows.Controls;
namespace UserRun.Models
{
    /// <summary>
    /// Dante设备信息类
    /// </summary>
    public class Dante:INotifyPropertyChanged, IDataErrorInfo
    {
        /// <summary>
        /// Plain public field with no change notification; neither constructor nor Clone assigns
        /// it, so it stays null until set from outside.
        /// </summary>
        public System.Net.IPAddress DevIP;
        /// <summary>
        /// 设备厂商属性
        /// </summary>
        private string manufacturId;

        /// <summary>
        /// 设备厂商属性
        /// </summary>
        public string Manufacturid
        {
            get { return manufacturId; }
            set
            {
                // Most setters in this class follow this pattern: the field is written and
                // PropertyChanged is raised only when the value differs, so assigning the same
                // value again causes no refresh. Strings compare by value here.
                if (manufacturId != value)
                {
                    manufacturId = value;
                    NotifyPropertyChanged("Manufacturid");
                }
            }
        }
        
        /// <summary>
        /// 网路模式名称
        /// </summary>
        private string modeName;

        /// <summary>
        /// 网路模式名称
        /// </summary>
        public string ModeName
        {
            get { return modeName; }
            set
            {
                if (modeName != value)
                {
                    modeName = value;
                    NotifyPropertyChanged("ModeName");
                }
            }
        }
        /// <summary>
        /// 第一条端口连接线的连接速度
        /// </summary>
        private string linkSpeed1;

        /// <summary>
        /// 第一条端口连接线的连接速度
        /// </summary>
        public string LinkSpeed1
        {
            get { return linkSpeed1; }
            set
            {
                if (linkSpeed1 != value)
                {
                    linkSpeed1 = value;
                    NotifyPropertyChanged("LinkSpeed1");
                }
            }
        }
        /// <summary>
        /// 第二条端口线的连接速度
        /// </summary>
        private string linkSpeed2;

        /// <summary>
        /// 第二条端口线的连接速度
        /// </summary>
        public string LinkSpeed2
        {
            get { return linkSpeed2; }
            set
            {
                if (linkSpeed2 != value)
                {
                    linkSpeed2 = value;
                    NotifyPropertyChanged("LinkSpeed2");
                }
            }
        }

        /// <summary>
        /// 设备的软件版本号
        /// </summary>
        private string softwareVersion;
        /// <summary>
        /// 设备的软件版本号
        /// </summary>
        public string SoftwareVersion
        {
            get { return softwareVersion; }
            set
            {
                if (softwareVersion != value)
                {
                    softwareVersion = value;
                    NotifyPropertyChanged("SoftwareVersion");
                }
            }
        }

        /// <summary>
        /// 设备名称
        /// </summary>
        private string devName;

        /// <summary>
        /// 设备名称
        /// </summary>
        public string DevName
        {
            get { return devName; }
            set
            {
                if (devName != value)
                {
                    devName = value;
                    NotifyPropertyChanged("DevName");
                }
            }
        }

        /// <summary>
        /// 是否是手动配置第一条端口线的网络信息
        /// </summary>
        private bool isManuIP1;

        /// <summary>
        /// 是否是手动配置第一条端口线的网络信息(true-手动配置，false-自动配置)
        /// </summary>
        public bool IsManuIP1
        {
            get { return isManuIP1;}
            set
            {
                if (isManuIP1 != value)
                {
                    isManuIP1 = value;
                    // The partner field is written directly rather than through IsAutoIP1, so both
                    // notifications are raised explicitly to keep bindings on either flag in step.
                    isAutoIP1 = !value;
                    NotifyPropertyChanged("IsManuIP1");
                    NotifyPropertyChanged("IsAutoIP1");
                }
            }
        }

        /// <summary>
        /// 是否是自动配置第一条端口线的网络信息
        /// </summary>
        private bool isAutoIP1;

        /// <summary>
        /// 是否是自动配置第一条端口线的网络信息(true-自动配置，false-手动配置)
        /// </summary>
        public bool IsAutoIP1
        {
            get { return isAutoIP1;}
            set
            {
                if (isAutoIP1 != value)
                {
                    isAutoIP1 = value;
                    // Mirrors IsManuIP1: the complement is stored directly and both names are
                    // announced.
                    isManuIP1 = !value;
                    NotifyPropertyChanged("IsAutoIP1");
                    NotifyPropertyChanged("IsManuIP1");
                }
            }
        }

        /// <summary>
        /// 是否是手动配置第二条端口线的网络信息
        /// </summary>
        private bool isManuIP2;

        /// <summary>
        /// 是否是手动配置第二条端口线的网络信息(true-手动配置，false-自动配置)
        /// </summary>
        public bool IsManuIP2
        {
            get { return isManuIP2;}
            set
            {
                if (isManuIP2 != value)
                {
                    isManuIP2 = value;
                    // Unlike port 1, the partner is updated through its setter. This ends because
                    // isManuIP2 is already written: setting true stores true, IsAutoIP2 = false
                    // stores false and calls IsManuIP2 = true, which now matches and returns. Then
                    // IsAutoIP2 and IsManuIP2 notify in that order. Writing the field after this
                    // call instead would recurse without end.
                    IsAutoIP2 = !value;
                    NotifyPropertyChanged("IsManuIP2");
                }
            }
        }

        /// <summary>
        /// 是否是自动配置第二条端口线的网络信息
        /// </summary>
        private bool isAutoIP2;

        /// <summary>
        /// 是否是自动配置第二条端口线的网络信息(true-自动配置，false-手动配置)
        /// </summary>
        public bool IsAutoIP2
        {
            get {  return isAutoIP2;}
            set
            {
                if (isAutoIP2 != value)
                {
                    isAutoIP2 = value;
                    // Same mutual call as IsManuIP2; it stops after one round because isAutoIP2 is
                    // assigned before the partner setter runs.
                    IsManuIP2 = !value;
                    NotifyPropertyChanged("IsAutoIP2");
                }
            }
        }

        /// <summary>
        /// 设备是否支持切换模式
        /// </summary>
        private bool isSwitched;

        /// <summary>
        /// 设备是否支持切换模式
        /// </summary>
        public bool IsSwitched
        {
            get { return isSwitched; }
            set
            {
                if (isSwitched != value)
                {
                    isSwitched = value;
                    // Keeps IsRedunance as the complement through its setter. The recursion stops
                    // because isSwitched was assigned first: true here drives IsRedunance to
                    // false, and its call back with true is a no-op.
                    IsRedunance = !value;
                    NotifyPropertyChanged("IsSwitched");
                }
            }
        }

        /// <summary>
        /// 设备是否支持冗余模式
        /// </summary>
        private bool isRedunance;

        /// <summary>
        /// 设备是否支持冗余模式
        /// </summary>
        public bool IsRedunance
        {
            get { return isRedunance;}
            set
            {
                if (isRedunance != value)
                {
                    isRedunance = value;
                    // Same pairing from the other side; the field write comes first so the call
                    // back into IsSwitched finds its value already matching.
                    IsSwitched = !value;
                    NotifyPropertyChanged("IsRedunance");
                }
            }
        }

        /// <summary>
        /// 第一条端口线的子网掩码
        /// </summary>
        private string netmaskStr1;

        /// <summary>
        /// 第一条端口线的子网掩码
        /// </summary>
        public string NetmaskStr1
        {
            get { return netmaskStr1; }
            set
            {
                if (netmaskStr1 != value)
                {
                    netmaskStr1 = value;
                    NotifyPropertyChanged("NetmaskStr1");
                }
            }
        }

        /// <summary>
        /// 第一条端口线的DNS
        /// </summary>
        private string dnsStr1;

        /// <summary>
        /// 第一条端口线的DNS
        /// </summary>
        public string DNSStr1
        {
            get { return dnsStr1; }
            set
            {
                if (dnsStr1 != value)
                {
                    dnsStr1 = value;
                    NotifyPropertyChanged("DNSStr1");
                }
            }
        }

        /// <summary>
        /// 第一条端口线的网关
        /// </summary>
        private string gatewayStr1;

        /// <summary>
        /// 第一条端口线的网关
        /// </summary>
        public string GatewayStr1
        {
            get { return gatewayStr1; }
            set
            {
                if (gatewayStr1 != value)
                {
                    gatewayStr1 = value;
                    NotifyPropertyChanged("GatewayStr1");
                }
            }
        }
        

        /// <summary>
        /// 第二条端口线的子网掩码
        /// </summary>
        private string netmaskStr2;

        /// <summary>
        /// 第二条端口线的子网掩码
        /// </summary>
        public string NetmaskStr2
        {
            get { return netmaskStr2; }
            set
            {
                if (netmaskStr2 != value)
                {
                    netmaskStr2 = value;
                    NotifyPropertyChanged("NetmaskStr2");
                }
            }
        }

        /// <summary>
        /// 第二条端口线的DNS
        /// </summary>
        private string dnsStr2;

        /// <summary>
        /// 第二条端口线的DNS
        /// </summary>
        public string DNSStr2
        {
            get { return dnsStr2; }
            set
            {
                if (dnsStr2 != value)
                {
                    dnsStr2 = value;
                    NotifyPropertyChanged("DNSStr2");
                }
            }
        }

        /// <summary>
        /// 第二条端口线的网关
        /// </summary>
        private string gatewayStr2;

        /// <summary>
        /// 第二条端口线的网关
        /// </summary>
        public string GatewayStr2
        {
            get { return gatewayStr2; }
            set
            {
                if (gatewayStr2 != value)
                {
                    gatewayStr2 = value;
                    NotifyPropertyChanged("GatewayStr2");
                }
            }
        }

        /// <summary>
        /// 设备的两个IP组合成的字符串
        /// </summary>
        public string IPAddressStr
        {
            // Built on each read from the two port address fields, so a new instance shows "-1 /
            // -1". The setter discards its value, so assignments have no effect.
            get { return iPAddressStr1 + " / " + iPAddressStr2; }
            set
            {
            }
        }

        /// <summary>
        /// 设备的第一个IP
        /// </summary>
        private string iPAddressStr1;

        /// <summary>
        /// 设备的第一个IP
        /// </summary>
        public string IPAddressStr1
        {
            get {
               return iPAddressStr1;
            }
            set
            {
                if (iPAddressStr1 != value)
                {
                    iPAddressStr1 = value;
                    NotifyPropertyChanged("IPAddressStr1");
                }
            }
        }


        /// <summary>
        /// 设备的第二个IP
        /// </summary>
        private string iPAddressStr2;

        /// <summary>
        /// 设备的第二个IP
        /// </summary>
        public string IPAddressStr2
        {
            get 
            {
                
               return iPAddressStr2;
            }
            set
            {
                if (iPAddressStr2 != value)
                {
                    iPAddressStr2 = value;
                    NotifyPropertyChanged("IPAddressStr2");
                }
            }
        }

        /// <summary>
        /// 设备的当前网络模式
        /// </summary>
        private string currentNetModeStr;

        /// <summary>
        /// 设备的当前网络模式
        /// </summary>
        public string CurrentNetModeStr
        {
            get { return currentNetModeStr; }
            set
            {
                if (currentNetModeStr != value)
                {
                    currentNetModeStr = value;
                    NotifyPropertyChanged("CurrentNetModeStr");
                }
            }
        }

        /// <summary>
        /// 设备的第二个IP状态
        /// </summary>
        private Visibility isHaveSecondIP;

        /// <summary>
        /// 设备的第二个IP状态
        /// </summary>
        public Visibility IsHaveSecondIP
        {
            get { return isHaveSecondIP; }
            set
            {
                // No constructor assigns this field, so it starts at the enum default,
                // Visibility.Visible.
                if (isHaveSecondIP != value)
                {
                    isHaveSecondIP = value;
                    NotifyPropertyChanged("IsHaveSecondIP");
                }
            }
        }

        /// <summary>
        /// 当前网络的延时状态
        /// </summary>
        private int latency;

        /// <summary>
        /// 当前网络的延时状态
        /// </summary>
        public int Latency
        {
            get { return latency; }
            set
            {
                if (latency != value)
                {
                    latency = value;
                    // Only the flag matching the new value is set to true; the other five are not
                    // cleared here. Values other than 150, 250, 500, 1000, 2000 and 5000 (for
                    // example 300) set no flag. The guard above means a value of 0 on a fresh
                    // instance does nothing.
                    switch (value)
                    {
                        case 150: L150us = true;
                            break;
                        case 250: L250us = true;
                            break;
                        case 500: L500us = true;
                            break;
                        case 1000: L1ms = true;
                            break;
                        case 2000: L2ms = true;
                            break;
                        case 5000: L5ms = true;
                            break;
                        default:
                            break;
                    }
                    NotifyPropertyChanged("Latency");
                }
            }
        }

        /// <summary>
        /// 当前网络的延时字符串
        /// </summary>
        private string latencyStr;

        /// <summary>
        /// 当前网络的延时字符串
        /// </summary>
        public string LatencyStr
        {
            get 
            {
                // Recomputed and cached on every read, treating Latency as microseconds. Integer
                // division drops the remainder: 2000 gives "2 ms", 1500 gives "1 ms", 250 gives
                // "250 us".
                if (latency >= 1000)
                {
                    latencyStr = (latency / 1000).ToString() + " ms";
                }
                else
                {
                    latencyStr = latency.ToString() + " us";
                }
                return latencyStr; 
            }
        }
        /// <summary>
        /// 当前延时是否为150us
        /// </summary>
        private bool l150us;

        /// <summary>
        /// 当前延时是否为150us
        /// </summary>
        public bool L150us
        {
            get { return l150us; }
            set
            {
                if (l150us != value)
                {
                    l150us = value;
                    NotifyPropertyChanged("L150us");
                }
            }
        }

        /// <summary>
        /// 当前延时是否为250us
        /// </summary>
        private bool l250us;

        /// <summary>
        /// 当前延时是否为250us
        /// </summary>
        public bool L250us
        {
            get { return l250us; }
            set
            {
                if (l250us != value)
                {
                    l250us = value;
                    NotifyPropertyChanged("L250us");
                }
            }
        }

        /// <summary>
        /// 当前延时是否为500us
        /// </summary>
        private bool l500us;

        /// <summary>
        /// 当前延时是否为500us
        /// </summary>
        public bool L500us
        {
            get { return l500us; }
            set
            {
                if (l500us != value)
                {
                    l500us = value;
                    NotifyPropertyChanged("L500us");
                }
            }
        }

        /// <summary>
        /// 当前延时是否为1ms
        /// </summary>
        private bool l1ms;

        /// <summary>
        /// 当前延时是否为1ms
        /// </summary>
        public bool L1ms
        {
            get { return l1ms; }
            set
            {
                if (l1ms != value)
                {
                    l1ms = value;
                    NotifyPropertyChanged("L1ms");
                }
            }
        }

        /// <summary>
        /// 当前延时是否为2ms
        /// </summary>
        private bool l2ms;

        /// <summary>
        /// 当前延时是否为2ms
        /// </summary>
        public bool L2ms
        {
            get { return l2ms; }
            set
            {
                if (l2ms != value)
                {
                    l2ms = value;
                    NotifyPropertyChanged("L2ms");
                }
            }
        }

        /// <summary>
        /// 当前延时是否为5ms
        /// </summary>
        private bool l5ms;

        /// <summary>
        /// 当前延时是否为5ms
        /// </summary>
        public bool L5ms
        {
            get { return l5ms; }
            set
            {
                if (l5ms != value)
                {
                    l5ms = value;
                    NotifyPropertyChanged("L5ms");
                }
            }
        }
        /// <summary>
        /// 当前设备的流采样率
        /// </summary>
        public Dictionary<int,string> DicSRates;

        /// <summary>
        /// 当前流采样率
        /// </summary>
        private int sRate;

        /// <summary>
        /// 当前流采样率
        /// </summary>
        public int SRate
        {
            get { return sRate; }
            set
            {
                // Unlike most setters here, SRate and PCM raise PropertyChanged on every
                // assignment, even when the value is unchanged.
                sRate = value;
                NotifyPropertyChanged("SRate");
            }
        }
        
        /// <summary>
        /// 设备的位深度
        /// </summary>
        public Dictionary<int, string> DicPCMS;

        /// <summary>
        /// 当前位深度
        /// </summary>
        private int pcm;

        /// <summary>
        /// 当前位深度
        /// </summary>
        public int PCM
        {
            get { return pcm; }
            set
            {
                // Notifies unconditionally, like SRate.
                pcm = value;
                NotifyPropertyChanged("PCM");
            }
        }

       
        /// <summary>
        /// 当前设备单播流最大数目
        /// </summary>
        private int unicastNum;

        /// <summary>
        /// 当前设备单播流最大数目
        /// </summary>
        public int UnicastNum
        {
            get { return unicastNum; }
            set
            {
                if (unicastNum != value)
                {
                    unicastNum = value;
                    // TotalNum is recomputed as the sum of both counts whenever either changes:
                    // UnicastNum 2 with MulticastNum 3 gives 5. A direct TotalNum assignment is
                    // overwritten on the next change to either count.
                    TotalNum = value + MulticastNum;
                    NotifyPropertyChanged("UnicastNum");
                }
            }
        }

        /// <summary>
        /// 当前设设备多播流的最大数目
        /// </summary>
        private int multicastNum;

        /// <summary>
        /// 当前设设备多播流的最大数目
        /// </summary>
        public int MulticastNum
        {
            get { return multicastNum; }
            set
            {
                if (multicastNum != value)
                {
                    multicastNum = value;
                    // Same sum from the multicast side, read through the UnicastNum property.
                    TotalNum = value + UnicastNum; 
                    NotifyPropertyChanged("MulticastNum");
                }
            }
        }

        /// <summary>
        /// 当前设备总流数目的在固定的情况下，一条流发送会减掉可用的个数
        /// </summary>
        private int totalNum;

        /// <summary>
        /// 当前设备总流数目的在固定的情况下，一条流发送会减掉可用的个数
        /// </summary>
        public int TotalNum
        {
            get { return totalNum; }
            set
            {
                if (totalNum != value)
                {
                    totalNum = value;
                    NotifyPropertyChanged("TotalNum");
                }
            }
        }

        /// <summary>
        /// 设备总流的最大数目
        /// </summary>
        private int maxNum;

        /// <summary>
        /// 设备总流的最大数目
        /// </summary>
        public int MaxNum
        {
            get { return maxNum; }
            set
            {
                if (maxNum != value)
                {
                    maxNum = value;
                    NotifyPropertyChanged("MaxNum");
                }
            }
        }

        /// <summary>
        /// 设备接收通道的信息列表
        /// </summary>
        private ObservableCollection<DanteChan> listChanRx=new ObservableCollection<DanteChan>();

        /// <summary>
        /// 设备接收通道的信息列表
        /// </summary>
        public ObservableCollection<DanteChan> ListChanRx
        {
            get { return listChanRx; }
            set
            {
                // Swaps the reference without raising PropertyChanged; Clone uses this to share
                // another instance's collection.
                listChanRx=value;
            }
        }

        /// <summary>
        /// 设备发送通道的信息列表
        /// </summary>
        private ObservableCollection<DanteChan> listChanTx=new ObservableCollection<DanteChan>();

        /// <summary>
        /// 设备发送通道的信息列表
        /// </summary>
        public ObservableCollection<DanteChan> ListChanTx 
        {

            get { return listChanTx; }
            set
            {
                listChanTx = value;
            }
        }

        /// <summary>
        /// 设备发送通道的状态列表
        /// </summary>
        public List<DanteChannelStatus> ListChanStatus=new List<DanteChannelStatus>();

        /// <summary>
        /// 当前设备的操作模式
        /// </summary>
        public DanteNetworkMode CurrentNetworkMode;

        /// <summary>
        /// 获得设备接收音频流路由信息列表
        /// </summary>
        public Dictionary<int, Dictionary<string, List<int>>> ListRoute = new Dictionary<int, Dictionary<string, List<int>>>();

        /// <summary>
        /// 当前设备已经存在的多播流的列表
        /// </summary>
        private ObservableCollection<Flow> listMulticastFlow = new ObservableCollection<Flow>();
        
        /// <summary>
        /// 当前设备已经存在的多播流的列表
        /// </summary>
        public ObservableCollection<Flow> ListMulticastFlow
        {
            get { return listMulticastFlow; }
            set
            {
                listMulticastFlow = value;
            }
        }

        /// <summary>
        /// 当前设备已经存在的单播流的列表
        /// </summary>
        private ObservableCollection<Flow> listUnicastFlow = new ObservableCollection<Flow>();

        /// <summary>
        /// 当前设备已经存在的单播流的列表
        /// </summary>
        public ObservableCollection<Flow> ListUnicastFlow
        {
            get { return listUnicastFlow; }
            set
            {
                listUnicastFlow = value;
            }
        }

        /// <summary>
        /// 设备最大延时字符串
        /// </summary>
        private string maxLengthIsOverProperty;

        /// <summary>
        /// 设备最大延时字符串
        /// </summary>
        public string MaxLengthIsOverProperty
        {
            get { return maxLengthIsOverProperty; }
            set
            {
                // object.Equals also handles null on either side, so assigning null twice raises
                // only one notification.
                if (object.Equals(value, this.maxLengthIsOverProperty)) return;
                this.maxLengthIsOverProperty = value;
                NotifyPropertyChanged("MaxLengthIsOverProperty");  
            }
        }

        /// <summary>
        /// 设备属性改变触发的通知事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        //监听属性值变化的事件处理
        protected virtual void NotifyPropertyChanged(String propertyName)
        {
            // Skips raising the event when no handler is attached, as on a freshly constructed
            // instance.
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                
            }
        }
 
        //实现IDataErrorInfo.Items[String］的简单索引器 
        public string this[string columnName]
        {
            get
            {
                string result = string.Empty;
                // Only MaxLengthIsOverProperty is validated; any other column name yields an empty
                // string, which means no error.
                if (columnName == "MaxLengthIsOverProperty")
                {
                    // Null or empty text returns "不能为空". Otherwise the limit is 15 UTF-8 bytes,
                    // not characters: 15 ASCII letters pass and 16 fail. Five common Chinese
                    // characters (3 bytes each) make 15 and pass, while six make 18 and return
                    // "长度越界".
                    if (string.IsNullOrEmpty(this.MaxLengthIsOverProperty))
                        result = "不能为空";
                    else if (Encoding.UTF8.GetByteCount(this.MaxLengthIsOverProperty) > 15)
                        result = "长度越界";
                }
               
                return result;
            }
        }
        
        /// <summary>
        /// 设备中用于远程显示属性的错误信息，这里直接返回，不作实际应用
        /// </summary>
        public string Error
        {
            // The object-level error is always empty; errors are reported only through the
            // per-property indexer.
            get { return string.Empty; }
        }


        /// <summary>
        /// 空的构造器
        /// </summary>
        public Dante()
        {
            // Fields are assigned directly, so no PropertyChanged is raised during construction.
            // "-1" is the placeholder for link speed and addressing values not yet filled in.
            linkSpeed1 = "-1";
            linkSpeed2 = "-1";
            
            // Each port starts in automatic addressing with the manual flag as its complement.
            // isRedunance keeps its default false alongside isSwitched = false until one of those
            // setters runs.
            isManuIP1 = false;
            isAutoIP1 = true;

            isManuIP2 = false;
            isAutoIP2 = true;
            isSwitched = false;
            
            iPAddressStr1 = "-1";
            netmaskStr1 = "-1";
            dnsStr1 = "-1";
            gatewayStr1 = "-1";

            iPAddressStr2 = "-1";
            netmaskStr2 = "-1";
            dnsStr2 = "-1";
            gatewayStr2 = "-1";

            // Every collection is created again even though the field initializers already made
            // them. Each instance owns separate empty collections until Clone or a caller swaps
            // them.
            DicSRates = new Dictionary<int, string>();
            DicPCMS = new Dictionary<int, string>();
            ListChanStatus = new List<DanteChannelStatus>();
            
            listChanRx=new ObservableCollection<DanteChan>();
            listChanTx=new ObservableCollection<DanteChan>();
            ListRoute = new Dictionary<int, Dictionary<string, List<int>>>();
            listMulticastFlow=new ObservableCollection<Flow>();
            listUnicastFlow=new ObservableCollection<Flow>();
        }

        /// <summary>
        /// Dante设备信息构造器
        /// </summary>
        /// <param name="info">来自库的数据类型</param>
        public Dante(cOpen.Protocol.DataStructs.dante_device info)
        {
            // Same defaults as the parameterless constructor, set before the device record is
            // unpacked.
            linkSpeed1 = "-1";
            linkSpeed2 = "-1";

            isManuIP1 = false;
            isAutoIP1 = true;

            isManuIP2 = false;
            isAutoIP2 = true;
            isSwitched = false;

            iPAddressStr1 = "-1";
            netmaskStr1 = "-1";
            dnsStr1 = "-1";
            gatewayStr1 = "-1";

            iPAddressStr2 = "-1";
            netmaskStr2 = "-1";
            dnsStr2 = "-1";
            gatewayStr2 = "-1";

            DicSRates = new Dictionary<int, string>();
            DicPCMS = new Dictionary<int, string>();
            ListChanStatus = new List<DanteChannelStatus>();

            listChanRx = new ObservableCollection<DanteChan>();
            listChanTx = new ObservableCollection<DanteChan>();
            ListRoute = new Dictionary<int, Dictionary<string, List<int>>>();
            listMulticastFlow = new ObservableCollection<Flow>();
            listUnicastFlow = new ObservableCollection<Flow>();
            

           

            //保存路由信息,并创建通道视图
            ListRoute.Clear();
            // DevName and Latency go through their setters, so Latency 1000 also makes L1ms true.
            // A latency of 0 equals the field default and sets no flag.
            DevName = info.name;
            Latency = info.latency;
            // en is reused as the running counter for the three loops below and reset between
            // them.
            int en = 0;
            // Each receive name is a byte array decoded as UTF-8. Names that end up empty are
            // skipped without using an index, so Index counts only kept channels: names "A", "",
            // "B" become Index 0 and 1.
            foreach (var i in info.rx_channel_name)
            {
                string nameChan = System.Text.Encoding.UTF8.GetString(i.name);
                int index = nameChan.IndexOf('\0');
                if (index >= 0)
                {
                    // Remove(index) drops the first NUL and everything after it, so a padded
                    // buffer "Mic\0\0" yields "Mic". A buffer with no NUL keeps its full decoded
                    // text.
                    nameChan = nameChan.Remove(index);
                }
                if (string.IsNullOrEmpty(nameChan))
                {
                    continue;
                }
                ListChanRx.Add(new DanteChan() { Name = nameChan, Index = en });
                en++;
            }
            en = 0;
            // Transmit channels are unpacked the same way; their positions in ListChanTx are what
            // the flow slot numbers below refer to.
            foreach (var i in info.tx_channel_name)
            {
                string nameChan = System.Text.Encoding.UTF8.GetString(i.name);
                int index = nameChan.IndexOf('\0');
                if (index >= 0)
                {
                    nameChan = nameChan.Remove(index);
                }
                if (string.IsNullOrEmpty(nameChan))
                {
                    continue;
                }
                ListChanTx.Add(new DanteChan() { Name = nameChan, Index = en });
                en++;
            }
            en = 0;
            // Unlike the channel loops, en advances for every route entry, so a ListRoute key is
            // the entry's position in info.route even when entries are skipped. Entries 0 (empty
            // name) and 1 ("X") yield only key 1. Each value maps the sub-device name to a
            // two-item list: sub_channel, then pad.
            foreach (var i in info.route)
            {
                Dictionary<string, List<int>> route = new Dictionary<string,List<int>>();
                if (!string.IsNullOrEmpty(i.sub_device_name))
                {
                    route.Add(i.sub_device_name, new List<int> { i.sub_channel, i.pad });
                    ListRoute.Add(en, route);
                }

                en++;
            }

            //保存流信息
            MaxNum = info.mul_flow.max_flow_num;
            // UnicastNum is set before MulticastNum; after both, TotalNum is their sum through the
            // setters, so 4 and 2 give 6.
            UnicastNum = info.mul_flow.unicast;
            MulticastNum = info.mul_flow.muticast;
            // Only multicast flows are built from the record; ListUnicastFlow stays empty here.
            foreach (var i in info.mul_flow.flows) 
            {
                StringBuilder sbin = new StringBuilder();
                List<int> tempList = new List<int>();
                // Reads slots[0] through slots[slot_num - 1], so slot_num must not exceed the
                // length of the slots array. Slots outside 1 to ListChanTx.Count are skipped: with
                // three transmit channels, slots {2, 0, 9} keep only 2.
                for (int j = 0; j < i.slot_num; j++)
                {
                    if (i.slots[j] > ListChanTx.Count || i.slots[j] < 1)
                    {
                      continue;
                    }
                    else
                    {
                        // Slot numbers are 1-based, so slot k maps to ListChanTx[k - 1]. Example:
                        // slots {1, 3} take channels 0 and 2 and store {0, 2} in ListChans. The
                        // guard before this also rejects a slot of 0, so the index is never -1
                        // here.
                        sbin.Append(ListChanTx[i.slots[j] - 1].Name);
                        // Sets IsCanAddFlow to false on every transmit channel that appears in an
                        // existing flow.
                        ListChanTx[i.slots[j] - 1].IsCanAddFlow = false;
                        sbin.Append(", ");
                        tempList.Add(i.slots[j] -1);
                    }
                    
                }
                // A flow with no valid slot is dropped. Otherwise the trailing ", " is cut, so
                // "Ch1, Ch3, " becomes "Ch1, Ch3", and the flow is named from its id, such as
                // "Flow5".
                if (sbin.Length > 0)
                {
                    ListMulticastFlow.Add(new Flow() { FlowName = "Flow"+i.flow_id, FlowChans = sbin.Remove(sbin.Length - 2, 2).ToString(), ListChans = tempList, ID = i.flow_id });
                }
                
            }
        }

        /// <summary>
        /// 克隆一份副本
        /// </summary>
        /// <returns>克隆副本</returns>
        public Dante Clone()
        {
            // Starts from the parameterless constructor and copies through the public setters, so
            // the clone raises notifications and runs the coupled-property logic.
            Dante clone = new Dante();
            
            clone.DevName = this.DevName;

            clone.IPAddressStr1 = this.IPAddressStr1;
            clone.NetmaskStr1 = this.NetmaskStr1;
            clone.GatewayStr1 = this.GatewayStr1;
            clone.DNSStr1 = this.DNSStr1;

            clone.IPAddressStr2 = this.IPAddressStr2;
            clone.NetmaskStr2 = this.NetmaskStr2;
            clone.GatewayStr2 = this.GatewayStr2;
            clone.DNSStr2 = this.DNSStr2;

            // For each complementary pair the later assignment decides the final state; when the
            // source pair is complementary, the second assignment is a no-op.
            clone.IsAutoIP1 = this.IsAutoIP1;
            clone.IsAutoIP2 = this.IsAutoIP2;

            clone.IsHaveSecondIP = this.IsHaveSecondIP;
            clone.IsManuIP1 = this.IsManuIP1;
            clone.IsManuIP2 = this.IsManuIP2;
            // For the mode pair, IsSwitched is assigned last and so decides both flags.
            clone.IsRedunance = this.IsRedunance;
            clone.IsSwitched = this.IsSwitched;

            // The preset flags are copied before Latency, whose setter may then set one more flag
            // to true.
            clone.L150us = this.L150us;
            clone.L1ms = this.L1ms;
            clone.L250us = this.L250us;
            clone.L2ms = this.L2ms;
            clone.L500us = this.L500us;
            clone.L5ms = this.L5ms;

            clone.Latency = this.Latency;
            clone.LinkSpeed1 = this.LinkSpeed1;
            clone.LinkSpeed2 = this.LinkSpeed2;
            // Collections are assigned by reference, so the clone and this device share the same
            // channel, status, flow and route collections. A change through either is visible in
            // both.
            clone.ListChanRx = this.ListChanRx;
            clone.ListChanStatus = this.ListChanStatus;
            clone.ListChanTx = this.ListChanTx;

            clone.ListMulticastFlow = this.ListMulticastFlow;
            clone.ListRoute = this.ListRoute;
            clone.ListUnicastFlow = this.ListUnicastFlow;

            clone.Manufacturid = this.Manufacturid;
            clone.MaxNum = this.MaxNum;
            clone.ModeName = this.ModeName;

            // Order matters for TotalNum. MulticastNum sets it to multicast plus the clone's
            // current unicast of 0. The copied TotalNum then overwrites that, and UnicastNum
            // recomputes the sum when it is non-zero. With unicast 2, multicast 3 and a source
            // TotalNum of 4, the clone ends with 5; with unicast 0 it keeps 4.
            clone.MulticastNum = this.MulticastNum;
            clone.SoftwareVersion = this.SoftwareVersion;
            clone.TotalNum = this.TotalNum;
            clone.UnicastNum = this.UnicastNum;
            
            // Latency was already copied, so this second assignment matches and changes nothing.
            clone.Latency = this.Latency;
            // DevIP, CurrentNetworkMode, CurrentNetModeStr, SRate, PCM, DicSRates, DicPCMS and
            // MaxLengthIsOverProperty are not assigned above, so the clone holds the values of a
            // new instance for them.
            return clone;
        }

    }
    
  
}
