/*
 * Checks DataPack's struct-to-bytes marshalling on the tag_input and tag_AtsModel layouts. A round
 * trip must keep scalars, nested struct arrays and fixed byte buffers at exactly the marshalled
 * size, and ToStruct must return null for arrays one byte short or one byte long.
 */
using System.Runtime.InteropServices;
using System.Text;
using cOpen.Protocol;
using cOpen.Protocol.DataStructs;
using Xunit;

namespace UserRun.Tests
{
    public class DataPackTests
    {
        [Fact]
        public void StructWithArraysRoundTrips()
        {
            // Item 63's channelID is never set here yet reads back as 63, so the constructor
            // itself must fill it.
            var input = new tag_input(0);
            input.input_num = 64;
            input.inputAttr[5].gain = -650;
            input.inputAttr[5].mute = 1;
            Encoding.UTF8.GetBytes("Mic 5", 0, 5, input.inputAttr[5].name, 0);
            input.inputAttr[63].maxgain = 1200;

            byte[] bytes = DataPack.ToBytes(input);
            var back = DataPack.ToStruct<tag_input>(bytes);

            Assert.Equal(Marshal.SizeOf(typeof(tag_input)), bytes.Length);
            Assert.Equal(64, back.input_num);
            Assert.Equal(-650, back.inputAttr[5].gain);
            Assert.Equal(1, back.inputAttr[5].mute);
            Assert.Equal("Mic 5", cOpen.Common.DataConvert.BytesToUTF8(back.inputAttr[5].name));
            Assert.Equal(63, back.inputAttr[63].channelID);
            Assert.Equal(1200, back.inputAttr[63].maxgain);
            // Byte equality after packing again catches any field the round trip dropped.
            Assert.Equal(bytes, DataPack.ToBytes(back));
        }

        [Fact]
        public void ToStructReturnsNullForBytesThatDoNotFit()
        {
            int size = DataPack.ToBytes(new tag_AtsModel()).Length;

            Assert.Null(DataPack.ToStruct(new byte[size - 1], typeof(tag_AtsModel)));
            Assert.Null(DataPack.ToStruct(new byte[size + 1], typeof(tag_AtsModel)));
            Assert.NotNull(DataPack.ToStruct(new byte[size], typeof(tag_AtsModel)));
        }
    }
}
