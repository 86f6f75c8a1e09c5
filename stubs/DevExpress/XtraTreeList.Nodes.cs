// Stand-in for DevExpress (DevExpress.XtraTreeList.Nodes): the TreeList's nodes and node collections.
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>One node of a TreeList: stands for one row of the data source.</summary>
    public class TreeListNode
    {
        private readonly TreeList _tree;
        private readonly TreeListNodes _nodes;
        private TreeListNode _parent;
        private object _tag;

        internal TreeListNode(TreeList tree, DataRow row)
        {
            _tree = tree;
            Row = row;
            _nodes = new TreeListNodes(tree, this);
        }

        /// <summary>The data row behind the node.</summary>
        internal readonly DataRow Row;

        /// <summary>Child nodes.</summary>
        public TreeListNodes Nodes { get { return _nodes; } }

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

        /// <summary>Free slot for the caller. The form keeps the node's check state (a CheckState)
        /// here. Setting it repaints.</summary>
        public object Tag
        {
            get { return _tag; }
            set
            {
                _tag = value;
                _tree.Invalidate();
            }
        }

        /// <summary>Setting it true makes the node the selected one, false takes it out of
        /// TreeList.Selection (either raises SelectionChanged when the selection changes).</summary>
        public bool Selected
        {
            set
            {
                if (value) _tree.Selection.Set(this);
                else if (_tree.Selection.Node == this) _tree.Selection.Set(null);
            }
        }

        /// <summary>Value of a field of the node's row. An unknown field gives null; a database null
        /// gives DBNull.Value.</summary>
        public object this[object column]
        {
            get
            {
                string field = column.ToString();
                if (!Row.Table.Columns.Contains(field)) return null;
                if (Row.RowState == DataRowState.Deleted) return Row[field, DataRowVersion.Original];
                if (Row.RowState == DataRowState.Detached && !Row.HasVersion(DataRowVersion.Default)) return null;
                return Row[field];
            }
        }

        internal void SetParent(TreeListNode parent) { _parent = parent; }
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

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            if (_parent == null) _tree.EnsureBuilt();
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        internal List<TreeListNode> RawList { get { return _list; } }
    }
}
