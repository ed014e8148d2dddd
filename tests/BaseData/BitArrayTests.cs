/*
 * Tests DratedexTimestampBitArray on a fixed line of two 8-bit values, covering bit count and bit
 * time, least-significant-first reads with per-bit timestamps, line-order reads and cloning.
 */
using System;
using BaseData;
using Xunit;

namespace Tests.BaseData
{
    public class BitArrayTests
    {
        /// <summary>Two data bytes, 0x0F stamped 100 and 0x3C stamped 200, sent at 9600 bit/s.</summary>
        static DratedexTimestampBitArray Line()
        {
            DratedexTimestampBitArray line = new DratedexTimestampBitArray { BitTime = 9600 };
            uint offset = 0;
            line.SetData0(0x0F, ref offset, 8, 100, false);
            line.SetData0(0x3C, ref offset, 8, 200, false);
            Assert.Equal(16u, offset);
            return line;
        }

        [Fact]
        public void CountsAndTimesOnlyTheDataBits()
        {
            DratedexTimestampBitArray line = Line();
            // 16 bits at the expected bit time of 104 give a total of 16 × 104 = 1664.
            Assert.Equal(new uint[] { 16, 104, 16 * 104 }, new[] { line.BitCount, line.BitTime, line.ComputeTotalBitTime() });
            line.StartTime = 1;
            line.BitCount = 0;
            Assert.Equal(0u, line.StartTime);
            Assert.Throws<ArgumentOutOfRangeException>(() => { uint offset = 0; line.SetData0(1, ref offset, 4, 0, false); });
        }

        /// <summary>
        /// From offset 4, eight bits take the high nibble of 0x0F (0) and the low nibble of 0x3C
        /// (0xC), which gives 0xC0; in each row the time is 4 below the stamp of the byte holding
        /// the last bit.
        /// </summary>
        [Theory]
        [InlineData(0u, 8u, 0x0Fu, 100u, 8u)]
        [InlineData(0u, 4u, 0x0Fu, 96u, 4u)]
        [InlineData(4u, 8u, 0xC0u, 196u, 12u)]
        public void ReadsBitsLeastSignificantFirstWithTheTimeOfTheLastBit(uint offset, uint length, uint data, uint time, uint next)
        {
            uint timestamp = 0;
            Assert.Equal(data, (uint)Line().GetData0(ref offset, length, ref timestamp, false));
            Assert.Equal(new[] { time, next }, new[] { timestamp, offset });
        }

        [Fact]
        public void ReadsBitsInLineOrder()
        {
            uint offset = 0, timestamp = 0;
            // A line-order read reverses the first byte, turning 0x0F into 0xF0, and the expected
            // timestamp 93 is 7 below that byte's stamp of 100.
            Assert.Equal(0xF0, Line().GetData(ref offset, 8, ref timestamp, false));
            Assert.Equal(new uint[] { 93, 8 }, new[] { timestamp, offset });
            DratedexTimestampBitArray copy = (DratedexTimestampBitArray)Line().Clone();
            uint copyTimestamp = 0;
            offset = 0;
            Assert.Equal(0xF0, copy.GetData(ref offset, 8, ref copyTimestamp, false));
            Assert.Equal(timestamp, copyTimestamp);
            offset = 8;
            Assert.Equal(0x3C, copy.GetData0(ref offset, 8, ref timestamp, false));
        }
    }
}
