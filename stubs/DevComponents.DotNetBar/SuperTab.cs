// Stands in for DotNetBar's SuperTabControl family (DevComponents.DotNetBar): a TabControl whose pages are
// SuperTabControlPanels, each named by the SuperTabItem attached to it, and which reports tab changes as items.
using System;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SuperTabStripSelectedTabChangedEventArgs : EventArgs
    {
        public SuperTabStripSelectedTabChangedEventArgs(BaseItem oldValue, BaseItem newValue) { OldValue = oldValue; NewValue = newValue; }
        public BaseItem OldValue { get; }
        public BaseItem NewValue { get; }
    }

    public class SuperTabItem : BaseItem
    {
        SuperTabControlPanel panel;

        /// <summary>The page this item names.</summary>
        public SuperTabControlPanel AttachedControl
        {
            get { return panel; }
            set { panel = value; if (panel != null) { panel.Text = Text; panel.TabItem = this; } }
        }

        protected override void OnTextChanged() { if (panel != null) panel.Text = Text; }
    }

    public class SuperTabControlPanel : TabPage
    {
        public SuperTabItem TabItem { get; set; }
    }

    public class SuperTabControl : TabControl
    {
        TabPage shown;

        public SubItemsCollection Tabs { get; } = new SubItemsCollection();

        /// <summary>Raised on every change of the selected tab, also when it is changed in code.</summary>
        public event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;

        public SuperTabControlPanel SelectedPanel
        {
            get { return base.SelectedTab as SuperTabControlPanel; }
            set { base.SelectedTab = value; RaiseIfChanged(); }
        }

        public new SuperTabItem SelectedTab
        {
            get { return ItemOf(base.SelectedTab); }
            set { base.SelectedTab = value?.AttachedControl; RaiseIfChanged(); }
        }

        SuperTabItem ItemOf(TabPage page) =>
            (page as SuperTabControlPanel)?.TabItem ?? Tabs.OfType<SuperTabItem>().FirstOrDefault(t => t.AttachedControl == page && page != null);

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (shown == null) shown = base.SelectedTab;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            RaiseIfChanged();
        }

        /// <summary>Also called after a change in code, which the TabControl does not report before it is shown.</summary>
        void RaiseIfChanged()
        {
            var old = shown;
            shown = base.SelectedTab;
            if (old != shown) SelectedTabChanged?.Invoke(this, new SuperTabStripSelectedTabChangedEventArgs(ItemOf(old), ItemOf(shown)));
        }
    }
}
