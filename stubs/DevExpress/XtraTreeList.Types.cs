// Stand-in for DevExpress (DevExpress.XtraTreeList): the TreeList's enums, event arguments and
// delegates, hit information, option objects and the selection collection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>Where cell editor buttons show. The stand-in has no in-place editors, so this is kept
    /// for the designer only.</summary>
    public enum ShowButtonModeEnum
    {
        Default = 0,
        ShowAlways = 1,
        ShowForFocusedRow = 2,
        ShowForFocusedCell = 3,
        ShowOnlyInEditor = 4
    }

    /// <summary>What part of the TreeList a point is on (TreeList.CalcHitInfo).</summary>
    public enum HitInfoType
    {
        /// <summary>Outside the control's content (on the border or outside).</summary>
        None = 0,
        /// <summary>Blank area below the last row or right of the last column.</summary>
        Empty,
        /// <summary>A cell of a node (HitInfo.Column says which).</summary>
        Cell,
        /// <summary>The expand/collapse button of a node that has children.</summary>
        Button,
        /// <summary>The node's state image (the check box the form draws from Tag).</summary>
        StateImage,
        /// <summary>The node's select image (not drawn by the stand-in; kept for callers).</summary>
        SelectImage,
        /// <summary>The indent left of a node's button.</summary>
        RowIndent,
        /// <summary>A node's row, outside any column.</summary>
        Row,
        /// <summary>A column header.</summary>
        Column,
        /// <summary>The right edge of a column header (drag to resize).</summary>
        ColumnEdge,
        /// <summary>The header panel right of the last column.</summary>
        ColumnPanel,
        VScrollBar,
        HScrollBar
    }

    /// <summary>Why NodeChanged was raised.</summary>
    public enum NodeChangeTypeEnum
    {
        /// <summary>The node was created from a data row (on every build of the tree).</summary>
        Add = 0,
        /// <summary>The node was taken out (the tree was cleared or rebuilt).</summary>
        Remove,
        Expanded,
        Collapsed,
        Tag,
        StateImageIndex
    }

    /// <summary>Answer of TreeList.CalcHitInfo.</summary>
    public class TreeListHitInfo
    {
        public TreeListHitInfo(HitInfoType hitInfoType, TreeListNode node, TreeListColumn column, Point mousePoint)
        {
            HitInfoType = hitInfoType;
            Node = node;
            Column = column;
            MousePoint = mousePoint;
        }

        public HitInfoType HitInfoType { get; private set; }
        /// <summary>The node whose row the point is on, else null.</summary>
        public TreeListNode Node { get; private set; }
        /// <summary>The column of a Cell, Column or ColumnEdge hit, else null.</summary>
        public TreeListColumn Column { get; private set; }
        public Point MousePoint { get; private set; }

        public bool InRow { get { return Node != null; } }
        public bool InRowCell { get { return HitInfoType == HitInfoType.Cell; } }
        public bool InColumn { get { return HitInfoType == HitInfoType.Column || HitInfoType == HitInfoType.ColumnEdge; } }
        public bool InStateImage { get { return HitInfoType == HitInfoType.StateImage; } }

        public override string ToString()
        {
            return HitInfoType + (Node != null ? " node " + Node.Id : "") + (Column != null ? " column " + Column.FieldName : "");
        }
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; private set; }
    }

    /// <summary>Asks for the state image of Node: set NodeImageIndex (an index into StateImageList;
    /// -1 draws none). It starts as the node's StateImageIndex.</summary>
    public class GetStateImageEventArgs : NodeEventArgs
    {
        public GetStateImageEventArgs(TreeListNode node, int nodeImageIndex) : base(node)
        {
            NodeImageIndex = nodeImageIndex;
        }

        public int NodeImageIndex { get; set; }
    }

    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);

    public class NodeChangedEventArgs : NodeEventArgs
    {
        public NodeChangedEventArgs(TreeListNode node, NodeChangeTypeEnum changeType) : base(node)
        {
            ChangeType = changeType;
        }

        public NodeChangeTypeEnum ChangeType { get; private set; }
    }

    public delegate void NodeChangedEventHandler(object sender, NodeChangedEventArgs e);

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node)
        {
            OldNode = oldNode;
        }

        public TreeListNode OldNode { get; private set; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    /// <summary>TreeList.OptionsView.</summary>
    public class TreeListOptionsView
    {
        private readonly TreeList _owner;
        private bool _autoWidth = true, _showColumns = true, _showHorzLines = true, _showVertLines = true, _showButtons = true;

        internal TreeListOptionsView(TreeList owner) { _owner = owner; }

        /// <summary>True: the columns are stretched or shrunk to fill the width (no horizontal
        /// scroll bar). False: columns keep their Width and a horizontal scroll bar appears.</summary>
        public bool AutoWidth { get { return _autoWidth; } set { _autoWidth = value; _owner.OnColumnsChanged(); } }
        /// <summary>Show the column header panel.</summary>
        public bool ShowColumns { get { return _showColumns; } set { _showColumns = value; _owner.OnColumnsChanged(); } }
        public bool ShowHorzLines { get { return _showHorzLines; } set { _showHorzLines = value; _owner.Invalidate(); } }
        public bool ShowVertLines { get { return _showVertLines; } set { _showVertLines = value; _owner.Invalidate(); } }
        /// <summary>Show expand/collapse buttons for nodes with children.</summary>
        public bool ShowButtons { get { return _showButtons; } set { _showButtons = value; _owner.Invalidate(); } }
    }

    /// <summary>TreeList.OptionsMenu. The stand-in has no header or footer menus, so these only keep
    /// the designer's values.</summary>
    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }

    /// <summary>TreeList.OptionsSelection.</summary>
    public class TreeListOptionsSelection
    {
        /// <summary>False (default): the focused node is the one selected node. True: Ctrl+click
        /// adds or removes nodes.</summary>
        public bool MultiSelect { get; set; }
    }

    /// <summary>TreeList.Selection: the selected nodes. Reading an index past the end gives null
    /// (Selection[0] is null when nothing is selected).</summary>
    public class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> _nodes = new List<TreeListNode>();
        private readonly TreeList _tree;

        internal TreeListMultiSelection(TreeList tree) { _tree = tree; }

        public int Count { get { _tree.EnsureBuilt(); return _nodes.Count; } }

        public TreeListNode this[int index]
        {
            get
            {
                _tree.EnsureBuilt();
                return index >= 0 && index < _nodes.Count ? _nodes[index] : null;
            }
        }

        public bool Contains(TreeListNode node) { return node != null && _nodes.Contains(node); }

        /// <summary>Selects node; without MultiSelect it replaces the selection.</summary>
        public void Add(TreeListNode node)
        {
            if (node == null || node.TreeList != _tree) return;
            if (!_tree.OptionsSelection.MultiSelect)
            {
                if (_nodes.Count == 1 && _nodes[0] == node) return;
                _nodes.Clear();
                _nodes.Add(node);
            }
            else
            {
                if (_nodes.Contains(node)) return;
                _nodes.Add(node);
            }
            _tree.OnSelectionChangedInternal();
        }

        public void Remove(TreeListNode node)
        {
            if (_nodes.Remove(node)) _tree.OnSelectionChangedInternal();
        }

        /// <summary>Makes node the only selected node.</summary>
        public void Set(TreeListNode node)
        {
            if (node == null) { Clear(); return; }
            if (_nodes.Count == 1 && _nodes[0] == node) return;
            _nodes.Clear();
            _nodes.Add(node);
            _tree.OnSelectionChangedInternal();
        }

        public void Clear()
        {
            if (_nodes.Count == 0) return;
            _nodes.Clear();
            _tree.OnSelectionChangedInternal();
        }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            _tree.EnsureBuilt();
            return new List<TreeListNode>(_nodes).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        internal List<TreeListNode> RawList { get { return _nodes; } }
    }
}
