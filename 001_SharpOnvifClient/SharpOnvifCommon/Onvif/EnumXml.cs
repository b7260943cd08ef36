/*
 * Implements the two generic helpers behind every EnumXml conversion; both read enum fields by
 * reflection.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Text forms of the shared schema enums: the [XmlEnum] name where a member has one, else the
    /// member name.
    /// </summary>
    public static partial class EnumXml
    {
        private static string Text<T>(T value) where T : struct, Enum
        {
            // ToString gives the member name for a named value, but a number or comma-joined names
            // otherwise, and GetField then finds no such field.
            string name = value.ToString();
            FieldInfo member = typeof(T).GetField(name);
            if (member == null)
            {
                throw new ArgumentOutOfRangeException(nameof(value), name, "Not a member of " + typeof(T).Name + ".");
            }
            return member.GetCustomAttribute<XmlEnumAttribute>()?.Name ?? name;
        }

        private static T Parse<T>(string value) where T : struct, Enum
        {
            // Null input stays null and matches no name, so it ends in FormatException.
            string text = value?.Trim();
            foreach (FieldInfo member in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                // When a member has an XmlEnum name, that name replaces the member name entirely,
                // so the member name alone no longer matches.
                if ((member.GetCustomAttribute<XmlEnumAttribute>()?.Name ?? member.Name) == text)
                {
                    return (T)member.GetValue(null);
                }
            }
            throw new FormatException("'" + value + "' is not a " + typeof(T).Name + " value.");
        }
    }
}
