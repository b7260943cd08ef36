using System;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace cOpen.Config
{
    /// <summary>
    /// Branding of a package build: the window icon and logo, and the language it starts in.
    /// </summary>
    public class PackageInfo
    {
        public PackageLogo logo { get; set; }

        public Enum_Language defaultLanguage { get; set; }
    }

    public class PackageLogo
    {
        /// <summary>
        /// Window icon, Base64 of an image file.
        /// </summary>
        public string iconData { get; set; }

        /// <summary>
        /// Logo shown in the title bar, Base64 of an image file.
        /// </summary>
        public string logoData { get; set; }

        /// <summary>
        /// Logo height in pixels; 0 or less means the window's default.
        /// </summary>
        public double height { get; set; }

        public double margin_top { get; set; }
    }

    public static class ConfigHelper
    {
        /// <summary>
        /// Package file next to the program (JSON; the language as "CH"/"EN" or its number).
        /// </summary>
        private static readonly string PackageInfoFile = Path.Combine(AppContext.BaseDirectory, "PackageInfo.json");

        /// <summary>
        /// What ReadPackageInfoData read; null when there is no readable package file.
        /// </summary>
        public static PackageInfo PackageInfoData { get; private set; }

        public static void ReadPackageInfoData()
        {
            PackageInfoData = null;
            try
            {
                if (File.Exists(PackageInfoFile))
                {
                    var options = new JsonSerializerOptions();
                    options.Converters.Add(new JsonStringEnumConverter());
                    PackageInfoData = JsonSerializer.Deserialize<PackageInfo>(File.ReadAllText(PackageInfoFile), options);
                }
            }
            catch (Exception e) when (e is IOException || e is JsonException || e is UnauthorizedAccessException)
            {
            }
        }
    }
}
