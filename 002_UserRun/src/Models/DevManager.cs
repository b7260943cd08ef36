/*
 * Keeps process-wide tables of devices found by search and devices currently online, both keyed by
 * IP address and created empty by the static constructor. A device can only go online if search
 * found it first. AddOnlineDevice stores a clone of the searched entry with IsOnline set to
 * Visible. OfflineDevice raises CurrentDeviceOfflined for that IP and then drops the online entry.
 */
using System;
using System.Windows;
using System.Net;
using System.Collections.Generic;

using cOpen.Protocol;
using cOpen.Common;
using cOpen.Config;

namespace UserRun.Models
{
    public class DevManager
    {
        /// <summary>
        /// Raised only by OfflineDevice, with a null sender and the IP of the device going offline.
        /// </summary>
        public static event EventHandler<NetEventArgs> CurrentDeviceOfflined;

        public static Dictionary<IPAddress, Device> SearchedDevices;
        public static Dictionary<IPAddress, Device> OnlinedDevices;

        public static void SetCurrentDevice(IPAddress ip)
        {
        }

        /// <summary>
        /// 设置设备离线
        /// </summary>
        public static void OfflineDevice(IPAddress ip)
        {
            if (OnlinedDevices.ContainsKey(ip))
            {
                NetEventArgs arg = new NetEventArgs();
                arg.IP = ip;
                // The event fires before the removal, so handlers can still find the device in
                // OnlinedDevices.
                EventHelper.RaiseNetEvent(CurrentDeviceOfflined, null, arg);

                OnlinedDevices.Remove(ip);
            }
        }

        /// <summary>
        /// 设置设备在线
        /// </summary>
        public static void AddOnlineDevice(IPAddress ip)
        {
            // Unknown addresses and addresses already online are ignored, so calling this twice
            // for one IP leaves a single entry.
            if (SearchedDevices.ContainsKey(ip) && !OnlinedDevices.ContainsKey(ip))
            {
                Device device = SearchedDevices[ip].Clone();
                device.IsOnline = Visibility.Visible;
                OnlinedDevices.Add(ip, device);
            }
        }

        private static Dante _currentDante;
        public static Dante CurrentDante
        {
            get { return _currentDante; }
            set { _currentDante = value; }
        }

        static DevManager()
        {
            SearchedDevices = new Dictionary<IPAddress, Device>();
            OnlinedDevices = new Dictionary<IPAddress, Device>();
        }
    }
}
