/*
 * Packs flags into a byte array, one bit per flag, with bit offset n kept in byte n / 8 at bit n &
 * 7. resize must run before any bit access, because the array starts out null.
 */
using System;

namespace BasicTypes
{
    [System.Serializable]
    public class BitsVector
    {
        public byte[] bits;

        public BitsVector()
        {
        }

        public void resize(int numBits, bool b = false )
        {
            byte value = b ? (byte)255 : (byte)0;

            // Rounds the byte count up, so 10 bits get 2 bytes.
            bits = new byte[numBits % 8 > 0 ? numBits / 8 + 1 : numBits / 8];

            int len = bits.Length;
            for (int i = len - 1; i >= 0; --i)
            {
                bits[i] = value;
            }
        }

        /// <summary>
        /// Counts whole bytes, so after resize(10) it returns 16, not 10.
        /// </summary>
        public int length()
        {
            return 8 * bits.Length;
        }

        public bool getBit( int offset )
        {
            byte mask = (byte)(1 << (offset & 7));

            return (bits[offset / 8] & mask) == mask;
        }

        public void setBit( int offset )
        {
            byte mask = (byte)(1 << (offset & 7));

            bits[offset / 8] = (byte)(bits[offset / 8] | mask);
        }

        public void clearBit( int offset )
        {
            byte mask = (byte)(1 << (offset & 7));

            bits[offset / 8] = (byte)(bits[offset / 8] & ~mask);
        }
    }
}
