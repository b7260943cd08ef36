using System;
using System.IO;
using System.Net;

namespace cOpen.Common
{
    public static class Lib
    {
        /// <summary>
        /// True for a dotted IPv4 address with exactly four parts of 0 to 255, e.g. "192.168.1.2".
        /// </summary>
        public static bool IsValidIP(string ip)
        {
            if (string.IsNullOrEmpty(ip))
            {
                return false;
            }
            string[] parts = ip.Split('.');
            if (parts.Length != 4)
            {
                return false;
            }
            foreach (string part in parts)
            {
                if (part.Length == 0 || part.Length > 3 || !byte.TryParse(part, out _))
                {
                    return false;
                }
                foreach (char c in part)
                {
                    if (c < '0' || c > '9')
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// True when mask is a valid IPv4 address whose set bits are contiguous from the top, e.g.
        /// "255.255.0.0" but not "255.0.255.0".
        /// </summary>
        public static bool IsValidMask(string mask)
        {
            if (!IsValidIP(mask))
            {
                return false;
            }
            byte[] b = IPAddress.Parse(mask).GetAddressBytes();
            uint value = ((uint)b[0] << 24) | ((uint)b[1] << 16) | ((uint)b[2] << 8) | b[3];
            uint hostBits = ~value;
            return (hostBits & (hostBits + 1)) == 0;
        }

        /// <summary>
        /// Decodes an encoded image (PNG, JPEG, ICO...) into a frozen WPF image.
        /// </summary>
        public static System.Windows.Media.ImageSource ByteArrayToBitmapImage(byte[] data)
        {
            var image = new System.Windows.Media.Imaging.BitmapImage();
            using (var stream = new MemoryStream(data))
            {
                image.BeginInit();
                image.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
            }
            image.Freeze();
            return image;
        }

        /// <summary>
        /// True when text (ignoring surrounding white space) is non-empty Base64.
        /// </summary>
        public static bool IsBase64(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }
            string s = text.Trim();
            if (s.Length % 4 != 0)
            {
                return false;
            }
            return Convert.TryFromBase64String(s, new byte[s.Length], out _);
        }

        /// <summary>
        /// A new random id of 16 lower-case hex characters.
        /// </summary>
        public static string NewGuid16()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 16);
        }

        /// <summary>
        /// Text of a NUL-padded UTF-8 name field (a scene name, for example).
        /// </summary>
        public static string GetStringFromBytes(byte[] data)
        {
            return DataConvert.BytesToUTF8(data);
        }
    }
}
