// Stand-in for DevExpress (DevExpress.XtraTreeList.Columns): the TreeList's columns and their options.
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>Per-column options, kept for the designer (the stand-in has no in-place editor, column
    /// moving or customization form, so they change nothing).</summary>
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowMoveToCustomizationForm { get; set; }
        public bool ReadOnly { get; set; }
    }

    /// <summary>One column: shows the FieldName value of each node's row, Width pixels wide. Visible
    /// columns are ordered by VisibleIndex.</summary>
    public class TreeListColumn
    {
        private readonly TreeListOptionsColumn _options = new TreeListOptionsColumn();

        public string Name { get; set; }

        /// <summary>Header text.</summary>
        public string Caption { get; set; }

        /// <summary>Column of the data source whose value the cells show.</summary>
        public string FieldName { get; set; }

        public int Width { get; set; }

        /// <summary>Kept for the designer: the stand-in keeps every column at its Width.</summary>
        public int MinWidth { get; set; }

        public bool Visible { get; set; }

        /// <summary>Position among the visible columns.</summary>
        public int VisibleIndex { get; set; }

        /// <summary>How the cells are drawn: a RepositoryItemCheckEdit draws a check box.</summary>
        public RepositoryItem ColumnEdit { get; set; }

        public TreeListOptionsColumn OptionsColumn { get { return _options; } }
    }
}
