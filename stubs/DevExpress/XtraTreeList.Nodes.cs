// Stand-in for DevExpress (DevExpress.XtraTreeList.Nodes): the TreeList's nodes and node collections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>One node of a TreeList: stands for one row of the data source.</summary>
    public class TreeListNode
    {
        private readonly TreeList _tree;
        private readonly DataRow _row;
        private readonly TreeListNodes _nodes;
        private TreeListNode _parent;
        private object _tag;
        private bool _expanded = true;
        private int _stateImageIndex = -1;

        internal TreeListNode(TreeList tree, DataRow row, int id)
        {
            _tree = tree;
            _row = row;
            Id = id;
            _nodes = new TreeListNodes(tree, this);
        }

        /// <summary>Position of the node's row in the data view when the tree was built.</summary>
        public int Id { get; private set; }

        public TreeList TreeList { get { return _tree; } }

        /// <summary>Child nodes.</summary>
        public TreeListNodes Nodes { get { return _nodes; } }

        /// <summary>The collection this node is in (the parent's Nodes, or TreeList.Nodes).</summary>
        public TreeListNodes Owner { get { return _parent != null ? _parent.Nodes : _tree.Nodes; } }

        public TreeListNode ParentNode { get { return _parent; } }

        /// <summary>0 for a top-level node, 1 for its children, and so on.</summary>
        public int Level
        {
            get
            {
                int level = 0;
                for (TreeListNode p = _parent; p != null; p = p._parent) level++;
                return level;
            }
        }

        public bool HasChildren { get { return _nodes.Count > 0; } }

        /// <summary>The top-level node above this one (itself when top-level).</summary>
        public TreeListNode RootNode
        {
            get
            {
                TreeListNode n = this;
                while (n._parent != null) n = n._parent;
                return n;
            }
        }

        public TreeListNode PrevNode
        {
            get { int i = Owner.IndexOf(this); return i > 0 ? Owner[i - 1] : null; }
        }

        public TreeListNode NextNode
        {
            get { int i = Owner.IndexOf(this); return i >= 0 && i + 1 < Owner.Count ? Owner[i + 1] : null; }
        }

        public TreeListNode FirstNode { get { return _nodes.FirstNode; } }
        public TreeListNode LastNode { get { return _nodes.LastNode; } }

        /// <summary>Free slot for the caller. The form keeps the node's check state (a CheckState)
        /// here. Setting it raises NodeChanged and repaints.</summary>
        public object Tag
        {
            get { return _tag; }
            set
            {
                _tag = value;
                _tree.OnNodeChangedInternal(this, NodeChangeTypeEnum.Tag);
            }
        }

        /// <summary>Whether the children are shown. New nodes start expanded.</summary>
        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (_expanded == value) return;
                _expanded = value;
                _tree.OnNodeExpandedChanged(this);
            }
        }

        /// <summary>State image shown when no GetStateImage handler sets another (-1: none).</summary>
        public int StateImageIndex
        {
            get { return _stateImageIndex; }
            set { _stateImageIndex = value; _tree.OnNodeChangedInternal(this, NodeChangeTypeEnum.StateImageIndex); }
        }

        /// <summary>Whether the node is in TreeList.Selection. Setting it adds or removes it (and raises
        /// SelectionChanged).</summary>
        public bool Selected
        {
            get { return _tree.Selection.Contains(this); }
            set
            {
                if (value) _tree.Selection.Add(this);
                else _tree.Selection.Remove(this);
            }
        }

        /// <summary>Whether this is the TreeList's FocusedNode.</summary>
        public bool Focused
        {
            get { return _tree.FocusedNodeNoBuild == this; }
            set { if (value) _tree.FocusedNode = this; }
        }

        /// <summary>Whether every ancestor is expanded, so the node has a row on screen.</summary>
        public bool IsVisible
        {
            get
            {
                for (TreeListNode p = _parent; p != null; p = p._parent) if (!p._expanded) return false;
                return _tree.Nodes.Contains(RootNode);
            }
        }

        /// <summary>The data row behind the node (stand-in addition).</summary>
        public DataRow Row { get { return _row; } }

        /// <summary>Value of a column of the node's row. column: a field name (string), a
        /// TreeListColumn, or the index of a TreeList column. An unknown field gives null; a
        /// database null gives DBNull.Value. Setting writes into the row.</summary>
        public object this[object column]
        {
            get { return GetValue(column); }
            set { SetValue(column, value); }
        }

        public object GetValue(object column)
        {
            string field = FieldOf(column);
            if (_row == null || field == null) return null;
            DataTable t = _row.Table;
            if (t == null || !t.Columns.Contains(field)) return null;
            if (_row.RowState == DataRowState.Deleted) return _row[field, DataRowVersion.Original];
            if (_row.RowState == DataRowState.Detached && !_row.HasVersion(DataRowVersion.Default)) return null;
            return _row[field];
        }

        public void SetValue(object column, object value)
        {
            string field = FieldOf(column);
            if (_row == null || field == null) return;
            _row[field] = value ?? DBNull.Value;
        }

        /// <summary>The text the node shows in a column.</summary>
        public string GetDisplayText(object column)
        {
            TreeListColumn c = column as TreeListColumn;
            if (c == null)
            {
                string f = FieldOf(column);
                c = f == null ? null : _tree.Columns.ColumnByFieldName(f);
            }
            object v = GetValue(column);
            if (c != null && c.ColumnEdit != null) return c.ColumnEdit.GetDisplayText(v);
            if (v == null || v is DBNull) return "";
            IFormattable fm = v as IFormattable;
            return fm != null ? fm.ToString(null, CultureInfo.CurrentCulture) : v.ToString();
        }

        public void ExpandAll()
        {
            _tree.BeginUpdate();
            try
            {
                Expanded = true;
                foreach (TreeListNode n in _nodes) n.ExpandAll();
            }
            finally { _tree.EndUpdate(); }
        }

        public void CollapseAll()
        {
            _tree.BeginUpdate();
            try
            {
                foreach (TreeListNode n in _nodes) n.CollapseAll();
                Expanded = false;
            }
            finally { _tree.EndUpdate(); }
        }

        /// <summary>True when this node lies somewhere under ancestor.</summary>
        public bool HasAsParent(TreeListNode ancestor)
        {
            for (TreeListNode p = _parent; p != null; p = p._parent) if (p == ancestor) return true;
            return false;
        }

        internal void SetParent(TreeListNode parent) { _parent = parent; }
        internal void SetTagSilently(object tag) { _tag = tag; }
        internal void SetExpandedSilently(bool expanded) { _expanded = expanded; }
        internal void SetStateImageIndexSilently(int index) { _stateImageIndex = index; }

        private string FieldOf(object column)
        {
            if (column == null) return null;
            TreeListColumn c = column as TreeListColumn;
            if (c != null) return c.FieldName;
            if (column is int)
            {
                int i = (int)column;
                return i >= 0 && i < _tree.Columns.Count ? _tree.Columns[i].FieldName : null;
            }
            return column.ToString();
        }

        public override string ToString()
        {
            foreach (TreeListColumn c in _tree.GetVisibleColumns()) return GetDisplayText(c);
            return "TreeListNode " + Id;
        }
    }

    /// <summary>A list of sibling nodes: TreeList.Nodes (top level) or TreeListNode.Nodes.</summary>
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> _list = new List<TreeListNode>();
        private readonly TreeList _tree;
        private readonly TreeListNode _parent;

        internal TreeListNodes(TreeList tree, TreeListNode parent)
        {
            _tree = tree;
            _parent = parent;
        }

        public int Count
        {
            get { if (_parent == null) _tree.EnsureBuilt(); return _list.Count; }
        }

        public TreeListNode this[int index]
        {
            get { if (_parent == null) _tree.EnsureBuilt(); return _list[index]; }
        }

        /// <summary>The node that holds this list; null for TreeList.Nodes.</summary>
        public TreeListNode ParentNode { get { return _parent; } }

        public TreeList TreeList { get { return _tree; } }

        public TreeListNode FirstNode { get { return Count > 0 ? _list[0] : null; } }
        public TreeListNode LastNode { get { return Count > 0 ? _list[_list.Count - 1] : null; } }

        public int IndexOf(TreeListNode node) { if (_parent == null) _tree.EnsureBuilt(); return _list.IndexOf(node); }
        public bool Contains(TreeListNode node) { return IndexOf(node) >= 0; }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            if (_parent == null) _tree.EnsureBuilt();
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        internal void AddInternal(TreeListNode node) { _list.Add(node); }
        internal void ClearInternal() { _list.Clear(); }
        internal List<TreeListNode> RawList { get { return _list; } }
    }
}
