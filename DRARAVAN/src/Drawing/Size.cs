namespace DRARAVAN.Drawing
{
    /// <summary>
    /// Width and height of a control, in pixels.
    /// </summary>
    public struct Size
    {
        public int Width;
        public int Height;

        public Size(int width, int height)
        {
            Width = width;
            Height = height;
        }
    }
}
