// Stand-in for DevExpress (DevExpress.XtraEditors.Controls and .Repository): border styles and the
// check-box repository item that the TreeList uses to draw its IsCANL / IsCMA columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Border of an editor or of the TreeList. NoBorder draws none, Style3D a sunken 3D
    /// border, every other value a single line.</summary>
    public enum BorderStyles
    {
        NoBorder = 0,
        Simple = 1,
        Flat = 2,
        HotFlat = 3,
        UltraFlat = 4,
        Style3D = 5,
        Office2003 = 6,
        Default = 7
    }

    /// <summary>How a check box shows a null (DBNull) value.</summary>
    public enum StyleIndeterminate
    {
        /// <summary>Grayed (indeterminate) box.</summary>
        Gray = 0,
        /// <summary>Disabled-looking, unchecked box.</summary>
        Inactive = 1,
        /// <summary>Plain unchecked box.</summary>
        Unchecked = 2
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraEditors.Controls;

    /// <summary>Base of the in-place editors a TreeList column can name in ColumnEdit. The stand-in
    /// has no in-place editing: an item only decides how a cell value is shown.</summary>
    [ToolboxItem(false)]
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool _initializing;

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get; set; }
        public object Tag { get; set; }

        /// <summary>True between BeginInit and EndInit.</summary>
        public bool IsLoading { get { return _initializing; } }

        public virtual void BeginInit() { _initializing = true; }
        public virtual void EndInit() { _initializing = false; }

        /// <summary>Text shown for a value: empty for null/DBNull, else the value's text.</summary>
        public virtual string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            IFormattable f = value as IFormattable;
            return f != null ? f.ToString(null, CultureInfo.CurrentCulture) : value.ToString();
        }

        public override string ToString() { return Name ?? GetType().Name; }
    }

    /// <summary>Check-box item: a cell value equal to ValueChecked shows a ticked box, ValueUnchecked an
    /// empty box, null per NullStyle. Values are compared loosely, so for the default true/false also
    /// 1/0, "1"/"0", "true"/"false" and "是"/"否" count.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public StyleIndeterminate NullStyle { get; set; } = StyleIndeterminate.Gray;
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }
        public string Caption { get; set; } = "";

        /// <summary>The check state a value shows as.</summary>
        public CheckState GetCheckState(object value)
        {
            if (value == null || value is DBNull)
                return NullStyle == StyleIndeterminate.Gray ? CheckState.Indeterminate : CheckState.Unchecked;
            if (ValueGrayed != null && SameValue(value, ValueGrayed)) return CheckState.Indeterminate;
            if (SameValue(value, ValueChecked)) return CheckState.Checked;
            return CheckState.Unchecked;
        }

        /// <summary>Text for a value, used when the value is asked for as text: "√" when checked.</summary>
        public override string GetDisplayText(object value)
        {
            CheckState s = GetCheckState(value);
            return s == CheckState.Checked ? "√" : "";
        }

        private static bool SameValue(object value, object wanted)
        {
            if (wanted == null) return false;
            if (value.Equals(wanted)) return true;
            string v = Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
            string w = Convert.ToString(wanted, CultureInfo.InvariantCulture).Trim();
            if (string.Equals(v, w, StringComparison.OrdinalIgnoreCase)) return true;
            bool? bv = AsBool(value, v);
            bool? bw = AsBool(wanted, w);
            return bv.HasValue && bw.HasValue && bv.Value == bw.Value;
        }

        private static bool? AsBool(object o, string text)
        {
            if (o is bool) return (bool)o;
            if (o is byte || o is sbyte || o is short || o is ushort || o is int || o is uint || o is long || o is ulong || o is decimal || o is double || o is float)
                return Convert.ToDecimal(o, CultureInfo.InvariantCulture) != 0m;
            switch (text.ToLowerInvariant())
            {
                case "1": case "true": case "是": case "y": case "yes": case "√": return true;
                case "0": case "false": case "否": case "n": case "no": case "": return false;
            }
            return null;
        }
    }

    /// <summary>The repository items a TreeList holds (TreeList.RepositoryItems).</summary>
    public class RepositoryItemCollection : IEnumerable<RepositoryItem>
    {
        private readonly List<RepositoryItem> _items = new List<RepositoryItem>();

        public int Count { get { return _items.Count; } }
        public RepositoryItem this[int index] { get { return _items[index]; } }

        public int Add(RepositoryItem item)
        {
            if (item == null) throw new ArgumentNullException("item");
            if (!_items.Contains(item)) _items.Add(item);
            return _items.IndexOf(item);
        }

        public void AddRange(RepositoryItem[] items)
        {
            if (items == null) return;
            foreach (RepositoryItem i in items) if (i != null) Add(i);
        }

        public void Remove(RepositoryItem item) { _items.Remove(item); }
        public bool Contains(RepositoryItem item) { return _items.Contains(item); }
        public void Clear() { _items.Clear(); }

        public IEnumerator<RepositoryItem> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }
}
