/*
 * Stores a bit stream in which every 8 data bits are followed by a 16-bit timestamp, so one
 * logical byte takes 24 storage bits in the base DratedexBitArray. Callers pass logical bit
 * positions, which Bit2Off and Off2Bit translate. The readers return the data together with the
 * timestamp of the last byte touched, corrected by BitTime to the last bit read. SetData0 writes
 * one byte with its timestamp.
 */
using System;

namespace BaseData
{
    public class DratedexTimestampBitArray : DratedexBitArray, ICloneable
    {
        uint bitTime;
        uint startTime;
        uint lastTime;

        public DratedexTimestampBitArray()
            : base()
        {
        }

        public DratedexTimestampBitArray(uint size)
            : base(size)
        {
        }

        protected DratedexTimestampBitArray(DratedexTimestampBitArray obj)
            : base(obj)
        {
            bitTime = obj.bitTime;
            startTime = obj.startTime;
            lastTime = obj.lastTime;
        }

        /// <summary>
        /// Stores 1000000 divided by the value given: setting 1200 reads back as 833, and setting 0
        /// throws DivideByZeroException.
        /// </summary>
        public uint BitTime
        {
            get
            {
                return bitTime;
            }
            set
            {
                bitTime = 1000000u / (value);
            }
        }

        public uint StartTime
        {
            get
            {
                return startTime;
            }
            set
            {
                startTime = value;
            }
        }

        public uint LastTime
        {
            get
            {
                return lastTime;
            }
            set
            {
                lastTime = value;
            }
        }

        /// <summary>
        /// Reports data bits only, so 48 storage bits read as 16. Setting it to 0 also clears
        /// StartTime and LastTime.
        /// </summary>
        public uint BitCount
        {
            get
            {
                return Off2Bit(base.BitCount);
            }
            set
            {
                base.BitCount = Bit2Off(value);

                if (this.BitCount == 0)
                {
                    StartTime = 0;
                    LastTime = 0;
                }
            }
        }

        /// <summary>
        /// Reads the most significant chunk first. Chunks stop at byte ends, where the 16 timestamp
        /// bits are skipped.
        /// </summary>
        public ushort GetData(ref uint bitOff, uint bitLength, ref uint timestamp, bool swap)
        {
            uint bitLen;
            uint off;
            ushort data = 0;
            uint bitOffset = Bit2Off(bitOff);

            timestamp = 0;

            while (bitLength > 0)
            {
                bitLen = Math.Min(8u - bitOffset % 8u, bitLength);
                data <<= (int)bitLen;
                data |= GetData(ref bitOffset, bitLen, swap);
                bitLength -= bitLen;
                off = Off2TS(bitOffset - 1);
                timestamp = GetData0(ref off, 16u, swap);
                if ((bitOffset % 8u) == 0)
                    bitOffset += 16u;
            }

            bitOff = Off2Bit(bitOffset);
            // With BitTime 833 and the last bit read at index 10, this subtracts 2 * 833 / 100 =
            // 16.
            timestamp -= ((((bitOff - 1) % 8u) * BitTime) / 100);

            return data;
        }

        /// <summary>
        /// Same walk as GetData, but it builds the result with the least significant chunk first.
        /// </summary>
        public ushort GetData0(ref uint bitOff, uint bitLength, ref uint timestamp, bool swap)
        {
            uint bitLen;
            uint OutputBitOff = 0;
            uint off;
            ushort data = 0;
            uint bitOffset = Bit2Off(bitOff);

            timestamp = 0;

            while (bitLength > 0)
            {
                bitLen = Math.Min(8u - (bitOffset % 8u), bitLength);
                data |= (ushort)(GetData0(ref bitOffset, bitLen, swap) << (int)OutputBitOff);
                OutputBitOff += bitLen;
                bitLength -= bitLen;
                off = Off2TS(bitOffset - 1);
                timestamp = GetData0(ref off, 16u, swap);
                if ((bitOffset % 8u) == 0)
                    bitOffset += 16u;
            }

            bitOff = Off2Bit(bitOffset);
            // In the same example this subtracts (7 - 2) * 833 / 100 = 41, counting the bits that
            // come after the last one read.
            timestamp -= ((8u - 1 - ((bitOff - 1) % 8u)) * BitTime) / 100;

            return data;
        }

        /// <summary>
        /// Starting at logical bit 8, it writes storage bits 24 to 31 and the timestamp at 32 to
        /// 47, and leaves bitOff at 16.
        /// </summary>
        public void SetData0(ushort data, ref uint bitOff, uint bitLength, ushort timestamp, bool swap)
        {
            if (bitLength != 8u)
                throw new ArgumentOutOfRangeException("bitLength", "Parameter bitLength must be eight");

            uint bitOffset = Bit2Off(bitOff);

            SetData0(data, ref bitOffset, bitLength, swap);
            SetData0(timestamp, ref bitOffset, 16, swap);

            bitOff = Off2Bit(bitOffset);
        }

        public uint ComputeBitTime(uint bits)
        {
            return bits * BitTime;
        }

        public uint ComputeTotalBitTime()
        {
            return ComputeBitTime(BitCount);
        }


        /// <summary>
        /// Logical bit 10 maps to 24 + 2 = 26. Off2Bit(26) returns 10, and Off2TS(26) returns 32,
        /// the timestamp after storage byte 24 to 31.
        /// </summary>
        private static uint Bit2Off(uint bit)
        {
            return (8u + 16u) * (bit / 8u) + (bit % 8u);
        }

        private static uint Off2Bit(uint offset)
        {
            return ((offset / (8u + 16u)) * 8u) + (offset % 8u);
        }

        private static uint Off2TS(uint offset)
        {
            return 8u + ((offset / 8u) * 8u);
        }

        #region ICloneable Members

        public object Clone()
        {
            return new DratedexTimestampBitArray(this);
        }

        #endregion
    }
}
