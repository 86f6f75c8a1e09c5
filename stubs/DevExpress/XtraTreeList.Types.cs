// Stand-in for DevExpress (DevExpress.XtraTreeList): the TreeList's enums, event arguments and
// delegates, hit information, option objects and the selection.
using System;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>Where cell editor buttons show. The stand-in has no in-place editors, so this is kept
    /// for the designer only.</summary>
    public enum ShowButtonModeEnum
    {
        ShowForFocusedRow = 2
    }

    /// <summary>What part of the TreeList a point is on (TreeList.CalcHitInfo).</summary>
    public enum HitInfoType
    {
        /// <summary>Anywhere but a state image (HitInfo.Node still names the row's node, if any).</summary>
        None = 0,
        /// <summary>The node's state image (the check box the form draws from Tag).</summary>
        StateImage
    }

    /// <summary>Answer of TreeList.CalcHitInfo.</summary>
    public class TreeListHitInfo
    {
        public TreeListHitInfo(HitInfoType hitInfoType, TreeListNode node)
        {
            HitInfoType = hitInfoType;
            Node = node;
        }

        public HitInfoType HitInfoType { get; private set; }
        /// <summary>The node whose row the point is on, else null.</summary>
        public TreeListNode Node { get; private set; }
    }

    /// <summary>Asks for the state image of Node: set NodeImageIndex (an index into StateImageList;
    /// -1 draws none). It starts as -1.</summary>
    public class GetStateImageEventArgs : EventArgs
    {
        public GetStateImageEventArgs(TreeListNode node, int nodeImageIndex)
        {
            Node = node;
            NodeImageIndex = nodeImageIndex;
        }

        public TreeListNode Node { get; private set; }
        public int NodeImageIndex { get; set; }
    }

    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);

    /// <summary>Arguments of NodeChanged (raised when the tree's nodes were built again).</summary>
    public class NodeChangedEventArgs : EventArgs
    {
    }

    public delegate void NodeChangedEventHandler(object sender, NodeChangedEventArgs e);

    /// <summary>TreeList.OptionsView.</summary>
    public class TreeListOptionsView
    {
        /// <summary>Kept for the designer (false): columns keep their Width and a horizontal scroll bar
        /// appears when they do not fit.</summary>
        public bool AutoWidth { get; set; }
    }

    /// <summary>TreeList.OptionsMenu. The stand-in has no header menu, so this only keeps the
    /// designer's value.</summary>
    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
    }

    /// <summary>TreeList.Selection: the selected node (at most one). Reading an index past the end
    /// gives null (Selection[0] is null when nothing is selected).</summary>
    public class TreeListMultiSelection
    {
        private readonly TreeList _tree;

        internal TreeListMultiSelection(TreeList tree) { _tree = tree; }

        /// <summary>The selected node, set without raising SelectionChanged.</summary>
        internal TreeListNode Node;

        public TreeListNode this[int index]
        {
            get
            {
                _tree.EnsureBuilt();
                return index == 0 ? Node : null;
            }
        }

        /// <summary>Makes node the selected node (null: none); raises SelectionChanged when that changes.</summary>
        internal void Set(TreeListNode node)
        {
            if (Node == node) return;
            Node = node;
            _tree.OnSelectionChangedInternal();
        }
    }
}
