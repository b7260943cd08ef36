using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using cOpen.Common;
using cOpen.Config;
using cOpen.Protocol;
using cOpen.Protocol.DataStructs;
using DspDevice;
using UserRun.Models;
using UserRun.ViewModels;
using Xunit;

// The protocol layer is static (settings, endpoints, managers), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UserRun.Tests
{
    /// <summary>
    /// Each test starts a stand-in device on a free loopback port and talks to it through
    /// CmdManager and the events of MsgManager / CommonMsgManager, as UserRun does.
    /// </summary>
    public class DeviceTests : IDisposable
    {
        private static readonly IPAddress Ip = IPAddress.Loopback;
        private const int Cpuid = 7;

        private readonly DspStandIn device;
        private readonly MsgManager manager = new MsgManager();

        public DeviceTests()
        {
            device = new DspStandIn(Ip, 0, Cpuid, "Hall A");
            device.Start();
            ProtocolSettings.DevicePort = device.Port;
            ProtocolSettings.BroadcastAddress = Ip;
            lock (UDPCollection.DicUDPHelper)
            {
                if (!UDPCollection.DicUDPHelper.ContainsKey(Ip))
                {
                    UDPCollection.DicUDPHelper.Add(Ip, new UDPSingle(Ip));
                }
            }
            lock (HelperCollection.DicMsgManager)
            {
                HelperCollection.DicMsgManager[Ip] = manager;
            }
        }

        public void Dispose()
        {
            lock (HelperCollection.DicMsgManager)
            {
                HelperCollection.DicMsgManager.Remove(Ip);
            }
            device.Stop();
        }

        /// <summary>
        /// Subscribes, sends, and returns the first event raised (5 s at most).
        /// </summary>
        private static NetEventArgs Reply(Action<EventHandler<NetEventArgs>> add, Action<EventHandler<NetEventArgs>> remove, Action send)
        {
            var received = new TaskCompletionSource<NetEventArgs>(TaskCreationOptions.RunContinuationsAsynchronously);
            EventHandler<NetEventArgs> handler = (s, e) => received.TrySetResult(e);
            add(handler);
            try
            {
                send();
                Assert.True(received.Task.Wait(5000), "no reply within 5 s");
                return received.Task.Result;
            }
            finally
            {
                remove(handler);
            }
        }

        private sInfo_status AllInfo()
        {
            NetEventArgs e = Reply(h => manager.AllInfoGetted += h, h => manager.AllInfoGetted -= h, () => CmdManager.GetAllInfoV2(Ip));
            Assert.NotEqual(Constant.PRO_V1_VERSION, e.ver.ToString());
            return (sInfo_status)e.obj;
        }

        private void SetDspParam(cmd_data cmd)
        {
            byte[] bytes = cmd.ToBytes();
            NetEventArgs e = Reply(h => manager.ProcParamSetted += h, h => manager.ProcParamSetted -= h, () => CmdManager.SetDspParam(Ip, bytes, string.Empty));
            Assert.Equal(bytes, (byte[])e.obj);
        }

        [Fact]
        public void SearchFindsTheDevice()
        {
            NetEventArgs e = Reply(h => CommonMsgManager.DevicesGetted += h, h => CommonMsgManager.DevicesGetted -= h, CmdManager.SearchNetDevices);

            var info = (devInfo)e.obj;
            Assert.Equal(Ip, e.IP);
            Assert.Equal("Hall A", info.name);
            Assert.Equal(Ip, new IPAddress(info.ipaddr));
            Assert.Equal(Enum_ProductType.pro_uma64d, (Enum_ProductType)info.device_type);
            Assert.Equal("1.2.0", info.version);
        }

        [Fact]
        public void LoginThenGetAllInfoYieldsTheStatus()
        {
            // As "login all" does: pick the local interface, bind the device's endpoint to it, log in.
            NetEventArgs login = Reply(h => manager.DevLoginRes += h, h => manager.DevLoginRes -= h, () =>
                new NICSelectHelper().StartSelect(Ip, selected =>
                {
                    UDPCollection.DicUDPHelper[Ip].UdpSetLocalIP(selected.Address);
                    CmdManager.LoginDev(Ip);
                }));
            sInfo_status status = AllInfo();

            Assert.Equal(strCode.Return_OK, login.result);
            Assert.Equal(0, status.current_scene);
            Assert.Equal(64, status.nrxchannels);
            Assert.Equal("In 1", DataConvert.BytesToUTF8(status.input_channel_status[0].name));
            Assert.Equal("Out 64", DataConvert.BytesToUTF8(status.output_channel_status[63].name));
            Assert.Equal(1200, status.input_channel_status[0].maxgain);
            Assert.Equal(0, status.input_channel_status[0].mute);
            Assert.Equal("Scene 2", Lib.GetStringFromBytes(status.sName[1].name));
        }

        [Fact]
        public void DspParamSetChangesTheDeviceState()
        {
            // Input channel 3 gain (field 1) to -6 dB, as ParamManager builds it: channel as item index.
            SetDspParam(new cmd_data(device.InputDspIndex, 1, -1, new[] { 3, -600 }));
            // Input channel 5's name (field 8) as ParamManager sends a string: the channel, then
            // MyConvert.StrTo4IntArray's 4 values of 2 bytes; a name's first 8 UTF-8 bytes go through.
            SetDspParam(new cmd_data(device.InputDspIndex, 8, -1, new[] { 5 }.Concat(MyConvert.StrTo4IntArray("Podium left")).ToArray()));
            sInfo_status status = AllInfo();

            Assert.Equal(-600, status.input_channel_status[3].gain);
            Assert.Equal("Podium l", DataConvert.BytesToUTF8(status.input_channel_status[5].name));
        }

        [Fact]
        public void ADspBlockValueReachesTheDevice()
        {
            // The compressor of input channel 3, made as ParamManager.InitParam makes it from
            // DspConfig.json (ParamManager itself needs WPF: ChanInput/ChanOutput and its command text).
            DSPConfig config = ConfigBase.DspConfigs.Single(c => c.DspName == "InComp");
            var compressor = (BaseParam)typeof(BaseParam).Assembly.CreateInstance("UserRun.Models." + config.DspType);
            compressor.InitParam();
            compressor.SetCompileFiledList();
            compressor.DspIndex = config.DspIndex + 3;
            NotifyValueInfo threshold = compressor.CompileFiledList.Single(f => f.FieldInfo.FieldName == "N_Threshold");
            threshold.Value.Value = -9000;

            // A simple field goes out as (module, field, value), as ParamManager.FillCommandData makes it.
            SetDspParam(new cmd_data(compressor.DspIndex, (int)threshold.FieldInfo.FieldIndex, -1, new[] { Convert.ToInt32(threshold.Value.Value) }));

            // InitParam's limit (-48 dB) held.
            Assert.Equal(new short[] { -4800 }, device.Params[(config.DspIndex + 3, (int)threshold.FieldInfo.FieldIndex, -1)]);
        }

        [Fact]
        public void LoadingASavedSceneRestoresIt()
        {
            NetEventArgs saved = Reply(h => manager.NotifyGetSence += h, h => manager.NotifyGetSence -= h, () => CmdManager.SaveSence(Ip, 2, string.Empty));
            SetDspParam(new cmd_data(device.OutputDspIndex, 1, -1, new[] { 0, -1500 }));
            NetEventArgs loaded = Reply(h => manager.NotifyGetSence += h, h => manager.NotifyGetSence -= h, () => CmdManager.LoadSence(Ip, 2, string.Empty));
            sInfo_status status = AllInfo();

            Assert.Equal(2, (int)saved.tag);
            Assert.Equal(2, (int)loaded.tag);
            Assert.Equal(2, status.current_scene);
            Assert.Equal(0, status.output_channel_status[0].gain);
        }

        [Fact]
        public void AddingAndReaddressingADevice()
        {
            // What wnd_addDevice and wnd_setIp refuse before sending anything.
            Assert.False(Lib.IsValidIP("192.168.5.256"));
            Assert.False(Lib.IsValidIP("192.168.5"));
            Assert.False(Lib.IsValidMask("255.0.255.0"));

            // Adding: the device at the address typed answers (its DevicesGetted closes the dialog).
            NetEventArgs found = Reply(h => CommonMsgManager.DevicesGetted += h, h => CommonMsgManager.DevicesGetted -= h, () => CmdManager.GetDeviceInfo(Ip));
            Assert.Equal(Ip, found.IP);

            // Setting the IP: the tag_ip names the device by its devInfo's cpuid (Device.Ssid).
            var ip = new tag_ip(0);
            ip.cpuid = ((devInfo)found.obj).cpuid;
            ip.ipaddr = IPAddress.Parse("192.168.5.20").GetAddressBytes();
            ip.netmask = IPAddress.Parse("255.255.0.0").GetAddressBytes();
            ip.gateway = IPAddress.Parse("192.168.5.1").GetAddressBytes();

            // As wnd_setIp sends it; the broadcast goes to ProtocolSettings.BroadcastAddress (loopback here).
            NetEventArgs set = Reply(h => CommonMsgManager.QuickIPSetted += h, h => CommonMsgManager.QuickIPSetted -= h,
                () => CmdManager.SetIP(IPAddress.Broadcast, DataPack.ToBytes(ip), string.Empty));
            NetEventArgs info = Reply(h => CommonMsgManager.DevicesGetted += h, h => CommonMsgManager.DevicesGetted -= h, () => CmdManager.GetDeviceInfo(Ip));

            Assert.Equal(strCode.Return_OK, set.result);
            Assert.Equal(Cpuid, ((tag_ip)set.obj).cpuid);
            Assert.Equal(IPAddress.Parse("192.168.5.20"), new IPAddress(((devInfo)info.obj).ipaddr));
            Assert.Equal(IPAddress.Parse("255.255.0.0"), new IPAddress(((devInfo)info.obj).netmask));
        }

        [Fact]
        public void CameraSettingsAreReadAndSavedWithTheirCrc()
        {
            // As the program joins them: ParamManager's CameraSetting, filled from AtsCmdGetted
            // (MainWindowViewModel), saved by the camera button (SaveParams: CRC, packets, SetAtsCmd).
            var camera = new CameraSetting(Ip);
            camera.FillParams((tag_AtsModel)Reply(h => manager.AtsCmdGetted += h, h => manager.AtsCmdGetted -= h, () => CmdManager.GetAtsCmd(Ip, string.Empty)).obj);
            camera.CloseUpPeakDetect = 2.5f;
            camera.CameraMicList[3].ByPass = true;

            Reply(h => manager.AtsCmdSetting += h, h => manager.AtsCmdSetting -= h, camera.SaveParams);
            var saved = (tag_AtsModel)Reply(h => manager.AtsCmdGetted += h, h => manager.AtsCmdGetted -= h, () => CmdManager.GetAtsCmd(Ip, string.Empty)).obj;

            Assert.True(device.AtsCrcOk);
            Assert.Equal(250, saved.anti_shake);
            Assert.Equal(1, saved.cmdInfo[3].active);
            Assert.Equal(0, saved.cmdInfo[4].active);
        }

        [Fact]
        public void AReplyThatDoesNotFitItsStructGivesNull()
        {
            NetEventArgs before = Reply(h => manager.AtsCmdGetted += h, h => manager.AtsCmdGetted -= h, () => CmdManager.GetAtsCmd(Ip, string.Empty));
            // Camera settings of 10 bytes, far shorter than a tag_AtsModel; the device keeps and echoes them.
            NetEventArgs echo = Reply(h => manager.AtsCmdSetting += h, h => manager.AtsCmdSetting -= h, () => CmdManager.SetAtsCmd(Ip, new byte[10], 1, 0, string.Empty));
            NetEventArgs after = Reply(h => manager.AtsCmdGetted += h, h => manager.AtsCmdGetted -= h, () => CmdManager.GetAtsCmd(Ip, string.Empty));

            Assert.IsType<tag_AtsModel>(before.obj);
            Assert.Equal(10, ((byte[])echo.obj).Length);
            Assert.Equal(0, (int)echo.tag);
            Assert.Equal(1, (int)echo.tag2);
            Assert.Null(after.obj);
        }
    }
}
