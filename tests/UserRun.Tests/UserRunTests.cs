using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using cOpen.Config;
using UserRun.Models;
using Xunit;

namespace UserRun.Tests
{
    /// <summary>
    /// UserRun's own rules that need no WPF: the DSP blocks, NotifyValue and the local device list.
    /// </summary>
    public class UserRunTests
    {
        [Fact]
        public void EveryDspBlockOfTheConfigIsMadeForAFoundDevice()
        {
            // All but those whose parts need WPF: the channel sources' channels, the EQs' sections.
            var needWpf = new[] { "InputSource", "OutputSource", "InEQ", "OutEQ" };
            var configs = ConfigBase.DspConfigs.Where(c => !needWpf.Contains(c.DspType)).ToList();

            Assert.Equal(11, configs.Count);
            Assert.All(configs, c => Assert.NotEmpty(ProgramParts.Block(c, IPAddress.Parse("192.0.2.1"), -1).CompileFiledList));
        }

        [Fact]
        public void NotifyValueKeepsToTheLimitsSet()
        {
            var gain = new NotifyValue<short>(-7200, 1200);
            gain.Value = 2000;
            Assert.Equal(1200, gain.Value);
            gain.Value = -8000;
            Assert.Equal(-7200, gain.Value);
            gain.Value = 300;
            Assert.Equal(300, gain.Value);

            // Only the limits set apply: here an upper one.
            var level = new NotifyValue<float>();
            level.Max = 0;
            level.Value = 5;
            Assert.Equal(0f, level.Value);
            level.Value = -9000;
            Assert.Equal(-9000f, level.Value);
        }

        [Fact]
        public void NotifyValueTellsEachChangeOnce()
        {
            var value = new NotifyValue<short>(0, 100);
            var names = new List<string>();
            value.PropertyChanged += (s, e) => names.Add(e.PropertyName);

            value.Value = 5;
            Assert.Equal(new[] { "Value" }, names);
            Assert.Equal(0, value.OldValue);
            Assert.Equal(5, value.NewValue);

            value.Value = 5;
            Assert.Single(names);

            // A value clamped to the current one is no change either.
            value.Value = 100;
            value.Value = 150;
            Assert.Equal(2, names.Count);
            Assert.Equal(5, value.OldValue);

            // Through INotifyValue the value is converted to the value's type (the device sends ints).
            INotifyValue asInterface = value;
            asInterface.Value = 7;
            Assert.Equal(3, names.Count);
            Assert.Equal((short)7, asInterface.Value);
            Assert.Equal((short)100, asInterface.OldValue);
        }

        [Fact]
        public void OutputBlocksKeepTheirHundredthsWhenLoadedOrPasted()
        {
            var ip = IPAddress.Parse("192.0.2.1");
            var limiter = (OutLimiter)ProgramParts.Block(ProgramParts.Config("OUTLIMITER"), ip, 0);
            limiter.FillParams(new cOpen.Protocol.DataStructs.tag_limit { threshold = -301 });
            Assert.Equal(-301, limiter.N_Threshold.Value);

            // Pasting a channel pastes the source channel's blocks into the target's.
            var pastedLimiter = (OutLimiter)ProgramParts.Block(ProgramParts.Config("OUTLIMITER"), ip, 1);
            pastedLimiter.Paste(limiter);
            Assert.Equal(-301, pastedLimiter.N_Threshold.Value);
            var crossover = (XOver)ProgramParts.Block(ProgramParts.Config("XOVER"), ip, 0);
            crossover.N_HighGain.Value = -301;
            var pastedCrossover = (XOver)ProgramParts.Block(ProgramParts.Config("XOVER"), ip, 1);
            pastedCrossover.Paste(crossover);
            Assert.Equal(-301, pastedCrossover.N_HighGain.Value);
        }

        [Fact]
        public void AecSelectorReadsBackTheMasksItPacks()
        {
            var selector = (AECSelector)ProgramParts.Block(ProgramParts.Config("Param.SetInputLinker"), IPAddress.Parse("192.0.2.1"), -1);
            selector.MixMatrix[1, 3].Value = true;
            selector.MixMatrix[1, 20].Value = true;
            object masks = selector.FillAudioStruct();

            var read = (AECSelector)ProgramParts.Block(ProgramParts.Config("Param.SetInputLinker"), IPAddress.Parse("192.0.2.1"), -1);
            read.FillParams(masks);
            Assert.True(read.MixMatrix[1, 3].Value && read.MixMatrix[1, 20].Value);
            Assert.False(read.MixMatrix[0, 0].Value || read.MixMatrix[1, 4].Value);
        }

        [Fact]
        public void LocalDeviceListIsSavedAndLoaded()
        {
            string file = Path.GetTempFileName();
            File.Delete(file);
            string oldFile = CommonData.LocalDeviceListFile;
            var oldList = CommonData.mListIPAddrs;
            try
            {
                CommonData.LocalDeviceListFile = file;
                CommonData.SaveLocalDeviceList(IPAddress.Parse("192.168.1.20"));
                CommonData.SaveLocalDeviceList(IPAddress.Parse("192.168.1.21"));
                CommonData.SaveLocalDeviceList(IPAddress.Parse("192.168.1.20"));
                Assert.Equal(2, File.ReadAllLines(file).Length);

                // Loading adds the saved addresses to the ones the layout named.
                CommonData.mListIPAddrs = new Dictionary<IPAddress, bool> { { IPAddress.Parse("10.0.0.5"), false } };
                CommonData.LoadLocalDeviceList();
                Assert.Equal(new[] { "10.0.0.5", "192.168.1.20", "192.168.1.21" },
                    new List<IPAddress>(CommonData.mListIPAddrs.Keys).ConvertAll(ip => ip.ToString()));
            }
            finally
            {
                CommonData.LocalDeviceListFile = oldFile;
                CommonData.mListIPAddrs = oldList;
                File.Delete(file);
            }
        }
    }
}
