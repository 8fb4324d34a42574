// Stand-in for Infragistics UltraWinToolbars: a toolbars manager that turns its toolbars and tools
// into a WinForms MenuStrip, ToolStrips and ContextMenuStrips on its form. Written from the
// program's callers only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Only tools added to the manager's own Tools are linked to it and so raise ToolClick, since
    /// the collections of toolbars and popup menus are made with no manager. EndInit turns each
    /// toolbar into a strip just once, and Fill, run again whenever a popup or context menu opens,
    /// makes fresh items through MakeItem after unlinking the old ones from their tools. Each tool
    /// keeps the items now showing it, which is how setting a state button's Checked reaches menus
    /// and buttons already built. A toolbar's Visible goes straight to its strip and raises
    /// ToolbarModified.
    /// </summary>
    public enum ToolbarStyle { Default, OfficeXP }

    public enum DockedPosition { Left, Right, Top, Bottom }

    public enum ToolDisplayStyle { Default, ImageOnlyOnToolbars, ImageAndText, TextOnlyAlways }

    public enum StateButtonMenuDisplayStyle { DisplayCheckmark, DisplayToolImage }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public delegate void ToolbarModifiedEventHandler(object sender, ToolbarModifiedEventArgs e);

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; private set; }
    }

    public class ToolbarModifiedEventArgs : EventArgs
    {
        public ToolbarModifiedEventArgs(UltraToolbar toolbar) { Toolbar = toolbar; }
        public UltraToolbar Toolbar { get; private set; }
    }

    // Appearances of all the toolbars.
    public class ToolbarSettings
    {
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance DockedAppearance { get; set; }
        public Appearance EditAppearance { get; set; }
        public Appearance FloatingAppearance { get; set; }
        public Appearance HotTrackAppearance { get; set; }
        public Appearance PressedAppearance { get; set; }
        public Appearance ToolAppearance { get; set; }
    }

    public class AppearancesSmall
    {
        public Appearance Appearance { get; } = new Appearance();
        public Appearance AppearanceOnToolbar { get; } = new Appearance();
    }

    // Settings shared by every place a tool shows.
    public class SharedProps
    {
        public string Caption { get; set; }
        public string ToolTipText { get; set; }
        public ToolDisplayStyle DisplayStyle { get; set; }
        public AppearancesSmall AppearancesSmall { get; } = new AppearancesSmall();
    }

    public class InstanceProps
    {
        // Draws a separator before the tool.
        public bool IsFirstInGroup { get; set; }
    }

    // A tool: shown as a menu item or a toolbar button, raising ToolClick with itself.
    public abstract class ToolBase
    {
        internal UltraToolbarsManager manager;
        // The strip items that currently show this tool.
        internal readonly List<ToolStripItem> items = new List<ToolStripItem>();

        protected ToolBase(string key) { Key = key; }

        public string Key { get; set; }
        public SharedProps SharedProps { get; } = new SharedProps();
        public InstanceProps InstanceProps { get; } = new InstanceProps();

        // Makes a new strip item for this tool, in a menu or on a toolbar.
        internal virtual ToolStripItem CreateItem(bool inMenu)
        {
            ToolStripItem item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            item.Click += delegate { OnClick(); };
            return item;
        }

        internal ToolStripItem MakeItem(bool inMenu)
        {
            ToolStripItem item = CreateItem(inMenu);
            item.Tag = this;
            item.Text = SharedProps.Caption;
            item.ToolTipText = SharedProps.ToolTipText;
            item.Image = SharedProps.AppearancesSmall.Appearance.Image as Image;
            ToolDisplayStyle style = SharedProps.DisplayStyle;
            if (style == ToolDisplayStyle.TextOnlyAlways || item.Image == null)
                item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            else if (!inMenu && style != ToolDisplayStyle.ImageAndText)
                item.DisplayStyle = ToolStripItemDisplayStyle.Image;
            else
                item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            items.Add(item);
            return item;
        }

        internal virtual void OnClick()
        {
            if (manager != null)
                manager.RaiseToolClick(this);
        }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }

    // A tool that stays pressed; in an option set only one tool is pressed at a time.
    public class StateButtonTool : ToolBase
    {
        private bool isChecked;
        internal OptionSet optionSet;

        public StateButtonTool(string key) : base(key) { }

        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                foreach (ToolStripItem item in items)
                {
                    if (item is ToolStripMenuItem) ((ToolStripMenuItem)item).Checked = value;
                    else if (item is ToolStripButton) ((ToolStripButton)item).Checked = value;
                }
                if (value && optionSet != null)
                    foreach (StateButtonTool other in optionSet.Tools.members)
                        if (other != this && other.Checked)
                            other.Checked = false;
            }
        }

        internal override ToolStripItem CreateItem(bool inMenu)
        {
            ToolStripItem item = base.CreateItem(inMenu);
            if (item is ToolStripMenuItem) ((ToolStripMenuItem)item).Checked = isChecked;
            else ((ToolStripButton)item).Checked = isChecked;
            return item;
        }

        internal override void OnClick()
        {
            // A pressed tool of a set that cannot be all up stays pressed.
            Checked = !isChecked || (optionSet != null && !optionSet.AllowAllUp);
            base.OnClick();
        }
    }

    // A tool that drops down a menu of its own tools.
    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key) { Tools = new ToolsCollection(null); }

        public ToolsCollection Tools { get; private set; }
        /// <summary>
        /// Stored but never read, so the drop-down cannot be torn off as a floating toolbar, unlike
        /// Infragistics, where this allows it.
        /// </summary>
        public bool AllowTearaway { get; set; }

        internal override ToolStripItem CreateItem(bool inMenu)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            // The entries are made again on each opening, so run-time changes of Tools show.
            UltraToolbarsManager.Fill(item.DropDownItems, Tools, true);
            item.DropDownOpening += delegate { UltraToolbarsManager.Fill(item.DropDownItems, Tools, true); };
            return item;
        }
    }

    // Tools of the manager, a toolbar or a popup, found by index or key.
    public class ToolsCollection
    {
        private readonly UltraToolbarsManager manager;
        internal readonly List<ToolBase> list = new List<ToolBase>();

        internal ToolsCollection(UltraToolbarsManager manager) { this.manager = manager; }

        public int Count { get { return list.Count; } }
        public ToolBase this[int index] { get { return list[index]; } }

        public ToolBase this[string key]
        {
            get { return list.Find(t => t.Key == key); }
        }

        public void Add(ToolBase tool)
        {
            if (manager != null)
                tool.manager = manager;
            list.Add(tool);
        }

        public void Remove(ToolBase tool) { list.Remove(tool); }
        public void Clear() { list.Clear(); }
    }

    // A toolbar; the one marked IsMainMenuBar becomes the form's menu bar.
    public class UltraToolbar
    {
        internal UltraToolbarsManager manager;
        internal ToolStrip strip;
        private bool visible = true;

        public UltraToolbar(string key)
        {
            Key = key;
            Tools = new ToolsCollection(null);
        }

        public string Key { get; private set; }
        public ToolsCollection Tools { get; private set; }
        public bool IsMainMenuBar { get; set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                    return;
                visible = value;
                if (strip != null)
                    strip.Visible = value;
                if (manager != null)
                    manager.RaiseToolbarModified(this);
            }
        }
    }

    public class UltraToolbarsCollection
    {
        private readonly UltraToolbarsManager manager;
        internal readonly List<UltraToolbar> list = new List<UltraToolbar>();

        internal UltraToolbarsCollection(UltraToolbarsManager manager) { this.manager = manager; }

        public UltraToolbar this[string key] { get { return list.Find(t => t.Key == key); } }

        public void Add(UltraToolbar toolbar)
        {
            toolbar.manager = manager;
            list.Add(toolbar);
        }
    }

    // Tools of which only one is pressed at a time.
    public class OptionSet
    {
        internal OptionSet(UltraToolbarsManager manager, bool allowAllUp, string key)
        {
            AllowAllUp = allowAllUp;
            Key = key;
            Tools = new OptionSetToolsCollection(manager, this);
        }

        public bool AllowAllUp { get; private set; }
        public string Key { get; private set; }
        public OptionSetToolsCollection Tools { get; private set; }
    }

    public class OptionSetToolsCollection
    {
        private readonly UltraToolbarsManager manager;
        private readonly OptionSet set;
        internal readonly List<StateButtonTool> members = new List<StateButtonTool>();

        internal OptionSetToolsCollection(UltraToolbarsManager manager, OptionSet set)
        {
            this.manager = manager;
            this.set = set;
        }

        // Puts the manager's state button with this key in the set.
        public void AddTool(string key)
        {
            StateButtonTool tool = manager.Tools[key] as StateButtonTool;
            if (tool == null)
                throw new ArgumentException("No state button tool with key " + key);
            tool.optionSet = set;
            members.Add(tool);
        }
    }

    public class OptionSetsCollection
    {
        private readonly UltraToolbarsManager manager;
        private readonly List<OptionSet> list = new List<OptionSet>();

        internal OptionSetsCollection(UltraToolbarsManager manager) { this.manager = manager; }

        public OptionSet this[int index] { get { return list[index]; } }

        // Adds a set and returns its index.
        public int Add(bool allowAllUp, string key)
        {
            list.Add(new OptionSet(manager, allowAllUp, key));
            return list.Count - 1;
        }
    }

    // Builds the menu bar and tool strips on DockWithinContainer when initialisation ends.
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private bool built;

        public UltraToolbarsManager(IContainer container)
        {
            if (container != null)
                container.Add(this);
            Tools = new ToolsCollection(this);
            Toolbars = new UltraToolbarsCollection(this);
            OptionSets = new OptionSetsCollection(this);
        }

        public event ToolClickEventHandler ToolClick;
        public event ToolbarModifiedEventHandler ToolbarModified;

        public Appearance Appearance { get; set; } = new Appearance();
        public int DesignerFlags { get; set; }
        public Control DockWithinContainer { get; set; }
        /// <summary>
        /// Stored only: the strips keep the plain WinForms look, unlike Infragistics, which draws
        /// its toolbars in the chosen style.
        /// </summary>
        public ToolbarStyle Style { get; set; }
        public ToolbarSettings ToolbarSettings { get; } = new ToolbarSettings();
        public ToolsCollection Tools { get; private set; }
        public UltraToolbarsCollection Toolbars { get; private set; }
        public OptionSetsCollection OptionSets { get; private set; }

        public void BeginInit() { }

        public void EndInit()
        {
            if (built || DockWithinContainer == null || Toolbars.list.Count == 0)
                return;
            built = true;
            Control host = DockWithinContainer;
            // A docked control added later sits further out, so the menu bar goes in last.
            for (int i = Toolbars.list.Count - 1; i >= 0; i--)
            {
                UltraToolbar toolbar = Toolbars.list[i];
                if (!toolbar.IsMainMenuBar)
                    host.Controls.Add(BuildStrip(toolbar));
            }
            foreach (UltraToolbar toolbar in Toolbars.list)
            {
                if (!toolbar.IsMainMenuBar)
                    continue;
                MenuStrip menu = (MenuStrip)BuildStrip(toolbar);
                host.Controls.Add(menu);
                if (host is Form)
                    ((Form)host).MainMenuStrip = menu;
            }
        }

        private ToolStrip BuildStrip(UltraToolbar toolbar)
        {
            ToolStrip strip = toolbar.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
            strip.Name = toolbar.Key;
            strip.Dock = DockStyle.Top;
            strip.Visible = toolbar.Visible;
            Fill(strip.Items, toolbar.Tools, toolbar.IsMainMenuBar);
            toolbar.strip = strip;
            return strip;
        }

        // Replaces the items of a strip or drop-down with items for the given tools.
        internal static void Fill(ToolStripItemCollection items, ToolsCollection tools, bool inMenu)
        {
            Detach(items);
            items.Clear();
            foreach (ToolBase tool in tools.list)
            {
                if (tool.InstanceProps.IsFirstInGroup && items.Count > 0)
                    items.Add(new ToolStripSeparator());
                items.Add(tool.MakeItem(inMenu));
            }
        }

        // Unlinks old items, and the items of their drop-downs, from their tools.
        private static void Detach(ToolStripItemCollection items)
        {
            foreach (ToolStripItem old in items)
            {
                if (old.Tag is ToolBase)
                    ((ToolBase)old.Tag).items.Remove(old);
                ToolStripDropDownItem dropDown = old as ToolStripDropDownItem;
                if (dropDown != null && dropDown.HasDropDownItems)
                    Detach(dropDown.DropDownItems);
            }
        }

        // Right-clicking the control shows the popup menu tool with this key.
        public void SetContextMenuUltra(Control control, string popupKey)
        {
            PopupMenuTool popup = Tools[popupKey] as PopupMenuTool;
            if (popup == null)
                return;
            ContextMenuStrip menu = new ContextMenuStrip();
            Fill(menu.Items, popup.Tools, true);
            menu.Opening += delegate (object sender, CancelEventArgs e)
            {
                Fill(menu.Items, popup.Tools, true);
                e.Cancel = menu.Items.Count == 0;
            };
            // An older ContextMenu (such as the property grid's own) would win over this one.
            control.ContextMenu = null;
            control.ContextMenuStrip = menu;
        }

        internal void RaiseToolClick(ToolBase tool)
        {
            if (ToolClick != null)
                ToolClick(this, new ToolClickEventArgs(tool));
        }

        internal void RaiseToolbarModified(UltraToolbar toolbar)
        {
            if (ToolbarModified != null)
                ToolbarModified(this, new ToolbarModifiedEventArgs(toolbar));
        }

        // Writes each toolbar's key and visibility.
        public void SaveAsBinary(Stream stream, bool saveUserCustomizations)
        {
            // saveUserCustomizations is ignored and only each toolbar's key and visibility are
            // written, unlike Infragistics, whose binary save keeps the whole toolbar and tool
            // layout; LoadFromBinary reads back only this stub's own format.
            using (BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8, true))
            {
                writer.Write(Toolbars.list.Count);
                foreach (UltraToolbar toolbar in Toolbars.list)
                {
                    writer.Write(toolbar.Key);
                    writer.Write(toolbar.Visible);
                }
            }
        }

        // Reads what SaveAsBinary wrote and shows or hides the toolbars accordingly.
        public void LoadFromBinary(Stream stream)
        {
            using (BinaryReader reader = new BinaryReader(stream, Encoding.UTF8, true))
            {
                int count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    string key = reader.ReadString();
                    bool visible = reader.ReadBoolean();
                    UltraToolbar toolbar = Toolbars[key];
                    if (toolbar != null)
                        toolbar.Visible = visible;
                }
            }
        }
    }

    // Stands where the designer puts a toolbar dock area; the strips are docked on the form itself.
    public class UltraToolbarsDockArea : Control
    {
        public UltraToolbarsDockArea() { Visible = false; }

        public DockedPosition DockedPosition { get; set; }
        public UltraToolbarsManager ToolbarsManager { get; set; }
    }
}
