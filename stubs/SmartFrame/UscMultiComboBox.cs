// Stand-in for SmartFrame.UI.WinControls.UscMultiComboBox: a multi-choice combo. It offers the rows of its
// DataSource in a drop-down check list; the ticked items are written, joined by ",", into txtText.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SmartFrame.UI.WinControls
{
    public class UscMultiComboBox : UserControl
    {
        /// <summary>Separator between the ticked items in txtText.</summary>
        private const string Separator = ",";

        /// <summary>The text box that shows (and is bound to) the ticked items.</summary>
        public TextBox txtText;
        private CheckedListBox _list;
        private Control _listHost;
        private object _dataSource;
        private bool _filling;

        public UscMultiComboBox()
        {
            txtText = new TextBox();
            txtText.Name = "txtText";
            txtText.BorderStyle = BorderStyle.FixedSingle;
            txtText.Dock = DockStyle.Fill;
            var btnDrop = new System.Windows.Forms.Button();
            btnDrop.Text = "▼";
            btnDrop.Dock = DockStyle.Right;
            btnDrop.Width = 20;
            btnDrop.FlatStyle = FlatStyle.Flat;
            btnDrop.TabStop = false;
            btnDrop.Click += (s, e) => { if (DroppedDown) HideDropDown(); else ShowDropDown(); };
            Controls.Add(txtText);
            Controls.Add(btnDrop);
        }

        /// <summary>Column whose text an item shows (else the dictionary's DictName, else the first column).</summary>
        public string DisplayMember { get; set; } = "";
        /// <summary>Kept for the designer: items show DisplayMember.</summary>
        public string ValueMember { get; set; } = "";

        /// <summary>The rows to offer: a DataTable or a DataView.</summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                if (DroppedDown) FillList();
            }
        }

        /// <summary>True while the check list is shown.</summary>
        private bool DroppedDown { get { return _list != null && _list.Visible; } }

        /// <summary>The texts of the items the DataSource offers.</summary>
        private string[] ItemTexts
        {
            get
            {
                DataView view = _dataSource as DataView ?? (_dataSource is DataTable ? ((DataTable)_dataSource).DefaultView : null);
                return view == null ? new string[0] : view.Cast<DataRowView>().Select(ItemText).ToArray();
            }
        }

        /// <summary>The ticked items, read from txtText.</summary>
        private string[] CheckedTexts
        {
            get
            {
                return (txtText.Text ?? "").Split(new[] { Separator, "，" }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(x => x.Trim()).Where(x => x.Length > 0).ToArray();
            }
        }

        private void ShowDropDown()
        {
            if (_list == null)
            {
                _list = new CheckedListBox();
                _list.CheckOnClick = true;
                _list.IntegralHeight = false;
                _list.BorderStyle = BorderStyle.FixedSingle;
                _list.ItemCheck += List_ItemCheck;
                _list.Leave += (s, e) => HideDropDown();
                _list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Enter) { HideDropDown(); e.Handled = true; } };
            }
            FillList();
            Control host = FindForm() ?? Parent;
            if (host == null) return;
            if (_listHost != host)
            {
                if (_listHost != null) _listHost.Controls.Remove(_list);
                host.Controls.Add(_list);
                _listHost = host;
            }
            Point p;
            try { p = host.PointToClient(PointToScreen(Point.Empty)); }
            catch (Exception) { p = Location; }
            int rows = Math.Max(1, Math.Min(10, _list.Items.Count));
            _list.Bounds = new Rectangle(p.X, p.Y + Height, Width, rows * (_list.ItemHeight + 2) + 6);
            _list.Visible = true;
            _list.BringToFront();
            _list.Focus();
        }

        private void HideDropDown()
        {
            if (_list != null) _list.Visible = false;
        }

        private void FillList()
        {
            if (_list == null) return;
            _filling = true;
            try
            {
                var chosen = new HashSet<string>(CheckedTexts);
                _list.BeginUpdate();
                _list.Items.Clear();
                foreach (string t in ItemTexts) _list.Items.Add(t, chosen.Contains(t));
                _list.EndUpdate();
            }
            finally { _filling = false; }
        }

        private void List_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_filling) return;
            var items = new List<string>();
            for (int i = 0; i < _list.Items.Count; i++)
            {
                bool on = i == e.Index ? e.NewValue == CheckState.Checked : _list.GetItemChecked(i);
                if (on) items.Add(Convert.ToString(_list.Items[i]));
            }
            // text typed by hand that is not an item of the list stays
            var listed = new HashSet<string>(_list.Items.Cast<object>().Select(Convert.ToString));
            items.AddRange(CheckedTexts.Where(c => !listed.Contains(c) && !items.Contains(c)));
            txtText.Text = string.Join(Separator, items);
        }

        /// <summary>Text of an item: DisplayMember, else a dictionary row's DictName, else its first column.</summary>
        private string ItemText(DataRowView r)
        {
            DataColumnCollection cols = r.DataView.Table.Columns;
            foreach (string c in new[] { DisplayMember, "DictName" })
                if (!string.IsNullOrEmpty(c) && cols.Contains(c))
                    return Convert.ToString(r[c]);
            return cols.Count > 0 ? Convert.ToString(r[0]) : "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _list != null)
            {
                if (_listHost != null) _listHost.Controls.Remove(_list);
                _list.Dispose();
                _list = null;
            }
            base.Dispose(disposing);
        }
    }
}
