/*
 * Builds the WS-Security header that BuildEnvelope adds when a user name is set. For each header a
 * new nonce and creation time are made and hashed with the password by Digest, and the same nonce
 * and time are also written into the header, so the device can repeat the hash and compare it with
 * the one sent. The password itself never appears in the message.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace SharpOnvifCommon.Ws
{
    /// <summary>
    /// WS-Security UsernameToken with a password digest: Base64(SHA-1(nonce + created + password)).
    /// </summary>
    public static class UsernameToken
    {
        public const string SecurityNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";

        public const string UtilityNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";

        public const string PasswordDigestType = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordDigest";

        public const string Base64EncodingType = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-soap-message-security-1.0#Base64Binary";

        public static string Digest(byte[] nonce, string created, string password)
        {
            byte[] text = Encoding.UTF8.GetBytes(created + password);
            // The hash input is the raw nonce bytes followed by the UTF-8 bytes of created and
            // then password; 16 nonce bytes and a 24-character time give 40 bytes before the
            // password's own.
            byte[] all = new byte[nonce.Length + text.Length];
            nonce.CopyTo(all, 0);
            text.CopyTo(all, nonce.Length);
            return Convert.ToBase64String(SHA1.HashData(all));
        }

        /// <summary>
        /// Writes the wsse:Security header element with a fresh nonce and creation time.
        /// </summary>
        public static void WriteSecurityHeader(XmlWriter writer, string userName, string password)
        {
            // Sixteen new random bytes for every header, so two calls never share a digest.
            byte[] nonce = RandomNumberGenerator.GetBytes(16);
            // UTC with milliseconds and a trailing Z; this exact string is both hashed and written
            // in Created, so the two must not be formatted separately.
            string created = XmlConvert.ToString(DateTime.UtcNow, "yyyy-MM-ddTHH:mm:ss.fffZ");
            writer.WriteStartElement("wsse", "Security", SecurityNamespace);
            writer.WriteStartElement("wsse", "UsernameToken", SecurityNamespace);
            writer.WriteElementString("wsse", "Username", SecurityNamespace, userName);
            writer.WriteStartElement("wsse", "Password", SecurityNamespace);
            writer.WriteAttributeString("Type", PasswordDigestType);
            // A null password is hashed as an empty one rather than failing.
            writer.WriteString(Digest(nonce, created, password ?? string.Empty));
            writer.WriteEndElement();
            writer.WriteStartElement("wsse", "Nonce", SecurityNamespace);
            writer.WriteAttributeString("EncodingType", Base64EncodingType);
            // The nonce goes out as Base64, while the digest above was taken over its raw bytes,
            // not over this text.
            writer.WriteString(Convert.ToBase64String(nonce));
            writer.WriteEndElement();
            writer.WriteElementString("wsu", "Created", UtilityNamespace, created);
            // Closes UsernameToken and then Security, leaving the writer back inside the SOAP
            // Header.
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
    }
}
