// Stands in for DotNetBar's Validator.Highlighter (DevComponents.DotNetBar.Validator): draws a coloured frame
// around a control on its parent, set by SetHighlightColor, or while it has the focus (SetHighlightOnFocus).
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Validator
{
    public enum eHighlightColor { None, Red, Blue }

    public class Highlighter : Component
    {
        readonly Dictionary<Control, eHighlightColor> colors = new Dictionary<Control, eHighlightColor>();
        readonly HashSet<Control> onFocus = new HashSet<Control>();
        readonly HashSet<Control> hooked = new HashSet<Control>();
        readonly HashSet<Control> parents = new HashSet<Control>();

        public Control ContainerControl { get; set; }
        public string LicenseKey { get; set; }

        public void SetHighlightColor(Control control, eHighlightColor color)
        {
            colors[control] = color;
            Hook(control);
        }

        public void SetHighlightOnFocus(Control control, bool highlight)
        {
            if (highlight) onFocus.Add(control); else onFocus.Remove(control);
            Hook(control);
        }

        eHighlightColor ColorOf(Control c)
        {
            if (colors.TryGetValue(c, out var color) && color != eHighlightColor.None) return color;
            // Focus always draws blue in this stub; DotNetBar's Highlighter takes that colour from
            // its FocusHighlightColor property.
            return onFocus.Contains(c) && c.ContainsFocus ? eHighlightColor.Blue : eHighlightColor.None;
        }

        void Hook(Control control)
        {
            if (hooked.Add(control))
            {
                control.ParentChanged += (s, e) => HookParent(control.Parent);
                control.Enter += (s, e) => Redraw(control);
                control.Leave += (s, e) => Redraw(control);
            }
            HookParent(control.Parent);
            Redraw(control);
        }

        void HookParent(Control parent)
        {
            if (parent != null && parents.Add(parent)) parent.Paint += Parent_Paint;
        }

        static void Redraw(Control c) => c.Parent?.Invalidate(Rectangle.Inflate(c.Bounds, 3, 3));

        void Parent_Paint(object sender, PaintEventArgs e)
        {
            foreach (var c in hooked)
            {
                if (c.Parent != sender || !c.Visible) continue;
                var color = ColorOf(c);
                if (color == eHighlightColor.None) continue;
                using (var pen = new Pen(color == eHighlightColor.Red ? Color.Red : Color.DodgerBlue, 2))
                    e.Graphics.DrawRectangle(pen, Rectangle.Inflate(c.Bounds, 1, 1));
            }
        }
    }
}
