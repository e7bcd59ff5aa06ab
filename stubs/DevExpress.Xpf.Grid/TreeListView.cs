// Stand-in for DevExpress.Xpf.Grid (DevExpress WPF grid library): the tree list view, rows nested by key and parent fields, shown as expandable nodes.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using DevExpress.Xpf.Grid.TreeList;

namespace DevExpress.Xpf.Grid
{
    /// <summary>
    /// Only two derivation modes are defined in this stub; DevExpress also has a
    /// HierarchicalDataTemplate mode.
    /// </summary>
    public enum TreeDerivationMode
    {
        /// <summary>A row's parent is the row whose KeyFieldName value equals its ParentFieldName value.</summary>
        Selfreference,
        /// <summary>Rows come with their children; with no selector every row is a top node.</summary>
        ChildNodesSelector
    }

    public class TreeListNode
    {
        private readonly ObservableCollection<TreeListNode> nodes = new ObservableCollection<TreeListNode>();

        public TreeListNode(object content)
        {
            Content = content;
            RowHandle = -1;
        }

        /// <summary>The row object.</summary>
        public object Content { get; private set; }

        public TreeListNode ParentNode { get; internal set; }

        public ObservableCollection<TreeListNode> Nodes
        {
            get { return nodes; }
        }

        public bool IsExpanded { get; set; }

        public bool HasChildren
        {
            get { return nodes.Count > 0; }
        }

        /// <summary>The node's shown position, -1 while a collapsed parent hides it.</summary>
        public int RowHandle { get; internal set; }
    }

    public class TreeListView : DataViewBase
    {
        public static readonly DependencyProperty KeyFieldNameProperty = Register("KeyFieldName", typeof(string), typeof(TreeListView), null);
        public static readonly DependencyProperty ParentFieldNameProperty = Register("ParentFieldName", typeof(string), typeof(TreeListView), null);
        public static readonly DependencyProperty AutoWidthProperty = Register("AutoWidth", typeof(bool), typeof(TreeListView), false);
        public static readonly DependencyProperty TreeDerivationModeProperty = Register("TreeDerivationMode", typeof(TreeDerivationMode), typeof(TreeListView), TreeDerivationMode.Selfreference);

        private readonly ObservableCollection<TreeListNode> nodes = new ObservableCollection<TreeListNode>();
        private readonly List<TreeListNode> shown = new List<TreeListNode>();
        private IEnumerable builtFrom;
        private string builtKey;

        public string KeyFieldName
        {
            get { return (string)GetValue(KeyFieldNameProperty); }
            set { SetValue(KeyFieldNameProperty, value); }
        }

        public string ParentFieldName
        {
            get { return (string)GetValue(ParentFieldNameProperty); }
            set { SetValue(ParentFieldNameProperty, value); }
        }

        public bool AutoWidth
        {
            get { return (bool)GetValue(AutoWidthProperty); }
            set { SetValue(AutoWidthProperty, value); }
        }

        public TreeDerivationMode TreeDerivationMode
        {
            get { return (TreeDerivationMode)GetValue(TreeDerivationModeProperty); }
            set { SetValue(TreeDerivationModeProperty, value); }
        }

        /// <summary>The top nodes.</summary>
        public ObservableCollection<TreeListNode> Nodes
        {
            get { return nodes; }
        }

        public event TreeListCellValueChangedEventHandler CellValueChanged;

        public event TreeListCellValueChangedEventHandler CellValueChanging;

        public TreeListNode GetNodeByRowHandle(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < shown.Count ? shown[rowHandle] : null;
        }

        public void ExpandAllNodes()
        {
            SetAllExpanded(nodes, true);
            Reshow();
        }

        public void CollapseAllNodes()
        {
            SetAllExpanded(nodes, false);
            Reshow();
        }

        private static void SetAllExpanded(IEnumerable<TreeListNode> level, bool expanded)
        {
            foreach (TreeListNode node in level)
            {
                node.IsExpanded = expanded;
                SetAllExpanded(node.Nodes, expanded);
            }
        }

        private void Reshow()
        {
            if (DataControl == null)
                return;
            object focused = DataControl.CurrentItem;
            DataControl.ShowRows();
            DataControl.CurrentItem = focused;
        }

        public void ExpandNode(int rowHandle)
        {
            SetExpanded(rowHandle, true);
        }

        public void CollapseNode(int rowHandle)
        {
            SetExpanded(rowHandle, false);
        }

        private void SetExpanded(int rowHandle, bool expanded)
        {
            TreeListNode node = GetNodeByRowHandle(rowHandle);
            if (node == null || node.IsExpanded == expanded)
                return;
            node.IsExpanded = expanded;
            Reshow();
        }

        /// <summary>Makes the next showing build the nodes again from the rows.</summary>
        internal void ForgetNodes()
        {
            builtFrom = null;
        }

        /// <summary>The row objects of the nodes not hidden by a collapsed parent, in tree order.</summary>
        internal IEnumerable ShownRows(IEnumerable items)
        {
            string key = KeyFieldName + "|" + ParentFieldName + "|" + TreeDerivationMode;
            if (!ReferenceEquals(items, builtFrom) || key != builtKey)
                Build(items);
            builtFrom = items;
            builtKey = key;
            shown.Clear();
            foreach (TreeListNode node in nodes)
                AddShown(node, true);
            List<object> rows = new List<object>(shown.Count);
            foreach (TreeListNode node in shown)
                rows.Add(node.Content);
            return rows;
        }

        private void AddShown(TreeListNode node, bool visible)
        {
            node.RowHandle = visible ? shown.Count : -1;
            if (visible)
                shown.Add(node);
            foreach (TreeListNode child in node.Nodes)
                AddShown(child, visible && node.IsExpanded);
        }

        private void Build(IEnumerable items)
        {
            nodes.Clear();
            if (items == null)
                return;
            List<TreeListNode> all = new List<TreeListNode>();
            foreach (object item in items)
                all.Add(new TreeListNode(item));
            // The stub has no ChildNodesSelector property, so in that mode every row becomes a top
            // node; DevExpress asks the view's ChildNodesSelector for each row's children.
            if (TreeDerivationMode != TreeDerivationMode.Selfreference || string.IsNullOrEmpty(KeyFieldName) || string.IsNullOrEmpty(ParentFieldName))
            {
                foreach (TreeListNode node in all)
                    nodes.Add(node);
                return;
            }
            Dictionary<object, TreeListNode> byKey = new Dictionary<object, TreeListNode>();
            foreach (TreeListNode node in all)
            {
                object keyValue = DataControlBase.ReadField(node.Content, KeyFieldName);
                if (keyValue != null && !byKey.ContainsKey(keyValue))
                    byKey.Add(keyValue, node);
            }
            foreach (TreeListNode node in all)
            {
                object parentKey = DataControlBase.ReadField(node.Content, ParentFieldName);
                TreeListNode parent;
                if (parentKey != null && byKey.TryGetValue(parentKey, out parent) && parent != node && !IsAncestor(node, parent))
                {
                    node.ParentNode = parent;
                    parent.Nodes.Add(node);
                }
                else
                {
                    nodes.Add(node);
                }
            }
        }

        private static bool IsAncestor(TreeListNode node, TreeListNode candidateChild)
        {
            for (TreeListNode p = candidateChild.ParentNode; p != null; p = p.ParentNode)
            {
                if (p == node)
                    return true;
            }
            return false;
        }

        internal override void RaiseCellValueChanged(CellValueChangedEventArgs e)
        {
            CellValueChanged?.Invoke(this, new TreeListCellValueChangedEventArgs(e, GetNodeByRowHandle(e.RowHandle)));
        }

        internal override void RaiseCellValueChanging(CellValueChangedEventArgs e)
        {
            CellValueChanging?.Invoke(this, new TreeListCellValueChangedEventArgs(e, GetNodeByRowHandle(e.RowHandle)));
        }
    }
}

namespace DevExpress.Xpf.Grid.TreeList
{
    public delegate void TreeListCellValueChangedEventHandler(object sender, TreeListCellValueChangedEventArgs e);

    public class TreeListCellValueChangedEventArgs : CellValueChangedEventArgs
    {
        public TreeListCellValueChangedEventArgs(CellValueChangedEventArgs e, TreeListNode node)
            : base(e.RowHandle, e.Column, e.Value, e.Row)
        {
            Node = node;
        }

        public TreeListNode Node { get; private set; }
    }
}
