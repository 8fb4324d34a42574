// Stand-in for Infragistics.Win.UltraWinTree: UltraTree built on the WinForms TreeView, with keyed nodes
// and a selection of one or (with SelectType.Extended and Ctrl) several nodes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    public enum SelectType { Default, None, Single, Extended }

    // Behaviour settings the designer puts on a tree.
    public class Override
    {
        public DefaultableBoolean AllowCopy { get; set; }
        public DefaultableBoolean AllowCut { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public DefaultableBoolean AllowPaste { get; set; }
        public SelectType SelectionType { get; set; }
    }

    public class SelectEventArgs : EventArgs
    {
        public SelectEventArgs(List<UltraTreeNode> newSelections) { NewSelections = newSelections; }

        public List<UltraTreeNode> NewSelections { get; private set; }
    }

    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);

    // The child nodes of a tree or node.
    public class TreeNodesCollection
    {
        private readonly TreeNodeCollection nodes;

        internal TreeNodesCollection(TreeNodeCollection nodes) { this.nodes = nodes; }

        public int Count { get { return nodes.Count; } }
        public UltraTreeNode this[int index] { get { return (UltraTreeNode)nodes[index]; } }

        public UltraTreeNode Add(string key, string text)
        {
            UltraTreeNode node = new UltraTreeNode(key, text);
            nodes.Add(node);
            return node;
        }

        public void Clear() { nodes.Clear(); }
    }

    public class UltraTreeNode : TreeNode
    {
        private bool selected;

        public UltraTreeNode(string key, string text) : base(text)
        {
            Name = key;
        }

        public string Key { get { return Name; } }

        public new TreeNodesCollection Nodes { get { return new TreeNodesCollection(base.Nodes); } }

        // Selected nodes are drawn on the highlight colour.
        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                BackColor = value ? SystemColors.Highlight : Color.Empty;
                UltraTree tree = TreeView as UltraTree;
                if (!value && tree != null && !tree.inSelect && tree.SelectedNode == this)
                    tree.SelectedNode = null;
            }
        }
    }

    public class UltraTree : TreeView, ISupportInitialize
    {
        private Appearance appearance;
        internal bool inSelect;

        public UltraTree()
        {
            Override = new Override();
        }

        // Raised when the user changes the selection.
        public new event AfterNodeSelectEventHandler AfterSelect;

        public new TreeNodesCollection Nodes { get { return new TreeNodesCollection(base.Nodes); } }

        public Override Override { get; set; }

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = Appearance.Attach(null, this)); }
            set { appearance = Appearance.Attach(value, this); }
        }

        // The selected nodes in tree order.
        public List<UltraTreeNode> SelectedNodes
        {
            // A new List is built from a walk of the whole tree on every read, where the UltraTree
            // exposes a SelectedNodesCollection.
            get
            {
                List<UltraTreeNode> list = new List<UltraTreeNode>();
                CollectSelected(base.Nodes, list);
                return list;
            }
        }

        private static void CollectSelected(TreeNodeCollection nodes, List<UltraTreeNode> list)
        {
            foreach (UltraTreeNode node in nodes)
            {
                if (node.Selected)
                    list.Add(node);
                CollectSelected(((TreeNode)node).Nodes, list);
            }
        }

        private static void ClearSelection(TreeNodeCollection nodes)
        {
            foreach (UltraTreeNode node in nodes)
            {
                if (node.Selected)
                    node.Selected = false;
                ClearSelection(((TreeNode)node).Nodes);
            }
        }

        // A click or key selects the node alone, or with Ctrl in an Extended tree toggles it.
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            UltraTreeNode node = e.Node as UltraTreeNode;
            if (node == null)
                return;
            inSelect = true;
            // Only Extended is told apart here. SelectType.None still selects a single node in
            // this stub, unlike Infragistics, where None lets no node be selected.
            if (Override.SelectionType == SelectType.Extended && (ModifierKeys & Keys.Control) != 0)
                node.Selected = !node.Selected;
            else
            {
                ClearSelection(base.Nodes);
                node.Selected = true;
            }
            inSelect = false;
            AfterSelect?.Invoke(this, new SelectEventArgs(SelectedNodes));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
