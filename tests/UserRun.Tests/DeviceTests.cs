using System;
using System.Collections.Concurrent;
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
        public void OneStartLevelNotifyGivesLevelsUntilLogout()
        {
            Reply(h => manager.DevLoginRes += h, h => manager.DevLoginRes -= h, () => CmdManager.LoginDev(Ip));
            // Input 2 muted, as the input channels send a mute (field 2, the channel as item).
            SetDspParam(new cmd_data(device.InputDspIndex, 2, -1, new[] { 2, 1 }));
            var reports = new BlockingCollection<byte[]>();
            EventHandler<NetEventArgs> handler = (s, e) => reports.Add((byte[])e.obj);
            manager.LevelReported += handler;
            try
            {
                CmdManager.StartLevelNotify(Ip, string.Empty);
                // As MainViewModels.SetMeters reads them: Int16 hundredths of a dB, inputs first.
                var levels = Enumerable.Range(0, 3).Select(_ =>
                {
                    Assert.True(reports.TryTake(out byte[] report, 2000), "no level report");
                    return Enumerable.Range(0, 3).Select(i => (short)DataConvert.BytesToInt(report, i * 2, 2)).ToArray();
                }).ToList();

                Assert.NotEqual(levels[0][0], levels[2][0]);
                Assert.All(levels, l => Assert.InRange(l[0], -3000, -1000));
                Assert.All(levels, l => Assert.Equal(-12000, l[2]));

                // Logged out, the device reports no more (the heartbeat's answer follows the logout's).
                Reply(h => manager.DevPulsed += h, h => manager.DevPulsed -= h, () =>
                {
                    CmdManager.DisConnect(Ip, string.Empty);
                    CmdManager.Puls(Ip, string.Empty);
                });
                while (reports.TryTake(out _))
                {
                }
                Assert.False(reports.TryTake(out _, 500));
            }
            finally
            {
                manager.LevelReported -= handler;
            }
        }

        [Fact]
        public void AChannelNameOfFifteenBytesComesBackWhole()
        {
            // Input channel 5's name (ChanInput.N_Name: field 8, the channel as item), as
            // ParamManager sends a string field of the input channels.
            var name = new NotifyValueInfo(new NotifyValue<string>())
            {
                FieldInfo = new StructFieldInfo { Type = CompileFiledType.Collection, FieldIndex = 8, ItemIndexs = new[] { 5 } },
                Param = new BaseParam { DspIndex = ProgramParts.Config("Param.InputChan").DspIndex },
            };
            name.Value.Value = "Lobby-Left-2-AB";
            SetDspParam(ProgramParts.Command(name));

            Assert.Equal("Lobby-Left-2-AB", DataConvert.BytesToUTF8(AllInfo().input_channel_status[5].name));
        }

        [Fact]
        public void WhatWasSetComesBackFromTheDevice()
        {
            // A pro_uma: its mixers are made when it is found, 64 inputs wide; then its status gives
            // its channel counts (MainWindowViewModel) and its type 4 extra mixer inputs and 1 output
            // (ParamManager.AnalysisVertex).
            device.DeviceType = Enum_ProductType.pro_uma;
            var config = DSPParamConfigCollection.DicDSPParamConfig[Ip] = new DSPParamConfig();
            var mixer = (MainMixer)ProgramParts.Block(ProgramParts.Config("Param.mixerCfg"), Ip, -1);
            var video = (VideoMixer)ProgramParts.Block(ProgramParts.Config("Param.VideoMixer"), Ip, -1);
            sInfo_status status = AllInfo();
            config.LOCALINPUTNUM = config.DANTEINPUTNUM = status.nrxchannels / 2;
            config.LOCALOUTPUTNUM = config.DANTEOUTPUTNUM = status.ntxchannels / 2;
            config.SetMixerDiscount(4, 1);

            // A mixer cross-point with its gain and a video matrix cross-point, set as the program sets them.
            mixer.MixMatrix[5, 3].Value = true;
            mixer.InputGain[5, 3].Value = -600;
            video.MixMatrix[2, 9].Value = true;
            SetDspParam(ProgramParts.Command(mixer.CompileFiledList.Single(f => f.Value == mixer.MixMatrix[5, 3])));
            SetDspParam(ProgramParts.Command(mixer.CompileFiledList.Single(f => f.Value == mixer.InputGain[5, 3])));
            SetDspParam(ProgramParts.Command(video.CompileFiledList.Single(f => f.Value == video.MixMatrix[2, 9])));
            mixer.MixMatrix[5, 3].Value = false;
            mixer.InputGain[5, 3].Value = 0;
            video.MixMatrix[2, 9].Value = false;

            // Read back as the program reads them: the status's mixer through AnalysisTop into
            // MainMixer.FillParams, the video matrix report into VideoMixer.FillParams.
            var setup = new tag_setup(0);
            setup.mainmixer.input_mask = AllInfo().mixer_mask;
            mixer.FillParams(setup.mainmixer);
            video.FillParams(Reply(h => manager.VideoMixerGetted += h, h => manager.VideoMixerGetted -= h, () => CmdManager.GetAllInfoV2(Ip)).obj);

            Assert.Equal(32, status.nrxchannels);
            Assert.True(mixer.MixMatrix[5, 3].Value);
            Assert.Equal(-600, mixer.InputGain[5, 3].Value);
            Assert.True(video.MixMatrix[2, 9].Value);
        }

        [Fact]
        public void ADspBlockValueIsRestoredByItsScene()
        {
            // Input channel 3's compressor, made and sent as ParamManager makes and sends it.
            BaseParam compressor = ProgramParts.Block(ProgramParts.Config("InComp"), Ip, 3);
            NotifyValueInfo threshold = compressor.CompileFiledList.Single(f => f.FieldInfo.FieldName == "N_Threshold");
            threshold.Value.Value = -2000;
            SetDspParam(ProgramParts.Command(threshold));
            NetEventArgs saved = Reply(h => manager.NotifyGetSence += h, h => manager.NotifyGetSence -= h, () => CmdManager.SaveSence(Ip, 2, string.Empty));
            threshold.Value.Value = -4000;
            SetDspParam(ProgramParts.Command(threshold));
            NetEventArgs loaded = Reply(h => manager.NotifyGetSence += h, h => manager.NotifyGetSence -= h, () => CmdManager.LoadSence(Ip, 2, string.Empty));

            Assert.Equal(2, (int)saved.tag);
            Assert.Equal(2, (int)loaded.tag);
            Assert.Equal(2, AllInfo().current_scene);
            Assert.Equal(new short[] { -2000 }, device.Params[(compressor.DspIndex, (int)threshold.FieldInfo.FieldIndex, -1)]);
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
