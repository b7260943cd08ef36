using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace cOpen.Config
{
    /// <summary>
    /// One DSP module of a device model: which parameter class handles it (DspType), the name
    /// parameters are grouped under (DspName), the module's index in device commands (DspIndex)
    /// and its display texts.
    /// </summary>
    public class DSPConfig
    {
        public string DspType { get; set; }

        public string DspName { get; set; }

        public string InputType { get; set; }

        public string InputTypeEn { get; set; }

        public string Tag { get; set; }

        public string TagEn { get; set; }

        public int DspIndex { get; set; }
    }

    public static class ConfigBase
    {
        private static readonly string DspConfigFile = Path.Combine(AppContext.BaseDirectory, "DspConfig.json");
        private static List<DSPConfig> dspConfigs;

        /// <summary>
        /// The modules listed in DspConfig.json next to the program (a JSON array of DSPConfig),
        /// read on first use; empty when the file is missing or unreadable.
        /// </summary>
        public static IEnumerable<DSPConfig> DspConfigs
        {
            get
            {
                if (dspConfigs == null)
                {
                    List<DSPConfig> list = null;
                    try
                    {
                        if (File.Exists(DspConfigFile))
                        {
                            list = JsonSerializer.Deserialize<List<DSPConfig>>(File.ReadAllText(DspConfigFile));
                        }
                    }
                    catch (Exception e) when (e is IOException || e is JsonException || e is UnauthorizedAccessException)
                    {
                    }
                    dspConfigs = list ?? new List<DSPConfig>();
                }
                return dspConfigs;
            }
        }

        /// <summary>
        /// The alarm sound: warning.wav next to the program.
        /// </summary>
        public static string WaringSoundFileName { get; } = Path.Combine(AppContext.BaseDirectory, "warning.wav");
    }
}
