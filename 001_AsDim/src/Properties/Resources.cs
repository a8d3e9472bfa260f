using System.Drawing;

namespace AsDim.Properties
{
    /// <summary>
    /// The program's images and icon as blank placeholders made in code, each in the size its users
    /// show it; like resource getters, every call returns a new object.
    /// </summary>
    internal static class Resources
    {
        internal static Icon AsDimIcon { get { return Icon.FromHandle(new Bitmap(32, 32).GetHicon()); } }

        // Tiled textures of the layer drawing (Utils.SetupOberbauSchichten)
        internal static Bitmap UngebObereTragschichtU1 { get { return new Bitmap(32, 32); } }
        internal static Bitmap UngebObereTragschichtU2 { get { return new Bitmap(32, 32); } }
        internal static Bitmap UngebObereTragschichtU3U4 { get { return new Bitmap(32, 32); } }
        internal static Bitmap Tragschicht { get { return new Bitmap(32, 32); } }
        internal static Bitmap UngebUntereTS { get { return new Bitmap(32, 32); } }

        // Button images
        internal static Bitmap Settings48 { get { return new Bitmap(48, 48); } }
        internal static Bitmap Klima48 { get { return new Bitmap(48, 48); } }
        internal static Bitmap TruckAdd48 { get { return new Bitmap(48, 48); } }
        internal static Bitmap TruckEdit48 { get { return new Bitmap(48, 48); } }
        internal static Bitmap TruckDelete48 { get { return new Bitmap(48, 48); } }
        internal static Bitmap Calculator24 { get { return new Bitmap(24, 24); } }
        internal static Bitmap Delete16 { get { return new Bitmap(16, 16); } }
        internal static Bitmap Gears16 { get { return new Bitmap(16, 16); } }
    }
}
