// Stands in for DotNetBar's TextBoxX, CheckBoxX, Slider, Line and ProgressBarX (DevComponents.DotNetBar.Controls),
// each on its plain WinForms counterpart.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.Editors;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A text box with an optional button inside its right edge (ButtonCustom) that raises ButtonCustomClick.</summary>
    public class TextBoxX : TextBox
    {
        // A label drawn as a button: Mono paints no Button inside a TextBox.
        readonly Label custom = new Label { Dock = DockStyle.Right, Visible = false, Cursor = Cursors.Default, TextAlign = ContentAlignment.MiddleCenter,
            BackColor = SystemColors.Control, BorderStyle = BorderStyle.FixedSingle };

        public TextBoxX()
        {
            ButtonCustom.Changed += () =>
            {
                custom.Text = ButtonCustom.Text;
                custom.Width = TextRenderer.MeasureText(custom.Text ?? "", Font).Width + 10;
                custom.Visible = ButtonCustom.Visible;
            };
            custom.Click += (s, e) => ButtonCustomClick?.Invoke(this, e);
            Controls.Add(custom);
        }

        public InputButtonSettings ButtonCustom { get; } = new InputButtonSettings();
        public event EventHandler ButtonCustomClick;
        public ElementStyle Border { get; } = new ElementStyle();
        public Color DisabledBackColor { get; set; }
        public bool PreventEnterBeep { get; set; }
    }

    public class CheckBoxX : CheckBox
    {
    }

    public class Slider : TrackBar
    {
    }

    /// <summary>A thin line across the control, horizontal or (VerticalLine) vertical, in ForeColor.</summary>
    public class Line : Control
    {
        bool vertical;

        public Line() { SetStyle(ControlStyles.ResizeRedraw, true); }

        public bool VerticalLine { get { return vertical; } set { vertical = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(ForeColor))
            {
                if (vertical) e.Graphics.DrawLine(pen, Width / 2, 0, Width / 2, Height);
                else e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
            }
        }
    }

    public class ProgressBarX : ProgressBar
    {
        public eProgressItemType ProgressType
        {
            get { return Style == ProgressBarStyle.Marquee ? eProgressItemType.Marquee : eProgressItemType.Standard; }
            set { Style = value == eProgressItemType.Marquee ? ProgressBarStyle.Marquee : ProgressBarStyle.Continuous; }
        }
    }
}
