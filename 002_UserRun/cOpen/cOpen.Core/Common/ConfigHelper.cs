using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace cOpen.Common
{
    public static class ConfigHelper
    {
        /// <summary>
        /// UI settings file next to the program: a JSON object of string values.
        /// </summary>
        private static readonly string UIConfigFile = Path.Combine(AppContext.BaseDirectory, "UIConfig.json");

        /// <summary>
        /// The UI settings as name/value pairs, or null when the file is missing or is not a JSON
        /// object of strings.
        /// </summary>
        public static Dictionary<string, string> LoadUIConfigData()
        {
            try
            {
                if (!File.Exists(UIConfigFile))
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(UIConfigFile));
            }
            catch (Exception e) when (e is IOException || e is JsonException || e is UnauthorizedAccessException)
            {
                return null;
            }
        }
    }
}
