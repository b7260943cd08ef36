/*
 * Keeps an observable list of discovered devices in step with discovery and offline events from
 * static managers. The constructor subscribes to CommonMsgManager.DevicesGetted and
 * DevManager.CurrentDeviceOfflined. Each discovery report either updates the connection type of a
 * device already in DevManager.SearchedDevices, or creates a Device and registers it there, in the
 * visible list and in the per-address DSP config and parameter-manager dictionaries. After each
 * non-null report, list entries found in DevManager.OnlinedDevices are shown with that entry's
 * connection type. The offline handler hides the matching entry.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Collections.ObjectModel;
using System.Linq;
using SimpleMvvmToolkit;
using cOpen.Protocol;
using cOpen.Protocol.DataStructs;
using cOpen.Config;
using UserRun.Models;
using System.Net;
using System.Collections.Concurrent;
using Newtonsoft.Json.Linq;

namespace UserRun.ViewModels
{
    public class DeviceListViewModel : ViewModelBase<DeviceListViewModel>
    {
        #region 属性
        /// <summary>
        /// Backing field: assigning it directly, as the constructor does, raises no change
        /// notification, while the DeviceList setter does.
        /// </summary>
        private ObservableCollection<Device> deviceList;
        public ObservableCollection<Device> DeviceList
        {
            get { return deviceList; }
            set
            {
                deviceList = value;
                NotifyPropertyChanged(a => a.DeviceList);
            }
        }
        private List<int> CommandSequence;
        #endregion

        #region 构造函数
        public DeviceListViewModel()
            : base()
        {

            deviceList = new ObservableCollection<Device>();
            CommandSequence = new List<int>();
            // The handlers go on static events, so those events keep this instance reachable while
            // the handlers stay attached.
            CommonMsgManager_EvenRegister();
        }
        #endregion


        #region 公有方法
        /// <summary>
        /// 列表设备根据IP排序显示
        /// </summary>
        public void SortDevices()
        {
            DeviceList = new ObservableCollection<Device>(deviceList.OrderBy(d => d.IPAddr.Address));
        }

        #endregion

        #region 私有方法
        /// <summary>
        /// 事件注册
        /// </summary>
        private void CommonMsgManager_EvenRegister()
        {
            CommonMsgManager.DevicesGetted += CommonMsgManager_DevicesGetted;
            DevManager.CurrentDeviceOfflined += DevManager_CurrentDeviceOffline;
        }


        /// <summary>
        /// Acts only while the address is still in OnlinedDevices, and hides just the first list
        /// entry with that address.
        /// </summary>
        private void DevManager_CurrentDeviceOffline(object sender, NetEventArgs e)
        {
            if (DevManager.OnlinedDevices.ContainsKey(e.IP))
            {
                foreach (Device device in DeviceList)
                {
                    if (device.IPAddr.Equals(e.IP))
                    {
                        device.IsOnline = Visibility.Hidden;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 扫描到设备时执行UI搜索
        /// </summary>
        private void CommonMsgManager_DevicesGetted(object sender, NetEventArgs e)
        {

            // A report without payload is dropped, and the online refresh below is skipped too.
            if (e.obj == null)
            {
                return;
            }
            devInfo info = (devInfo)e.obj;
            // Each lookup builds a fresh IPAddress from info.ipaddr; the dictionary matches it by
            // address value.
            if (DevManager.SearchedDevices.ContainsKey(new IPAddress(info.ipaddr)))
            {
                // A device already holding a tag and now reported with a null sender, or holding
                // no tag and reported with a sender, becomes UDPANDSERAILPORT. Any other
                // combination leaves it unchanged.
                if (!string.IsNullOrEmpty(DevManager.SearchedDevices[new IPAddress(info.ipaddr)].conTag))
                {
                    if (sender == null)
                    {
                        DevManager.SearchedDevices[new IPAddress(info.ipaddr)].CanConnectType = Enum_CanConnectType.UDPANDSERAILPORT;
                    }

                }
                else
                {
                    if (sender != null)
                    {
                        DevManager.SearchedDevices[new IPAddress(info.ipaddr)].conTag = sender.ToString();
                        DevManager.SearchedDevices[new IPAddress(info.ipaddr)].CanConnectType = Enum_CanConnectType.UDPANDSERAILPORT;
                    }

                }
            }
            else
            {
                // A first sighting with a sender stores sender.ToString() as conTag and marks
                // SERIALPORT. Without a sender it is UDP only.
                Device dev = new Device(info);

                if (sender != null)
                {
                    dev.conTag = sender.ToString();
                    dev.CanConnectType = Enum_CanConnectType.SERIALPORT;
                }
                else
                {
                    dev.CanConnectType = Enum_CanConnectType.UDP;
                }

                DevManager.SearchedDevices.Add(dev.IPAddr, dev);
                DeviceList.Add(dev);

                // Config and parameter manager are created only if absent, so entries already kept
                // for this address are reused.
                if (!DSPParamConfigCollection.DicDSPParamConfig.ContainsKey(dev.IPAddr))
                {
                    DSPParamConfigCollection.DicDSPParamConfig.Add(dev.IPAddr, new DSPParamConfig());
                }
                if (!ParamManagerCollection.DicParamManager.ContainsKey(dev.IPAddr))
                {
                    var mgr = new ParamManager();
                    mgr.InitParam(dev.IPAddr);
                    mgr.InitNotifyValue();
                    ParamManagerCollection.DicParamManager.Add(dev.IPAddr, mgr);

                    tag_setup info1 = new tag_setup(0);
                    // The channel counts from the report are copied only when the parameter
                    // manager is first created here.
                    DSPParamConfigCollection.DicDSPParamConfig[dev.IPAddr].LOCALINPUTNUM = dev.localrx;
                    DSPParamConfigCollection.DicDSPParamConfig[dev.IPAddr].DANTEINPUTNUM = (int)dev.danterx;
                    DSPParamConfigCollection.DicDSPParamConfig[dev.IPAddr].LOCALOUTPUTNUM = dev.localtx;
                    DSPParamConfigCollection.DicDSPParamConfig[dev.IPAddr].DANTEOUTPUTNUM = (int)dev.dantetx;
                    mgr.AnalysisTop(dev.IPAddr, info1);

                }
            }
            // Every listed device is checked, not only the one just reported.
            foreach (Device device in DeviceList)
            {
                if (DevManager.OnlinedDevices.ContainsKey(device.IPAddr))
                {
                    device.ConnecttedType = DevManager.OnlinedDevices[device.IPAddr].ConnecttedType;
                    device.IsOnline = Visibility.Visible;
                }
            }
        }
        private bool NeedLocaIP(string tag1, string tag2)
        {
            // True only for exactly "auto" paired with an empty string.
            if (tag1 == "auto" && tag2 == "")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private bool PingIp(string ip1, string ip2)
        {
            if (ip1.Length == 5 && ip2.Length > 3)
            {
                return ip1.Substring(0, 3) == ip2.Substring(0, 3) && ip1.Substring(3, 2) == "xx";
            }
            else
            {
                return false;
            }
        }
        private bool CheckVersionValid(string pString)
        {
            // Only the third part is compared; the first two only need to parse.
            int[] minValid = new int[] { 1, 1, 190814 };
            string[] strs = pString.Split('.');
            if (strs.Length >= 3)
            {
                int[] testValue = new int[3];

                // Part three is cut to six digits, so "19081501" becomes 190815, which is not
                // below 190814 and gives false.
                if (strs[2].Length > 6)
                {
                    strs[2] = strs[2].Substring(0, 6);
                }

                if (Int32.TryParse(strs[0], out testValue[0]) && Int32.TryParse(strs[1], out testValue[1]) && Int32.TryParse(strs[2], out testValue[2]))
                {

                    if (minValid[2] > testValue[2])
                    {

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Fewer than three dot-separated parts count as true, while an unparsable part
                // gives false.
                return true;
            }
        }
        private void DevManager_EventExected(object sender, NetEventArgs e)
        {
            // The zero address means the event named no IP, so it is resolved through the device
            // whose conTag matches e.tag.
            if (e.IP.Equals(IPAddress.Parse("0.0.0.0")))
            {
                Device dev = DevManager.SearchedDevices.Values.FirstOrDefault(d => d.conTag == e.tag.ToString());
                if (dev != null)
                {
                    e.IP = dev.IPAddr;
                }
            }
            // Only the matching device stays visible; every other listed device is hidden.
            foreach (Device device in DeviceList)
            {
                if (device.IPAddr.Equals(e.IP))
                {
                    device.IsOnline = Visibility.Visible;
                }
                else
                {
                    device.IsOnline = Visibility.Hidden;
                }
            }
        }
        #endregion




    }
}
