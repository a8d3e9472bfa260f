/*
 * Renders a pavement cross-section and reports clicks on it. GetLayerRectangles turns the public
 * thickness list and the control's current size into one rectangle per layer plus one for the
 * subgrade. OnPaint and OnMouseClick both recompute these rectangles, so drawing and hit-testing
 * use the same layout after the lists or the size change. A click sets SelectedSchicht, repaints
 * and raises LayerSelected with the same 1-based number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AsDim.Controls
{
    public class LayerSelectedEventArgs : EventArgs
    {
        public LayerSelectedEventArgs(int layerNumber)
        {
            LayerNumber = layerNumber;
        }

        /// <summary>
        /// 1-based layer number; the subgrade below the listed thicknesses has the next number.
        /// </summary>
        public int LayerNumber { get; private set; }
    }

    /// <summary>
    /// Draws the pavement layers from LstSchichtDicke as a stack, each as high as its share of the
    /// total thickness (at least a minimum), filled with its brush and labelled with its description
    /// and thickness, and the subgrade below with BrushUntergrund. A click selects a layer.
    /// </summary>
    public class OberbauSchichten : Control
    {
        /// <summary>
        /// Floor on each layer's height in pixels, so a layer with zero or tiny thickness still
        /// gets a visible band; also the minimum height of the subgrade rectangle.
        /// </summary>
        private const int MinLayerHeight = 14;

        /// <summary>
        /// Thicknesses in cm, index 0 at the top; its count alone decides how many layer rectangles
        /// exist, while the description and brush lists may be shorter.
        /// </summary>
        public List<double> LstSchichtDicke { get; } = new List<double>();
        public List<string> LstSchichtBeschreibung { get; } = new List<string>();
        public List<Brush> LstSchichtBrushes { get; } = new List<Brush>();
        public List<Brush> LstUKlassenSchichtBrushes { get; } = new List<Brush>();
        public Brush BrushUntergrund { get; set; }
        /// <summary>
        /// 1-based; the subgrade is LstSchichtDicke.Count + 1, and 0 or any value that matches no
        /// rectangle highlights nothing.
        /// </summary>
        public int SelectedSchicht { get; set; }

        public event LayerSelectedEventHandler LayerSelected;

        public OberbauSchichten()
        {
            DoubleBuffered = true;
            // Heights depend on ClientSize, so the whole stack is repainted on every resize.
            ResizeRedraw = true;
            BackColor = Color.White;
        }

        /// <summary>
        /// One rectangle per layer and a last one for the subgrade, which takes a fifth of the height.
        /// </summary>
        private List<Rectangle> GetLayerRectangles()
        {
            var rects = new List<Rectangle>();
            int width = ClientSize.Width / 2;
            int heightUntergrund = ClientSize.Height / 5;
            // Pixels left to share out by thickness after the subgrade and the per-layer minimum,
            // e.g. height 250 with 2 layers gives 250 - 50 - 28 = 172; when this is negative,
            // layers get only the minimum and the stack can run below the bottom edge.
            int free = ClientSize.Height - heightUntergrund - MinLayerHeight * LstSchichtDicke.Count;
            double sum = 0;
            foreach (double d in LstSchichtDicke) sum += Math.Max(d, 0);
            int y = 0;
            foreach (double d in LstSchichtDicke)
            {
                // Negative thicknesses count as 0; with thicknesses 4 and 12 (sum 16) and free 172
                // the heights are 14 + 43 = 57 and 14 + 129 = 143, and pixels lost to truncation
                // fall to the subgrade.
                int h = MinLayerHeight + (sum > 0 ? (int)(Math.Max(free, 0) * Math.Max(d, 0) / sum) : 0);
                rects.Add(new Rectangle(0, y, width, h));
                y += h;
            }
            // The subgrade takes what remains, here 250 - 200 - 1 = 49, but never less than
            // MinLayerHeight.
            rects.Add(new Rectangle(0, y, width, Math.Max(ClientSize.Height - y - 1, MinLayerHeight)));
            return rects;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            List<Rectangle> rects = GetLayerRectangles();
            for (int i = 0; i < rects.Count; i++)
            {
                bool untergrund = i == rects.Count - 1;
                Brush brush = untergrund ? BrushUntergrund : (i < LstSchichtBrushes.Count ? LstSchichtBrushes[i] : null);
                // White first, so a missing brush (null, or an index past LstSchichtBrushes)
                // leaves a white band and a partly transparent brush shows over white.
                e.Graphics.FillRectangle(Brushes.White, rects[i]);
                if (brush != null) e.Graphics.FillRectangle(brush, rects[i]);
                e.Graphics.DrawRectangle(Pens.Black, rects[i]);

                string text = i < LstSchichtBeschreibung.Count ? LstSchichtBeschreibung[i] : "";
                // The subgrade is labelled with its description only; LstSchichtDicke[i] is in
                // range because rects has exactly Count + 1 entries.
                if (!untergrund) text += string.Format(" ({0:0.#} cm)", LstSchichtDicke[i]);
                bool selected = SelectedSchicht == i + 1;
                // A new Font per layer, disposed right away, bold for the selected one.
                using (Font font = new Font(Font, selected ? FontStyle.Bold : FontStyle.Regular))
                {
                    Rectangle textRect = new Rectangle(rects[i].Right + 6, rects[i].Top, ClientSize.Width - rects[i].Right - 6, rects[i].Height);
                    TextRenderer.DrawText(e.Graphics, text, font, textRect, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
                if (selected)
                {
                    using (Pen pen = new Pen(SystemColors.Highlight, 3))
                        e.Graphics.DrawRectangle(pen, rects[i].X + 1, rects[i].Y + 1, rects[i].Width - 2, rects[i].Height - 2);
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            List<Rectangle> rects = GetLayerRectangles();
            for (int i = 0; i < rects.Count; i++)
            {
                // Only Y is tested, so a click on the label beside a band selects it too; a click
                // below the last rectangle selects nothing.
                if (e.Y >= rects[i].Top && e.Y < rects[i].Bottom)
                {
                    SelectedSchicht = i + 1;
                    Invalidate();
                    LayerSelected?.Invoke(this, new LayerSelectedEventArgs(i + 1));
                    return;
                }
            }
        }
    }
}
