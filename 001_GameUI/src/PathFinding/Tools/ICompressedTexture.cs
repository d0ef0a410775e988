namespace PathFinding.Tools
{
    /// <summary>
    /// A mask texture kept in compressed form and read one texel at a time.
    /// </summary>
    public interface ICompressedTexture
    {
        int width();
        int height();
        byte getValue(int x, int y);
        bool isWhite(int x, int y);
        bool isBlack(int x, int y);
    }
}
