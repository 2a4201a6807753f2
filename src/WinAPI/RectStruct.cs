/*
 * A rectangle stored as four int edges instead of a position and size.
 */
namespace SmartShot.WinAPI
{
    public struct RectStruct {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
}
