using System;
using System.Linq;
using System.Net;
using System.Reflection;
using cOpen.Config;
using UserRun.Models;

namespace UserRun.Tests
{
    /// <summary>
    /// The program's own WPF-free steps, as ParamManager takes them (ParamManager.InitParam and
    /// GetCommandDataByNotifyValue themselves reach WPF types).
    /// </summary>
    internal static class ProgramParts
    {
        private static readonly MethodInfo FillCommandData = typeof(ParamManager).GetMethod("FillCommandData", BindingFlags.NonPublic | BindingFlags.Instance);

        public static DSPConfig Config(string dspName)
        {
            return ConfigBase.DspConfigs.Single(c => c.DspName == dspName);
        }

        /// <summary>
        /// A block of DspConfig.json made as ParamManager.InitParam makes it for the device at ip
        /// (channel -1 for a single block), the device's channel counts made first as when it is
        /// found.
        /// </summary>
        public static BaseParam Block(DSPConfig config, IPAddress ip, int channel)
        {
            if (!DSPParamConfigCollection.DicDSPParamConfig.ContainsKey(ip))
            {
                DSPParamConfigCollection.DicDSPParamConfig.Add(ip, new DSPParamConfig());
            }
            var block = (BaseParam)typeof(BaseParam).Assembly.CreateInstance("UserRun.Models." + config.DspType);
            block.DevIP = ip;
            block.InitParam();
            block.SetCompileFiledList();
            block.Name = config.DspName;
            block.DspIndex = config.DspIndex + Math.Max(channel, 0);
            if (channel >= 0)
            {
                block.ChnnIndex = channel;
            }
            return block;
        }

        /// <summary>
        /// The command GetCommandDataByNotifyValue sends for field: FillCommandData's values, a
        /// mixer cell repacked as input | output &lt;&lt; 8.
        /// </summary>
        public static cmd_data Command(NotifyValueInfo field)
        {
            int[] values = (int[])FillCommandData.Invoke(new ParamManager(), new[] { field, field.Value.Value });
            if (field.Param is MainMixer || field.Param is VideoMixer)
            {
                int row = DSPParamConfigCollection.DicDSPParamConfig[field.Param.DevIP].INITTOTALINPUTNUM_MIXER;
                values = new[] { values[0] % row | (values[0] / row) << 8, values[1] };
            }
            return new cmd_data(field.Param.DspIndex, (int)field.FieldInfo.FieldIndex, -1, values);
        }
    }
}
