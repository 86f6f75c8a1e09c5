// Stand-in for DevExpress (DevExpress.XtraTreeList.Columns): the TreeList's columns, their options
// and the column collection.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>Per-column options. AllowSize lets the user drag the header edge; the others are
    /// kept for the designer (the stand-in has no in-place editor, column moving or customization
    /// form, so they change nothing).</summary>
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    /// <summary>One column: shows the FieldName value of each node's row.</summary>
    public class TreeListColumn
    {
        private string _caption = "";
        private string _fieldName = "";
        private int _width = 75;
        private int _minWidth = 20;
        private bool _visible;
        private int _visibleIndex = -1;
        private RepositoryItem _columnEdit;
        private readonly TreeListOptionsColumn _options = new TreeListOptionsColumn();

        internal TreeList Owner;

        public TreeListColumn() { }

        public string Name { get; set; } = "";
        public object Tag { get; set; }

        /// <summary>Header text; when empty the header shows FieldName.</summary>
        public string Caption
        {
            get { return _caption; }
            set { _caption = value ?? ""; Changed(); }
        }

        /// <summary>Column of the data source whose value the cells show.</summary>
        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value ?? ""; Changed(); }
        }

        public int Width
        {
            get { return _width; }
            set { _width = Math.Max(value, _minWidth); Changed(); }
        }

        public int MinWidth
        {
            get { return _minWidth; }
            set { _minWidth = Math.Max(0, value); if (_width < _minWidth) _width = _minWidth; Changed(); }
        }

        /// <summary>Whether the column is shown. Visible columns are ordered by VisibleIndex; a visible
        /// column without a VisibleIndex comes last.</summary>
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed(); }
        }

        /// <summary>Position among the visible columns; setting 0 or more also makes the column
        /// visible, setting -1 hides it. Reads -1 while hidden.</summary>
        public int VisibleIndex
        {
            get { return _visible ? _visibleIndex : -1; }
            set
            {
                _visibleIndex = value < 0 ? -1 : value;
                _visible = value >= 0;
                Changed();
            }
        }

        /// <summary>How the cells are drawn: a RepositoryItemCheckEdit draws a check box.</summary>
        public RepositoryItem ColumnEdit
        {
            get { return _columnEdit; }
            set { _columnEdit = value; Changed(); }
        }

        public TreeListOptionsColumn OptionsColumn { get { return _options; } }

        /// <summary>The TreeList that holds the column, or null.</summary>
        public TreeList TreeList { get { return Owner; } }

        /// <summary>Index in TreeList.Columns, or -1.</summary>
        public int AbsoluteIndex { get { return Owner == null ? -1 : Owner.Columns.IndexOf(this); } }

        internal int SortVisibleIndex { get { return _visibleIndex < 0 ? int.MaxValue : _visibleIndex; } }

        /// <summary>Text shown in the header.</summary>
        public string GetCaption() { return string.IsNullOrEmpty(_caption) ? _fieldName : _caption; }

        private void Changed() { if (Owner != null) Owner.OnColumnsChanged(); }

        public override string ToString() { return GetCaption(); }
    }

    /// <summary>TreeList.Columns.</summary>
    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        private readonly List<TreeListColumn> _columns = new List<TreeListColumn>();
        private readonly TreeList _owner;

        internal TreeListColumnCollection(TreeList owner) { _owner = owner; }

        public int Count { get { return _columns.Count; } }

        public TreeListColumn this[int index] { get { return _columns[index]; } }

        /// <summary>The column with this FieldName (or, failing that, this Name); null if none.</summary>
        public TreeListColumn this[string fieldName]
        {
            get { return ColumnByFieldName(fieldName) ?? ColumnByName(fieldName); }
        }

        public TreeListColumn ColumnByFieldName(string fieldName)
        {
            foreach (TreeListColumn c in _columns)
                if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }

        public TreeListColumn ColumnByName(string name)
        {
            foreach (TreeListColumn c in _columns)
                if (string.Equals(c.Name, name, StringComparison.Ordinal)) return c;
            return null;
        }

        /// <summary>Adds a new visible column and returns it.</summary>
        public TreeListColumn Add()
        {
            TreeListColumn c = new TreeListColumn();
            c.Visible = true;
            Add(c);
            return c;
        }

        public void Add(TreeListColumn column)
        {
            if (column == null) throw new ArgumentNullException("column");
            if (_columns.Contains(column)) return;
            if (column.Owner != null && column.Owner != _owner) column.Owner.Columns.Remove(column);
            column.Owner = _owner;
            _columns.Add(column);
            _owner.OnColumnsChanged();
        }

        public void AddRange(TreeListColumn[] columns)
        {
            if (columns == null) return;
            foreach (TreeListColumn c in columns) if (c != null) Add(c);
        }

        public void Remove(TreeListColumn column)
        {
            if (column != null && _columns.Remove(column))
            {
                column.Owner = null;
                _owner.OnColumnsChanged();
            }
        }

        public void Clear()
        {
            foreach (TreeListColumn c in _columns) c.Owner = null;
            _columns.Clear();
            _owner.OnColumnsChanged();
        }

        public int IndexOf(TreeListColumn column) { return _columns.IndexOf(column); }
        public bool Contains(TreeListColumn column) { return _columns.Contains(column); }

        public IEnumerator<TreeListColumn> GetEnumerator() { return _columns.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _columns.GetEnumerator(); }
    }
}
