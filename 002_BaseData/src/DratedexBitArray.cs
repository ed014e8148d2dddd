using System;

namespace BaseData
{
    /// <summary>
    /// A run of bits addressed by bit offset, such as bits received on a line. Bit n lies in
    /// byte n / 8, counted from the byte's least significant bit, or from its most significant
    /// bit when swap is set. The readers and the writer move the offset past the bits they handle.
    /// </summary>
    public class DratedexBitArray
    {
        byte[] bytes;
        uint bitCount;

        public DratedexBitArray()
            : this(0u)
        {
        }

        public DratedexBitArray(uint size)
        {
            bytes = new byte[(size + 7u) / 8u];
            bitCount = size;
        }

        protected DratedexBitArray(DratedexBitArray obj)
        {
            bytes = (byte[])obj.bytes.Clone();
            bitCount = obj.bitCount;
        }

        /// <summary>
        /// Number of bits held; setting it resizes the array, new whole bytes being zero.
        /// </summary>
        public uint BitCount
        {
            get
            {
                return bitCount;
            }
            set
            {
                Array.Resize(ref bytes, (int)((value + 7u) / 8u));
                bitCount = value;
            }
        }

        /// <summary>
        /// Reads bitLength bits, the first one read becoming the most significant.
        /// </summary>
        public ushort GetData(ref uint bitOffset, uint bitLength, bool swap)
        {
            ushort data = 0;

            CheckRange(bitOffset, bitLength);
            for (uint bit = 0; bit < bitLength; bit++)
                data = (ushort)((data << 1) | (GetBit(bitOffset++, swap) ? 1 : 0));

            return data;
        }

        /// <summary>
        /// Reads bitLength bits, the first one read becoming the least significant.
        /// </summary>
        public ushort GetData0(ref uint bitOffset, uint bitLength, bool swap)
        {
            ushort data = 0;

            CheckRange(bitOffset, bitLength);
            for (uint bit = 0; bit < bitLength; bit++)
                if (GetBit(bitOffset++, swap))
                    data |= (ushort)(1 << (int)bit);

            return data;
        }

        /// <summary>
        /// Writes the low bitLength bits of data, least significant first, growing the array
        /// when they reach past its end.
        /// </summary>
        public void SetData0(ushort data, ref uint bitOffset, uint bitLength, bool swap)
        {
            if (bitOffset + bitLength > bitCount)
                BitCount = bitOffset + bitLength;

            for (uint bit = 0; bit < bitLength; bit++)
                SetBit(bitOffset++, ((data >> (int)bit) & 1) != 0, swap);
        }

        void CheckRange(uint bitOffset, uint bitLength)
        {
            if (bitOffset + bitLength > bitCount)
                throw new ArgumentOutOfRangeException("bitOffset", "Bits past the end of the array");
        }

        bool GetBit(uint bit, bool swap)
        {
            return (bytes[bit / 8u] & Mask(bit, swap)) != 0;
        }

        void SetBit(uint bit, bool value, bool swap)
        {
            if (value)
                bytes[bit / 8u] |= Mask(bit, swap);
            else
                bytes[bit / 8u] &= (byte)~Mask(bit, swap);
        }

        static byte Mask(uint bit, bool swap)
        {
            return (byte)(swap ? 0x80 >> (int)(bit % 8u) : 1 << (int)(bit % 8u));
        }
    }
}
