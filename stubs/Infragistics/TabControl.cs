// Stand-in for Infragistics.Win.UltraWinTabControl: UltraTabControl built on the WinForms TabControl.
// Each UltraTab is a TabPage that holds the tab's UltraTabPageControl filling it.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Default, Office2003, OutlookTab3D }

    // The panel of one tab, holding that tab's controls.
    public class UltraTabPageControl : Panel
    {
    }

    // The page of controls shared by all tabs (the program puts nothing on it).
    public class UltraTabSharedControlsPage : Panel
    {
    }

    public class UltraTab
    {
        private string text;
        private UltraTabPageControl tabPage;
        internal readonly TabPage host = new TabPage();

        public UltraTab() { }

        public UltraTab(string key, string text)
        {
            Key = key;
            Text = text;
        }

        public string Key { get; set; }
        public Appearance Appearance { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value; host.Text = value; }
        }

        public UltraTabPageControl TabPage
        {
            get { return tabPage; }
            set
            {
                if (tabPage != null)
                    host.Controls.Remove(tabPage);
                tabPage = value;
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    host.Controls.Add(value);
                }
            }
        }
    }

    // The tabs of a tab control, reached by index or Key.
    public class UltraTabsCollection
    {
        private readonly List<UltraTab> tabs = new List<UltraTab>();
        private readonly UltraTabControl owner;

        internal UltraTabsCollection(UltraTabControl owner) { this.owner = owner; }

        public int Count { get { return tabs.Count; } }
        public UltraTab this[int index] { get { return tabs[index]; } }
        public UltraTab this[string key] { get { return tabs.Find(t => t.Key == key); } }

        // A new tab with an empty page for its controls.
        public UltraTab Add(string key, string text)
        {
            UltraTab tab = new UltraTab(key, text);
            Add(tab);
            return tab;
        }

        public void AddRange(UltraTab[] newTabs)
        {
            foreach (UltraTab tab in newTabs)
                Add(tab);
        }

        private void Add(UltraTab tab)
        {
            if (tab.TabPage == null)
                tab.TabPage = new UltraTabPageControl();
            tabs.Add(tab);
            owner.TabPages.Add(tab.host);
        }

        public void Clear()
        {
            tabs.Clear();
            owner.TabPages.Clear();
        }

        internal UltraTab FindByHost(TabPage page)
        {
            return tabs.Find(t => t.host == page);
        }
    }

    public class UltraTabControl : TabControl, ISupportInitialize
    {
        private readonly UltraTabsCollection tabs;

        public UltraTabControl()
        {
            tabs = new UltraTabsCollection(this);
        }

        public UltraTabsCollection Tabs { get { return tabs; } }

        public new UltraTab SelectedTab
        {
            get { return tabs.FindByHost(base.SelectedTab); }
            set { base.SelectedTab = value == null ? null : value.host; }
        }

        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        public UltraTabControlStyle Style { get; set; }
        public bool SupportThemes { get; set; }
        public Appearance ClientAreaAppearance { get; set; }

        // The designer adds the page panels here directly; they are shown through their tabs instead.
        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new PageControls(this);
        }

        private class PageControls : TabControl.ControlCollection
        {
            public PageControls(TabControl owner) : base(owner) { }

            public override void Add(Control value)
            {
                if (value is TabPage)
                    base.Add(value);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
