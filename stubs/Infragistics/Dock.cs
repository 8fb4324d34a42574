// Stand-in for Infragistics UltraWinDock: a dock manager that shows each pane's control in a
// titled panel with a close button, docked on the host form with a Splitter; tab groups become a
// TabControl. Written from the program's callers only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation { Floating, DockedLeft, DockedRight, DockedTop, DockedBottom }

    // HorizontalSplit puts the panes side by side, VerticalSplit one above the other.
    public enum ChildPaneStyle { VerticalSplit, HorizontalSplit, TabGroup }

    public enum WindowStyle { Standard, VisualStudio2005, Office2003 }

    public enum DockAreaLayoutStyle { Default, FillContainer }

    /// <summary>
    /// Only Close exists in this stub, and it is the only button drawn on a pane; Infragistics also
    /// offers other pane buttons, such as pinning.
    /// </summary>
    public enum PaneButton { Close }

    public delegate void CancelablePaneButtonEventHandler(object sender, CancelablePaneButtonEventArgs e);

    public class CancelablePaneButtonEventArgs : CancelEventArgs
    {
        public CancelablePaneButtonEventArgs(DockablePaneBase pane, PaneButton button)
        {
            Pane = pane;
            Button = button;
        }

        public DockablePaneBase Pane { get; private set; }
        public PaneButton Button { get; private set; }
    }

    public abstract class DockablePaneBase
    {
        internal UltraDockManager manager;
        // The control that shows this pane once the manager has built its layout.
        internal Control view;
        internal TabPage page;
        // Whether the pane, or for a group any of its panes, is open.
        internal bool isOpen;
        private string text;

        public string Key { get; set; }
        public Size Size { get; set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                if (page != null)
                    page.Text = value;
                OnTextChanged();
            }
        }

        internal virtual void OnTextChanged() { }
    }

    // A pane that holds one control.
    public class DockableControlPane : DockablePaneBase
    {
        internal Label caption;

        /// <summary>
        /// This stub ignores all five arguments. Infragistics uses the ids and indexes to identify
        /// the pane and place it within its docked and floating parents.
        /// </summary>
        public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex) { }

        public Control Control { get; set; }
        public Rectangle OriginalControlBounds { get; set; }
        public bool Closed { get; private set; }

        public void Show() { SetClosed(false); }
        public void Close() { SetClosed(true); }

        internal void SetClosed(bool closed)
        {
            Closed = closed;
            if (manager != null)
                manager.UpdatePanes();
        }

        internal override void OnTextChanged()
        {
            if (caption != null)
                caption.Text = Text;
        }
    }

    // A pane that holds other panes, split or as tabs.
    public class DockableGroupPane : DockablePaneBase
    {
        internal DockableGroupPane() { }

        public DockableGroupPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex) { }

        public ChildPaneStyle ChildPaneStyle { get; set; }
        public DockablePanesCollection Panes { get; } = new DockablePanesCollection();
        public int SelectedTabIndex { get; set; }
    }

    // The outermost group, docked on one side of the host.
    public class DockAreaPane : DockableGroupPane
    {
        internal Splitter splitter;

        public DockAreaPane(DockedLocation location, Guid id) { DockedLocation = location; }

        public DockedLocation DockedLocation { get; private set; }
        /// <summary>
        /// DockedBefore, FloatingLocation and UnfilledSize are stored but never read in this stub,
        /// so these layout settings have no effect, unlike in Infragistics.
        /// </summary>
        public Guid DockedBefore { get; set; }
        public Point FloatingLocation { get; set; }
        public Size UnfilledSize { get; set; }
    }

    public class DockablePanesCollection
    {
        internal readonly List<DockablePaneBase> list = new List<DockablePaneBase>();

        public void AddRange(DockablePaneBase[] panes) { list.AddRange(panes); }
    }

    public class DockAreasCollection
    {
        internal readonly List<DockAreaPane> list = new List<DockAreaPane>();

        public void AddRange(DockAreaPane[] areas) { list.AddRange(areas); }
    }

    // The control panes of all dock areas, found by key.
    public class ControlPanesCollection
    {
        private readonly UltraDockManager manager;

        internal ControlPanesCollection(UltraDockManager manager) { this.manager = manager; }

        public DockableControlPane this[string key]
        {
            get { return manager.AllControlPanes().Find(p => p.Key == key); }
        }
    }

    // Lays out its visible children in a row or a column, sized in proportion to their panes.
    internal class SplitPanel : Panel
    {
        private readonly DockableGroupPane group;

        public SplitPanel(DockableGroupPane group) { this.group = group; }

        /// <summary>
        /// No splitter is placed between the panes of a group, so the user cannot resize them by
        /// dragging as in Infragistics. Sizes come only from each pane's Size.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            bool row = group.ChildPaneStyle == ChildPaneStyle.HorizontalSplit;
            List<DockablePaneBase> shown = group.Panes.list.FindAll(p => p.view != null && p.isOpen);
            float total = 0;
            foreach (DockablePaneBase pane in shown)
                total += Weight(pane, row);
            Rectangle area = DisplayRectangle;
            float start = 0;
            foreach (DockablePaneBase pane in shown)
            {
                float end = start + Weight(pane, row) / total;
                if (row)
                    pane.view.SetBounds(area.X + (int)(start * area.Width), area.Y, (int)(end * area.Width) - (int)(start * area.Width), area.Height);
                else
                    pane.view.SetBounds(area.X, area.Y + (int)(start * area.Height), area.Width, (int)(end * area.Height) - (int)(start * area.Height));
                start = end;
            }
        }

        private static float Weight(DockablePaneBase pane, bool row)
        {
            int size = row ? pane.Size.Width : pane.Size.Height;
            return size > 0 ? size : 1;
        }
    }

    // Builds the panes on HostControl when initialisation ends.
    public class UltraDockManager : Component, ISupportInitialize
    {
        private bool built;

        public UltraDockManager(IContainer container)
        {
            if (container != null)
                container.Add(this);
            ControlPanes = new ControlPanesCollection(this);
        }

        public event CancelablePaneButtonEventHandler BeforePaneButtonClick;

        public DockAreasCollection DockAreas { get; } = new DockAreasCollection();
        public ControlPanesCollection ControlPanes { get; private set; }
        public Control HostControl { get; set; }
        /// <summary>
        /// WindowStyle is only stored. This stub draws the same plain title bar for every style,
        /// while Infragistics changes the panes' look with it.
        /// </summary>
        public WindowStyle WindowStyle { get; set; }
        public DockAreaLayoutStyle LayoutStyle { get; set; }

        public void BeginInit() { }

        public void EndInit()
        {
            // The layout is built once, on the first EndInit with a HostControl. Areas or panes
            // added after that are never shown in this stub.
            if (built || HostControl == null)
                return;
            built = true;
            foreach (DockAreaPane area in DockAreas.list)
            {
                if (area.Panes.list.Count == 0)
                    continue;
                Control view = Build(area);
                if (LayoutStyle == DockAreaLayoutStyle.FillContainer)
                {
                    view.Dock = DockStyle.Fill;
                    HostControl.Controls.Add(view);
                    continue;
                }
                DockStyle dock = area.DockedLocation == DockedLocation.DockedRight ? DockStyle.Right
                    : area.DockedLocation == DockedLocation.DockedTop ? DockStyle.Top
                    : area.DockedLocation == DockedLocation.DockedBottom ? DockStyle.Bottom : DockStyle.Left;
                view.Dock = dock;
                if (dock == DockStyle.Left || dock == DockStyle.Right)
                    view.Width = area.Size.Width;
                else
                    view.Height = area.Size.Height;
                // The splitter goes in first so that it sits inside the area it resizes.
                area.splitter = new Splitter();
                area.splitter.Dock = dock;
                HostControl.Controls.Add(area.splitter);
                HostControl.Controls.Add(view);
            }
            UpdatePanes();
        }

        // Makes the control that shows a pane: a titled box, a split panel or a tab control.
        private Control Build(DockablePaneBase pane)
        {
            pane.manager = this;
            DockableControlPane controlPane = pane as DockableControlPane;
            if (controlPane != null)
                pane.view = BuildBox(controlPane);
            else
            {
                DockableGroupPane group = (DockableGroupPane)pane;
                if (group.ChildPaneStyle == ChildPaneStyle.TabGroup)
                {
                    TabControl tabs = new TabControl();
                    foreach (DockablePaneBase child in group.Panes.list)
                    {
                        child.page = new TabPage(child.Text);
                        Control childView = Build(child);
                        childView.Dock = DockStyle.Fill;
                        child.page.Controls.Add(childView);
                    }
                    pane.view = tabs;
                }
                else
                {
                    SplitPanel split = new SplitPanel(group);
                    foreach (DockablePaneBase child in group.Panes.list)
                        split.Controls.Add(Build(child));
                    pane.view = split;
                }
            }
            return pane.view;
        }

        private Control BuildBox(DockableControlPane pane)
        {
            Panel box = new Panel();
            Panel titleBar = new Panel();
            titleBar.Dock = DockStyle.Top;
            titleBar.Height = 20;
            titleBar.BackColor = SystemColors.ActiveCaption;
            pane.caption = new Label();
            pane.caption.Text = pane.Text;
            pane.caption.ForeColor = SystemColors.ActiveCaptionText;
            pane.caption.TextAlign = ContentAlignment.MiddleLeft;
            pane.caption.Dock = DockStyle.Fill;
            Label close = new Label();
            close.Text = "X";
            close.ForeColor = SystemColors.ActiveCaptionText;
            close.TextAlign = ContentAlignment.MiddleCenter;
            close.Dock = DockStyle.Right;
            close.Width = 20;
            close.Cursor = Cursors.Hand;
            close.Click += delegate { ClosePane(pane); };
            titleBar.Controls.Add(pane.caption);
            titleBar.Controls.Add(close);
            if (pane.Control != null)
            {
                pane.Control.Dock = DockStyle.Fill;
                box.Controls.Add(pane.Control);
            }
            box.Controls.Add(titleBar);
            return box;
        }

        // The close button: asks BeforePaneButtonClick, then closes unless cancelled.
        private void ClosePane(DockableControlPane pane)
        {
            CancelablePaneButtonEventArgs e = new CancelablePaneButtonEventArgs(pane, PaneButton.Close);
            if (BeforePaneButtonClick != null)
                BeforePaneButtonClick(this, e);
            if (!e.Cancel)
                pane.Close();
        }

        // Shows the open panes and hides the closed ones, and any group left empty.
        internal void UpdatePanes()
        {
            if (!built)
                return;
            foreach (DockAreaPane area in DockAreas.list)
            {
                if (area.view == null)
                    continue;
                bool open = UpdatePane(area);
                if (area.splitter != null)
                    area.splitter.Visible = open;
            }
        }

        private bool UpdatePane(DockablePaneBase pane)
        {
            bool open;
            DockableGroupPane group = pane as DockableGroupPane;
            if (group == null)
                open = !((DockableControlPane)pane).Closed;
            else
            {
                open = false;
                foreach (DockablePaneBase child in group.Panes.list)
                    open |= UpdatePane(child);
                TabControl tabs = pane.view as TabControl;
                if (tabs != null)
                {
                    TabPage selected = tabs.SelectedTab;
                    tabs.TabPages.Clear();
                    foreach (DockablePaneBase child in group.Panes.list)
                        if (child.isOpen)
                            tabs.TabPages.Add(child.page);
                    if (selected != null && tabs.TabPages.Contains(selected))
                        tabs.SelectedTab = selected;
                    else if (selected == null && group.SelectedTabIndex < tabs.TabCount)
                        tabs.SelectedIndex = group.SelectedTabIndex;
                }
                pane.view.PerformLayout();
            }
            pane.isOpen = open;
            pane.view.Visible = open;
            return open;
        }

        internal List<DockableControlPane> AllControlPanes()
        {
            List<DockableControlPane> panes = new List<DockableControlPane>();
            foreach (DockAreaPane area in DockAreas.list)
                Collect(area, panes);
            return panes;
        }

        private static void Collect(DockableGroupPane group, List<DockableControlPane> panes)
        {
            foreach (DockablePaneBase child in group.Panes.list)
            {
                if (child is DockableControlPane)
                    panes.Add((DockableControlPane)child);
                else
                    Collect((DockableGroupPane)child, panes);
            }
        }

        // Writes each control pane's key and whether it is closed.
        public void SaveAsBinary(Stream stream)
        {
            // This stub saves only the number of panes and each pane's key and closed flag, in its
            // own format. Infragistics saves the whole layout, including sizes and positions.
            List<DockableControlPane> panes = AllControlPanes();
            using (BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8, true))
            {
                writer.Write(panes.Count);
                foreach (DockableControlPane pane in panes)
                {
                    writer.Write(pane.Key ?? "");
                    writer.Write(pane.Closed);
                }
            }
        }

        // Reads what SaveAsBinary wrote and opens or closes the panes accordingly.
        public void LoadFromBinary(Stream stream)
        {
            using (BinaryReader reader = new BinaryReader(stream, Encoding.UTF8, true))
            {
                int count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    string key = reader.ReadString();
                    bool closed = reader.ReadBoolean();
                    DockableControlPane pane = ControlPanes[key];
                    if (pane != null && pane.Closed != closed)
                        pane.SetClosed(closed);
                }
            }
        }
    }

    // The designer's holders of the pane controls; the manager moves the controls into its own
    // panels, so the docking areas stay hidden.
    public class WindowDockingArea : Panel
    {
        public WindowDockingArea() { Visible = false; }
        public UltraDockManager Owner { get; set; }
    }

    public class DockableWindow : Panel
    {
        public UltraDockManager Owner { get; set; }
    }

    // Unused designer parts, kept hidden.
    public class UnpinnedTabArea : Control
    {
        /// <summary>
        /// This stub has no auto-hide: unpinned tabs and auto-hidden panes never appear, as they
        /// would in Infragistics.
        /// </summary>
        public UnpinnedTabArea() { Visible = false; }
        public UltraDockManager Owner { get; set; }
    }

    public class AutoHideControl : Control
    {
        public AutoHideControl() { Visible = false; }
        public UltraDockManager Owner { get; set; }
    }
}
