// Stands in for DotNetBar's ribbon (DevComponents.DotNetBar RibbonForm, RibbonControl, RibbonTabItem, RibbonPanel,
// RibbonBar): a strip naming the tabs above the checked tab's panel, whose bars show their items as buttons,
// labels and hosted controls with the bar's title below.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class RibbonForm : Form
    {
    }

    public class RibbonSystemText
    {
        public string MaximizeRibbonText { get; set; }
        public string MinimizeRibbonText { get; set; }
        public string QatAddItemText { get; set; }
        public string QatCustomizeMenuLabel { get; set; }
        public string QatCustomizeText { get; set; }
        public string QatDialogAddButton { get; set; }
        public string QatDialogCancelButton { get; set; }
        public string QatDialogCaption { get; set; }
        public string QatDialogCategoriesLabel { get; set; }
        public string QatDialogOkButton { get; set; }
        public string QatDialogPlacementCheckbox { get; set; }
        public string QatDialogRemoveButton { get; set; }
        public string QatPlaceAboveRibbonText { get; set; }
        public string QatPlaceBelowRibbonText { get; set; }
        public string QatRemoveItemText { get; set; }
    }

    /// <summary>
    /// Tab names are only painted in a fixed 22-pixel strip: clicking one does nothing, and no
    /// caption or quick access toolbar appears.
    /// </summary>
    public class RibbonControl : Panel
    {
        const int TabStripHeight = 22;

        public SubItemsCollection Items { get; } = new SubItemsCollection();
        public RibbonSystemText SystemText { get; } = new RibbonSystemText();
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool CanCustomize { get; set; }
        public bool CaptionVisible { get; set; }
        public bool EnableQatPlacement { get; set; }
        public Font KeyTipsFont { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public int TabGroupHeight { get; set; }
        public bool UseCustomizeDialog { get; set; }

        public override Rectangle DisplayRectangle
        {
            get { var r = base.DisplayRectangle; return new Rectangle(r.X, r.Y + TabStripHeight, r.Width, Math.Max(0, r.Height - TabStripHeight)); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = 6;
            foreach (var item in Items)
            {
                var tab = item as RibbonTabItem;
                var font = tab != null && tab.Checked ? new Font(Font, FontStyle.Bold) : Font;
                TextRenderer.DrawText(e.Graphics, item.Text, font, new Point(x, 4), ForeColor);
                x += TextRenderer.MeasureText(item.Text ?? "", font).Width + 12;
                if (font != Font) font.Dispose();
            }
        }
    }

    /// <summary>The tab of a ribbon; its panel is shown while it is checked.</summary>
    public class RibbonTabItem : BaseItem
    {
        bool isChecked;
        RibbonPanel panel;

        /// <summary>
        /// Checking a tab leaves the other tabs checked, so several panels can show at once, unlike
        /// DotNetBar's ribbon, which shows one tab's panel at a time.
        /// </summary>
        public bool Checked { get { return isChecked; } set { isChecked = value; if (panel != null) panel.Visible = value; } }
        public RibbonPanel Panel { get { return panel; } set { panel = value; if (panel != null) panel.Visible = isChecked; } }
    }

    /// <summary>Keeps its bars at their places, moving one right where the bar before it has grown into it.</summary>
    public class RibbonPanel : Panel
    {
        bool arranging;

        /// <summary>
        /// Bars only move right, to 2 pixels past the previous bar: bars at 0 (100 wide) and 50 put
        /// the second at 102; nothing collapses.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (arranging) return;
            arranging = true;
            int right = 0;
            foreach (var bar in Controls.OfType<RibbonBar>().OrderBy(c => c.Left).ToList())
            {
                bar.Left = Math.Max(bar.Left, right);
                right = bar.Right + 2;
            }
            arranging = false;
        }

        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }

    /// <summary>A group of items laid out left to right, titled with its Text.</summary>
    public class RibbonBar : Panel
    {
        readonly FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
        readonly Label title = new Label { Dock = DockStyle.Bottom, Height = 18, TextAlign = ContentAlignment.MiddleCenter };

        public RibbonBar()
        {
            Controls.Add(flow);
            Controls.Add(title);
        }

        public SubItemsCollection Items { get; } = new SubItemsCollection();
        public bool AutoOverflowEnabled { get; set; }
        public ElementStyle BackgroundMouseOverStyle { get; } = new ElementStyle();
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyleMouseOver { get; } = new ElementStyle();
        public bool ContainerControlProcessDialogKey { get; set; }
        public bool DragDropSupport { get; set; }
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }
        public string LicenseKey { get; set; }
        public eDotNetBarStyle Style { get; set; }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); title.Text = Text; }

        /// <summary>The items are turned into controls once the bar is shown, when all of them are set up.</summary>
        protected override void OnCreateControl()
        {
            // Items added after the bar is created are never shown, and AutoOverflowEnabled is
            // ignored.
            foreach (var item in Items) if (item.View != null) flow.Controls.Add(item.View);
            Width = Math.Max(Width, flow.GetPreferredSize(Size.Empty).Width + Padding.Horizontal);
            base.OnCreateControl();
        }
    }
}
