using System;
using System.Buffers.Binary;

namespace cOpen.Protocol
{
    /// <summary>
    /// One protocol message. On the wire (one UDP datagram, little-endian):
    /// <code>
    /// 0  ushort type     MsgType
    /// 2  ushort result   strCode (0 in requests)
    /// 4  ushort count    packets the message is split into (1 when whole)
    /// 6  ushort index    this packet's index, from 0
    /// 8  ushort length   bytes of data that follow
    /// 10 data            a struct from DataPack, a command payload, or one chunk (at most
    ///                    1008 bytes) of a longer message
    /// </code>
    /// </summary>
    public struct MsgData
    {
        internal const int HeaderSize = 10;

        public MsgType messageType;

        public byte[] data;

        internal strCode result;

        internal int packCount;

        internal int packIndex;

        /// <summary>
        /// The datagram: header, then data.
        /// </summary>
        public byte[] ToBytes()
        {
            int length = data == null ? 0 : data.Length;
            byte[] bytes = new byte[HeaderSize + length];
            Span<byte> span = bytes;
            BinaryPrimitives.WriteUInt16LittleEndian(span, (ushort)messageType);
            BinaryPrimitives.WriteUInt16LittleEndian(span.Slice(2), (ushort)result);
            BinaryPrimitives.WriteUInt16LittleEndian(span.Slice(4), (ushort)Math.Max(1, packCount));
            BinaryPrimitives.WriteUInt16LittleEndian(span.Slice(6), (ushort)packIndex);
            BinaryPrimitives.WriteUInt16LittleEndian(span.Slice(8), (ushort)length);
            if (length > 0)
            {
                Array.Copy(data, 0, bytes, HeaderSize, length);
            }
            return bytes;
        }

        /// <summary>
        /// The command without its transport fields: type, then data.
        /// </summary>
        public byte[] ToCmdBytes()
        {
            int length = data == null ? 0 : data.Length;
            byte[] bytes = new byte[2 + length];
            BinaryPrimitives.WriteUInt16LittleEndian(bytes, (ushort)messageType);
            if (length > 0)
            {
                Array.Copy(data, 0, bytes, 2, length);
            }
            return bytes;
        }

        /// <summary>
        /// Reads a datagram; false when it is shorter than its header says.
        /// </summary>
        internal static bool TryParse(byte[] datagram, out MsgData msg)
        {
            msg = default(MsgData);
            if (datagram == null || datagram.Length < HeaderSize)
            {
                return false;
            }
            ReadOnlySpan<byte> span = datagram;
            int length = BinaryPrimitives.ReadUInt16LittleEndian(span.Slice(8));
            if (datagram.Length < HeaderSize + length)
            {
                return false;
            }
            msg.messageType = (MsgType)BinaryPrimitives.ReadUInt16LittleEndian(span);
            msg.result = (strCode)BinaryPrimitives.ReadUInt16LittleEndian(span.Slice(2));
            msg.packCount = BinaryPrimitives.ReadUInt16LittleEndian(span.Slice(4));
            msg.packIndex = BinaryPrimitives.ReadUInt16LittleEndian(span.Slice(6));
            msg.data = span.Slice(HeaderSize, length).ToArray();
            return true;
        }
    }
}
