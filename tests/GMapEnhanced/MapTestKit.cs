using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GMap.NET;
using GMapEnhanced;

namespace AsDim.Tests
{
    /// <summary>
    /// Drives a GMapEnhanced.Map as a user would: mouse events through the control's own
    /// OnMouse* methods, Ctrl held through Mono's X11 keyboard state, and paints into a bitmap.
    /// </summary>
    static class MapTestKit
    {
        public const int W = 600, H = 400;

        public static Map NewMap(double zoom = 14)
        {
            var map = new Map { Size = new Size(W, H) };
            map.Position = new PointLatLng(47.0, 15.0);
            map.Zoom = zoom;
            return map;
        }

        public static void Down(Control c, int x, int y, MouseButtons b = MouseButtons.Left) => Raise(c, "OnMouseDown", b, x, y);
        public static void Move(Control c, int x, int y, MouseButtons b = MouseButtons.None) => Raise(c, "OnMouseMove", b, x, y);
        public static void Up(Control c, int x, int y, MouseButtons b = MouseButtons.Left) => Raise(c, "OnMouseUp", b, x, y);
        public static void Click(Control c, int x, int y, MouseButtons b = MouseButtons.Left)
        {
            Down(c, x, y, b);
            Up(c, x, y, b);
            Raise(c, "OnMouseClick", b, x, y);
        }

        /// <summary>Press at the first point, move with the button held through the others, release at the last.</summary>
        public static void Drag(Control c, params Point[] path) => Drag(c, MouseButtons.Left, path);

        public static void Drag(Control c, MouseButtons b, params Point[] path)
        {
            Down(c, path[0].X, path[0].Y, b);
            foreach (Point p in path)
                Move(c, p.X, p.Y, b);
            Up(c, path[path.Length - 1].X, path[path.Length - 1].Y, b);
        }

        static void Raise(Control c, string method, MouseButtons b, int x, int y)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(c, new object[] { new MouseEventArgs(b, 1, x, y, 0) });
        }

        /// <summary>Runs the action with Ctrl held (Mono's X11 driver reads Control.ModifierKeys from its key state table).</summary>
        public static void WithCtrl(Action action)
        {
            var keyboard = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11")
                .GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var table = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(keyboard);
            table[(int)Keys.ControlKey] = 0x80;
            try { action(); }
            finally { table[(int)Keys.ControlKey] = 0; }
        }

        public static Bitmap Render(Control c)
        {
            var bmp = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
            return bmp;
        }

        public static bool Near(Color a, Color b, int tol = 40) =>
            Math.Abs(a.R - b.R) <= tol && Math.Abs(a.G - b.G) <= tol && Math.Abs(a.B - b.B) <= tol;

        /// <summary>Web-Mercator ground resolution at the map's centre.</summary>
        public static double MetresPerPixel(Map map) =>
            Math.Cos(map.Position.Lat * Math.PI / 180) * 2 * Math.PI * 6378137 / (256 * Math.Pow(2, (int)map.Zoom));

        /// <summary>Client pixel of a lat/lng point.</summary>
        public static Point Px(Map map, PointLatLng p)
        {
            GPoint g = map.FromLatLngToLocal(p);
            return new Point((int)g.X, (int)g.Y);
        }
    }
}
