/*
 * Converts the ParityBit and SerialPortType enums to and from the exact text used in XML. The
 * ToXml methods return null for any value outside the named members. The Parse methods compare
 * text case-sensitively and fall back to a default member for anything unmatched, so a bad or
 * missing value cannot be told apart from the default.
 */
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceIO
{
    internal static class EnumXml
    {
        /// <summary>
        /// Returns null for an integer cast to ParityBit that is not one of the six named members.
        /// </summary>
        public static string ToXml(ParityBit value)
        {
            switch (value)
            {
                case ParityBit.None:
                    return "None";
                case ParityBit.Even:
                    return "Even";
                case ParityBit.Odd:
                    return "Odd";
                case ParityBit.Mark:
                    return "Mark";
                case ParityBit.Space:
                    return "Space";
                case ParityBit.Extended:
                    return "Extended";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Unknown, differently cased or null text returns ParityBit.None; for example "odd" yields
        /// None, not Odd.
        /// </summary>
        public static ParityBit ParseParityBit(string text)
        {
            switch (text)
            {
                case "None":
                    return ParityBit.None;
                case "Even":
                    return ParityBit.Even;
                case "Odd":
                    return ParityBit.Odd;
                case "Mark":
                    return ParityBit.Mark;
                case "Space":
                    return ParityBit.Space;
                case "Extended":
                    return ParityBit.Extended;
                default:
                    return ParityBit.None;
            }
        }

        /// <summary>
        /// Returns null for any SerialPortType value outside the six named members.
        /// </summary>
        public static string ToXml(SerialPortType value)
        {
            switch (value)
            {
                case SerialPortType.RS232:
                    return "RS232";
                case SerialPortType.RS422HalfDuplex:
                    return "RS422HalfDuplex";
                case SerialPortType.RS422FullDuplex:
                    return "RS422FullDuplex";
                case SerialPortType.RS485HalfDuplex:
                    return "RS485HalfDuplex";
                case SerialPortType.RS485FullDuplex:
                    return "RS485FullDuplex";
                case SerialPortType.Generic:
                    return "Generic";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Anything that does not match exactly, including null or "rs232", returns
        /// SerialPortType.RS232, so unknown text and a real "RS232" give the same result.
        /// </summary>
        public static SerialPortType ParseSerialPortType(string text)
        {
            switch (text)
            {
                case "RS232":
                    return SerialPortType.RS232;
                case "RS422HalfDuplex":
                    return SerialPortType.RS422HalfDuplex;
                case "RS422FullDuplex":
                    return SerialPortType.RS422FullDuplex;
                case "RS485HalfDuplex":
                    return SerialPortType.RS485HalfDuplex;
                case "RS485FullDuplex":
                    return SerialPortType.RS485FullDuplex;
                case "Generic":
                    return SerialPortType.Generic;
                default:
                    return SerialPortType.RS232;
            }
        }
    }
}
