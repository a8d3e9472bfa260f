using System.Drawing;

namespace TalviNo.Properties
{
    /// <summary>
    /// Images of the library. The art is not available, so each one is a blank placeholder made in
    /// code; like resource getters, every call returns a new object.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Accept16 { get { return new Bitmap(16, 16); } }
    }
}
