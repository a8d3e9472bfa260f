// Stands in for DotNetBar's LabelX, ButtonX, PanelEx, ComboBoxItem and the markup-link event
// (DevComponents.DotNetBar), each on its plain WinForms counterpart.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public delegate void MarkupLinkClickEventHandler(object sender, MarkupLinkClickEventArgs e);

    public class MarkupLinkClickEventArgs : EventArgs
    {
        public MarkupLinkClickEventArgs(string name, string href) { Name = name; HRef = href; }
        public string Name { get; }
        public string HRef { get; }
    }

    /// <summary>
    /// Text shows plainly without DotNetBar text markup, and MarkupLinkClick fires only when
    /// OnMarkupLinkClick is called.
    /// </summary>
    public class LabelX : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public int PaddingLeft { get { return Padding.Left; } set { Padding = new Padding(value, Padding.Top, Padding.Right, Padding.Bottom); } }

        public event MarkupLinkClickEventHandler MarkupLinkClick;

        protected virtual void OnMarkupLinkClick(MarkupLinkClickEventArgs e) => MarkupLinkClick?.Invoke(this, e);
    }

    public class ButtonX : Button
    {
        string symbol;

        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool FocusCuesEnabled { get; set; } = true;
        public Color SymbolColor { get; set; }
        public float SymbolSize { get; set; }

        /// <summary>An icon-font glyph; drawn as the plain character it depicts when the button has no text.</summary>
        public string Symbol { get { return symbol; } set { symbol = value; Invalidate(); } }

        public eButtonTextAlignment TextAlignment
        {
            get { return TextAlign == ContentAlignment.MiddleLeft ? eButtonTextAlignment.Left : eButtonTextAlignment.Center; }
            set { TextAlign = value == eButtonTextAlignment.Left ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter; }
        }

        protected override bool ShowFocusCues => FocusCuesEnabled && base.ShowFocusCues;

        /// <summary>
        /// A Symbol is drawn only when Text is empty, in the button's own font family, with two
        /// codes mapped to plain characters; ColorTable and Style are ignored.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (string.IsNullOrEmpty(symbol) || !string.IsNullOrEmpty(Text)) return;
            string glyph = symbol == "\uf00d" ? "\u00d7" : symbol.ToLowerInvariant() == "\uf0ca" ? "\u2261" : symbol;
            using (var font = new Font(Font.FontFamily, SymbolSize > 0 ? SymbolSize : Font.Size, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, glyph, font, ClientRectangle, SymbolColor.IsEmpty ? ForeColor : SymbolColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
        }
    }

    /// <summary>A panel that shows its Text as a caption.</summary>
    public class PanelEx : Panel
    {
        public PanelEx() { SetStyle(ControlStyles.ResizeRedraw, true); }

        public ItemStyle Style { get; } = new ItemStyle();
        public Color CanvasColor { get; set; }
        public Color DisabledBackColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        /// <summary>
        /// Only Style.Alignment is used; the colours, border and gradient of Style are ignored.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis;
            if (Style.Alignment == StringAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
            else if (Style.Alignment == StringAlignment.Far) flags |= TextFormatFlags.Right;
            TextRenderer.DrawText(e.Graphics, Text, Font, Rectangle.Inflate(ClientRectangle, -3, 0), ForeColor, flags);
        }
    }

    /// <summary>An entry of a ComboBoxEx's Items, shown by its Text.</summary>
    public class ComboBoxItem
    {
        public string Text { get; set; }
        public object Tag { get; set; }
        public override string ToString() => Text;
    }
}
