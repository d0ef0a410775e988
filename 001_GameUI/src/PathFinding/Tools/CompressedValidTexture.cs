/*
 * Packs a texture into one bit per pixel, set for every pixel that is not black and cleared for
 * black pixels, and answers per-pixel queries from those bits.
 */
using UnityEngine;

namespace PathFinding.Tools
{
    [System.Serializable]
    public class CompressedValidTexture : ICompressedTexture
    {
        public BasicTypes.BitsVector m_bits = new BasicTypes.BitsVector();
        private int m_width;
        private int m_height;
        public CompressedValidTexture(Texture2D texture)
        {
            int size = texture.width * texture.height;
            m_bits.resize(size, false);
            var colors = texture.GetPixels32();
            m_width = texture.width;
            m_height = texture.height;
            for (int i = 0; i < m_height; i++)
            {
                for (int j = 0; j < m_width; j++)
                {
                    // Row-major index y * width + x, the same layout GetPixels32 returns; the
                    // query methods read with x + y * m_width.
                    int index = i * m_width + j;
                    if (colors[index].IsBlack())
                    {
                        m_bits.clearBit(index);
                    }
                    else
                    {
                        m_bits.setBit(index);
                    }
                }
            }
        }

        public int width()
        {
            return m_width;
        }

        public int height()
        {
            return m_height;
        }

        public byte getValue(int x, int y)
        {
            return (byte)(m_bits.getBit(x + y * m_width) ? 1 : 0);
        }

        /// <summary>
        /// True for any pixel that is not black, not only for pure white.
        /// </summary>
        public bool isWhite(int x, int y)
        {
            return m_bits.getBit(x + y * m_width);
        }

        public bool isBlack(int x, int y)
        {
            return !m_bits.getBit(x + y * m_width);
        }

    }

}
