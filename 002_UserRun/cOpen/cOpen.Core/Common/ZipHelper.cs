/*
 * Decodes Base64, inflates the GZip data it holds in memory and returns that data read as UTF-8
 * text; malformed Base64 throws FormatException.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace cOpen.Common
{
    public static class ZipHelper
    {
        /// <summary>
        /// Turns Base64 text of GZip-compressed UTF-8 back into the text.
        /// </summary>
        public static string Decompress(string base64)
        {
            // Trim drops any whitespace around the text; a null argument throws here, before any
            // decoding.
            byte[] compressed = Convert.FromBase64String(base64.Trim());
            using (var input = new MemoryStream(compressed))
            using (var gzip = new GZipStream(input, CompressionMode.Decompress))
            using (var reader = new StreamReader(gzip, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
