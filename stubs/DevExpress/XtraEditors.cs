// Stand-in for DevExpress (DevExpress.XtraEditors.Controls and .Repository): the border style and the
// check-box repository item that the TreeList uses to draw its IsCANL / IsCMA columns.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Border of the TreeList: a single line.</summary>
    public enum BorderStyles
    {
        Simple = 1
    }

    /// <summary>How a check box shows a null (DBNull) value.</summary>
    public enum StyleIndeterminate
    {
        /// <summary>Disabled-looking, unchecked box.</summary>
        Inactive = 1
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraEditors.Controls;

    /// <summary>Base of the in-place editors a TreeList column can name in ColumnEdit. The stand-in
    /// has no in-place editing: an item only decides how a cell value is shown.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>Check-box item: a cell value true shows a ticked box, anything else an empty box; a null
    /// value with NullStyle Inactive a disabled-looking one.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public StyleIndeterminate NullStyle { get; set; }

        /// <summary>The check state a value shows as.</summary>
        public CheckState GetCheckState(object value)
        {
            return value is bool && (bool)value ? CheckState.Checked : CheckState.Unchecked;
        }
    }
}
