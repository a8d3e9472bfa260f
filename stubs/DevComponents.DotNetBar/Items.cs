// Stands in for DotNetBar's item model (DevComponents.DotNetBar BaseItem and the item kinds the ribbon holds):
// components that the hosting bar shows as plain WinForms controls.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SubItemsCollection : Collection<BaseItem>
    {
        public void AddRange(BaseItem[] items) { foreach (var item in items) Add(item); }
    }

    /// <summary>
    /// Unlike DotNetBar, which draws items inside their bar, each item here shows as a WinForms
    /// control made once by View.
    /// </summary>
    public class BaseItem : Component
    {
        string text;
        bool enabled = true;
        Control view;

        public string Name { get; set; }
        public SubItemsCollection SubItems { get; } = new SubItemsCollection();
        public event EventHandler Click;

        public string Text { get { return text; } set { text = value; OnTextChanged(); } }

        /// <summary>A disabled item's control is disabled, so it cannot be clicked.</summary>
        public bool Enabled { get { return enabled; } set { enabled = value; if (view != null) view.Enabled = value; } }

        /// <summary>The control that shows this item; made on first use.</summary>
        internal Control View
        {
            get
            {
                if (view == null && (view = CreateView()) != null) view.Enabled = enabled;
                return view;
            }
        }

        protected virtual Control CreateView() => null;
        protected virtual void OnTextChanged() { if (view != null) view.Text = text; }
        protected virtual void OnClick(EventArgs e) { if (enabled) Click?.Invoke(this, e); }
    }

    public class ButtonItem : BaseItem
    {
        public Image Image { get; set; }
        public eButtonStyle ButtonStyle { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public int SubItemsExpandWidth { get; set; }

        /// <summary>
        /// Sub items, which DotNetBar opens as a popup, are not shown, and ButtonStyle is ignored.
        /// </summary>
        protected override Control CreateView()
        {
            var button = new Button { Text = Text, Image = Image, AutoSize = true, Margin = new Padding(2),
                TextImageRelation = ImagePosition == eImagePosition.Top ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText };
            button.Click += (s, e) => OnClick(e);
            return button;
        }
    }

    public class LabelItem : BaseItem
    {
        public StringAlignment TextAlignment { get; set; }
        public int PaddingBottom { get; set; }

        protected override Control CreateView() => new Label { Text = Text, AutoSize = true, Margin = new Padding(0), Padding = new Padding(0, 0, 0, PaddingBottom),
            TextAlign = TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft };
    }

    /// <summary>Shows its sub items side by side, or one below the other (eOrientation.Vertical).</summary>
    public class ItemContainer : BaseItem
    {
        public eOrientation LayoutOrientation { get; set; }
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }
        public bool BeginGroup { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();

        /// <summary>
        /// BeginGroup only adds an 8-pixel left margin instead of DotNetBar's separator, and sub
        /// items added after the view exists are not shown.
        /// </summary>
        protected override Control CreateView()
        {
            var flow = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(BeginGroup ? 8 : 0, 0, 0, 0),
                FlowDirection = LayoutOrientation == eOrientation.Vertical ? FlowDirection.TopDown : FlowDirection.LeftToRight };
            foreach (var item in SubItems) if (item.View != null) flow.Controls.Add(item.View);
            return flow;
        }
    }

    /// <summary>Hosts a control among the items.</summary>
    public class ControlContainerItem : BaseItem
    {
        public Control Control { get; set; }
        public bool AllowItemResize { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }

        protected override Control CreateView() => Control;
        protected override void OnTextChanged() { }
    }
}
