// Stand-in for SmartFrame.UI.WinControls.SimpInput: a lookup text box. When the user types it asks its
// OnGetDataSource handler for a page of rows and offers them in a drop-down list; choosing a row sets
// SelectedValue (ValueMember) and Text (DisplayMember) and raises SelectedValueChange.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SmartFrame.UI.WinControls
{
    public class SimpInput : TextBox
    {
        public delegate DataView GetDataSourceHandle(SimpInput sender, string inputText, int pageIndex);
        public delegate void TextChangeHandler(object sender, EventArgs e);

        /// <summary>Where the data comes from. The stand-in always asks OnGetDataSource.</summary>
        public enum emDataProvider { DB, BizLogic, Datasource }
        /// <summary>ByNode: choosing a row is the same as Normal in the stand-in (the whole row is returned).</summary>
        public enum emFollowMode { Normal, ByNode }
        /// <summary>Down / BelowTextBox: the list opens under the box; Bottom: the same, but it opens above when there is no room below.</summary>
        public enum emListShowPosition { Down, Bottom, BelowTextBox }
        /// <summary>How tall the list is: Height / List: as many rows as the page has (at most PageLength); Page: always a full page.</summary>
        public enum emPopupOption { Height, List, Page }
        /// <summary>
        /// What typing without choosing a row means when the box is left: ByText: the text becomes the
        /// SelectedValue; ReturnID / SearchOrAddNew: there is no chosen row, SelectedValue becomes "".
        /// </summary>
        public enum emWritMode { ByText, ReturnID, SearchOrAddNew }

        /// <summary>Asked for rows when the user types (at least PrefixLength characters) or pages.</summary>
        public event GetDataSourceHandle OnGetDataSource;
        /// <summary>Raised when a row is chosen or SelectedValue is set to a new value.</summary>
        public event TextChangeHandler SelectedValueChange;
        /// <summary>Property-change event of SelectedValue, so data binding "SelectedValue" follows it.</summary>
        public event EventHandler SelectedValueChanged;

        private string _selectedValue = "";
        private int _codeSetText;          // >0 while Text is being set from code (or a binding)
        private bool _queriedThisChange;   // SimpInputTextChanged already ran for the current TextChanged
        private bool _choosing;            // a row is being chosen: ignore SelectedValue pushed meanwhile
        private bool _userEdited;          // the user typed since the last choice
        private string _queryText = "";
        private int _pageIndex;
        private readonly List<DataRowView> _shown = new List<DataRowView>(); // rows in display order
        private PopupList _list;
        private Control _listHost;
        private bool _open;                                 // the list is open (shown when its host is)

        public SimpInput()
        {
            PageLength = 9;
        }

        #region designer properties
        public string TableName { get; set; } = "";
        public string Condition { get; set; } = "";
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
        /// <summary>Pinyin-initials column; the data handler searches it too.</summary>
        public string PyField { get; set; } = "";
        public string NodeFieldName { get; set; } = "";
        public string ParentNodeFieldName { get; set; } = "";
        public string GradeFieldName { get; set; } = "";
        /// <summary>Rows per page (the handler pages by it; 0 or less: all rows).</summary>
        public int PageLength { get; set; }
        /// <summary>Characters the user must type before the list is asked for.</summary>
        public int PrefixLength { get; set; }
        /// <summary>The control the list is shown in (null: the form).</summary>
        public Control MemoContainer { get; set; }
        /// <summary>
        /// Kept as the designer gives them: SearchByFieldName "", ListCount 0 (the list is as tall as a page),
        /// ListWidth 0 (as wide as the box), KeyPressChar '\0' (none), InputTextValidate and SelNewAddText false.
        /// </summary>
        public string SearchByFieldName { get; set; }
        public int ListCount { get; set; }
        public int ListWidth { get; set; }
        public char KeyPressChar { get; set; }
        public bool InputTextValidate { get; set; }
        public bool SelNewAddText { get; set; }
        public emDataProvider DataProvider { get; set; }
        public emFollowMode FollowMode { get; set; }
        public emListShowPosition ListShowPosition { get; set; }
        public emPopupOption PopupOption { get; set; }
        public emWritMode WriteMode { get; set; }
        /// <summary>Names of an external provider (assembly, class, method). Kept as given; the stand-in asks OnGetDataSource.</summary>
        public string DLLPath { get; set; }
        public string TargetClass { get; set; }
        public string FunctionName { get; set; }
        #endregion

        /// <summary>Value of ValueMember of the chosen row ("" when none).</summary>
        public string SelectedValue
        {
            get { return _selectedValue; }
            set
            {
                if (_choosing) return;
                string v = value ?? "";
                if (v == _selectedValue) return;
                _selectedValue = v;
                RaiseSelectedValue();
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                _codeSetText++;
                try
                {
                    base.Text = value;
                    _userEdited = false;
                }
                finally { _codeSetText--; }
            }
        }

        #region what the user does
        /// <summary>Chooses row <paramref name="index"/> of the list, as a click or Enter on it does.</summary>
        private void ChooseRow(int index)
        {
            DataRowView row = _shown[index];
            string value = ColumnText(row, string.IsNullOrEmpty(ValueMember) ? DisplayMember : ValueMember);
            string display = ColumnText(row, string.IsNullOrEmpty(DisplayMember) ? ValueMember : DisplayMember);
            HideList();
            _choosing = true;
            try
            {
                _selectedValue = value;
                Text = display;
                SelectionStart = TextLength;
                _userEdited = false;
            }
            finally { _choosing = false; }
            RaiseSelectedValue();
        }

        /// <summary>Handles a navigation key as the box does when it has the focus. Returns true when used.</summary>
        private bool PressKey(Keys key)
        {
            if (!_open)
            {
                if (key == Keys.Down)
                {
                    Query(true);
                    return _open;
                }
                return false;
            }
            switch (key)
            {
                case Keys.Down:
                    if (_list.SelectedIndex < _list.Items.Count - 1) _list.SelectedIndex++;
                    return true;
                case Keys.Up:
                    if (_list.SelectedIndex > 0) _list.SelectedIndex--;
                    return true;
                case Keys.PageDown:
                    NextPage();
                    return true;
                case Keys.PageUp:
                    PreviousPage();
                    return true;
                case Keys.Enter:
                    if (_list.SelectedIndex >= 0) ChooseRow(_list.SelectedIndex);
                    else HideList();
                    return true;
                case Keys.Escape:
                    HideList();
                    return true;
            }
            return false;
        }

        /// <summary>Asks the handler for the next page; stays on this page when that one is empty.</summary>
        private bool NextPage()
        {
            return LoadPage(_pageIndex + 1, false);
        }

        /// <summary>Asks the handler for the previous page.</summary>
        private bool PreviousPage()
        {
            return _pageIndex > 0 && LoadPage(_pageIndex - 1, false);
        }

        /// <summary>Closes the list without choosing.</summary>
        private void HideList()
        {
            _open = false;
            if (_list != null) _list.Visible = false;
        }
        #endregion

        /// <summary>The form attaches this to TextChanged: the user's text asks the handler for rows.</summary>
        public void SimpInputTextChanged(object sender, EventArgs e)
        {
            if (_codeSetText > 0 || _choosing) return;
            _queriedThisChange = true;
            Query(false);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            _queriedThisChange = false;
            bool fromUser = _codeSetText == 0 && !_choosing;
            if (fromUser) _userEdited = true;
            base.OnTextChanged(e);   // raises TextChanged: the form's SimpInputTextChanged runs here
            // A form that does not attach SimpInputTextChanged still gets the lookup on user input.
            if (fromUser && !_queriedThisChange) Query(false);
            _queriedThisChange = false;
        }

        private void Query(bool evenIfShort)
        {
            string t = (Text ?? "").Trim();
            if (t.Length == 0 && !evenIfShort)
            {
                HideList();
                ClearRows();
                return;
            }
            if (t.Length < PrefixLength && !evenIfShort)
            {
                HideList();
                return;
            }
            _queryText = t;
            LoadPage(0, true);
        }

        private bool LoadPage(int page, bool first)
        {
            var handler = OnGetDataSource;
            if (handler == null) return false;
            DataView dv = handler(this, _queryText, page);
            if (dv == null || dv.Count == 0)
            {
                if (first)
                {
                    _pageIndex = 0;
                    ClearRows();
                    HideList();
                }
                return false;
            }
            _pageIndex = page;
            BuildRows(dv);
            ShowList();
            return true;
        }

        private void ClearRows()
        {
            _shown.Clear();
            if (_list != null) _list.Items.Clear();
        }

        private bool IsTree(DataView dv)
        {
            return !string.IsNullOrEmpty(NodeFieldName) && !string.IsNullOrEmpty(ParentNodeFieldName)
                && dv.Table.Columns.Contains(NodeFieldName) && dv.Table.Columns.Contains(ParentNodeFieldName);
        }

        private readonly List<int> _levels = new List<int>();

        /// <summary>Puts the rows in display order; a tree lists each parent before its children.</summary>
        private void BuildRows(DataView dv)
        {
            _shown.Clear();
            _levels.Clear();
            if (!IsTree(dv))
            {
                foreach (DataRowView r in dv) { _shown.Add(r); _levels.Add(0); }
                return;
            }
            var byNode = new Dictionary<string, DataRowView>();
            var children = new Dictionary<string, List<DataRowView>>();
            var all = new List<DataRowView>();
            foreach (DataRowView r in dv)
            {
                all.Add(r);
                string id = ColumnText(r, NodeFieldName);
                if (!byNode.ContainsKey(id)) byNode[id] = r;
            }
            var roots = new List<DataRowView>();
            foreach (var r in all)
            {
                string parent = ColumnText(r, ParentNodeFieldName);
                string id = ColumnText(r, NodeFieldName);
                if (parent != id && byNode.ContainsKey(parent))
                {
                    List<DataRowView> l;
                    if (!children.TryGetValue(parent, out l)) children[parent] = l = new List<DataRowView>();
                    l.Add(r);
                }
                else roots.Add(r);
            }
            bool hasGrade = !string.IsNullOrEmpty(GradeFieldName) && dv.Table.Columns.Contains(GradeFieldName);
            int minGrade = int.MaxValue;
            if (hasGrade)
                foreach (var r in all) minGrade = Math.Min(minGrade, Grade(r));
            var seen = new HashSet<DataRowView>();
            Action<DataRowView, int> walk = null;
            walk = (r, depth) =>
            {
                if (!seen.Add(r)) return;
                _shown.Add(r);
                _levels.Add(hasGrade ? Math.Max(0, Grade(r) - minGrade) : depth);
                List<DataRowView> l;
                if (children.TryGetValue(ColumnText(r, NodeFieldName), out l))
                    foreach (var c in l) walk(c, depth + 1);
            };
            foreach (var r in roots) walk(r, 0);
            foreach (var r in all) walk(r, 0);   // rows caught in a parent cycle
        }

        private int Grade(DataRowView r)
        {
            int g;
            return int.TryParse(ColumnText(r, GradeFieldName), out g) ? g : 0;
        }

        private string ItemText(int i)
        {
            string text = ColumnText(_shown[i], string.IsNullOrEmpty(DisplayMember) ? ValueMember : DisplayMember);
            int level = i < _levels.Count ? _levels[i] : 0;
            return level > 0 ? new string(' ', level * 3) + "└ " + text : text;
        }

        private static string ColumnText(DataRowView r, string column)
        {
            if (string.IsNullOrEmpty(column) || !r.DataView.Table.Columns.Contains(column))
                return r.Row.ItemArray.Length > 0 ? Convert.ToString(r.Row[0]) : "";
            object o = r[column];
            return o == null || o == DBNull.Value ? "" : Convert.ToString(o);
        }

        private void RaiseSelectedValue()
        {
            // SelectedValueChange first: its handlers still see the bound column's old value.
            var h = SelectedValueChange;
            if (h != null) h(this, EventArgs.Empty);
            var c = SelectedValueChanged;
            if (c != null) c(this, EventArgs.Empty);
        }

        #region the drop-down list
        private sealed class PopupList : ListBox
        {
            public PopupList()
            {
                SetStyle(ControlStyles.Selectable, false);
                IntegralHeight = false;
                TabStop = false;
                BorderStyle = BorderStyle.FixedSingle;
            }
        }

        private Control ListHost()
        {
            return MemoContainer ?? FindForm() ?? Parent;
        }

        private void ShowList()
        {
            Control host = ListHost();
            if (_list == null)
            {
                _list = new PopupList();
                _list.Font = Font;
                _list.Click += (s, e) => { if (_list.SelectedIndex >= 0) { ChooseRow(_list.SelectedIndex); Focus(); } };
                _list.KeyDown += (s, e) => { if (PressKey(e.KeyCode)) e.Handled = true; };
            }
            _list.BeginUpdate();
            _list.Items.Clear();
            for (int i = 0; i < _shown.Count; i++) _list.Items.Add(ItemText(i));
            _list.EndUpdate();
            if (_shown.Count > 0) _list.SelectedIndex = 0;
            _open = true;
            if (host == null) return;   // not on a form yet: rows are offered, nothing to draw
            if (_listHost != host)
            {
                if (_listHost != null) _listHost.Controls.Remove(_list);
                host.Controls.Add(_list);
                _listHost = host;
            }
            PlaceList(host);
            _list.Visible = Visible;   // drawn only while the box itself can be seen
            _list.BringToFront();
        }

        private void PlaceList(Control host)
        {
            int rows = PageLength > 0 ? PageLength : 10;
            if (PopupOption != emPopupOption.Page) rows = Math.Max(1, Math.Min(rows, _shown.Count));
            int itemH = Math.Max(_list.ItemHeight, Font.Height + 2);
            int height = itemH * rows + 4;
            Point p;
            try
            {
                p = (Parent != null && host.IsHandleCreated && Parent.IsHandleCreated)
                    ? host.PointToClient(Parent.PointToScreen(Location))
                    : OffsetIn(host);
            }
            catch (Exception) { p = OffsetIn(host); }
            int y = p.Y + Height;
            Size area = host.ClientSize;
            if (y + height > area.Height && p.Y - height >= 0 && ListShowPosition == emListShowPosition.Bottom)
                y = p.Y - height;
            else if (y + height > area.Height && area.Height > 0)
                height = Math.Max(itemH * 3 + 4, area.Height - y);
            _list.Bounds = new Rectangle(p.X, y, Width, height);
        }

        /// <summary>Position of the box in host coordinates, summing the locations of its parents (no handles yet).</summary>
        private Point OffsetIn(Control host)
        {
            int x = 0, y = 0;
            for (Control c = this; c != null && c != host; c = c.Parent)
            {
                x += c.Left;
                y += c.Top;
            }
            return new Point(x, y);
        }
        #endregion

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            if ((keyData & (Keys.Control | Keys.Alt | Keys.Shift)) == 0 && PressKey(key))
                return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(AfterLeave));
            else
                AfterLeave();
        }

        /// <summary>Focus went elsewhere (not into the list): close it and settle typed-but-not-chosen text.</summary>
        private void AfterLeave()
        {
            if (IsDisposed || Focused || (_list != null && _list.Focused)) return;
            HideList();
            if (!_userEdited) return;
            _userEdited = false;
            if (WriteMode == emWritMode.ByText)
                SelectedValue = (Text ?? "").Trim();
            else
                SelectedValue = "";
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
