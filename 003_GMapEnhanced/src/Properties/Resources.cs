using System.Drawing;

namespace GMapEnhanced.Properties
{
    /// <summary>
    /// Images of the library. The art is not available, so each one is a blank placeholder made in
    /// code.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap moveBlack16;

        internal static Bitmap MoveBlack16
        {
            get { return moveBlack16 ?? (moveBlack16 = new Bitmap(16, 16)); }
        }
    }
}
