/*
 * Picture rectangle with position and size, plus view and real dimensions kept separately.
 */
namespace sydetro.Type
{
    public struct RECTPICTURE
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;
        public int PhotoViewWidth;
        public int PhotoViewHeight;
        public int RealWidth;
        public int RealHeight;
    }
}
