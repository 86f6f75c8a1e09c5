// Stand-in for SmartFrame.UI.WinControls.SimpInput: a lookup text box. When the user types it asks its
// OnGetDataSource handler for a page of rows and offers them in a drop-down list; choosing a row sets
// SelectedValue (ValueMember) and Text (DisplayMember) and raises SelectedValueChange.
using System;
using System.Collections.Generic;
using System.ComponentModel;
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
        /// <summary>How tall the list is: Height / List: as many rows as the page has (at most ListCount or PageLength); Page: always a full page.</summary>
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
        private DataView _view;                             // page as returned by the handler
        private readonly List<DataRowView> _shown = new List<DataRowView>(); // rows in display order
        private DataView _shownView;                        // ListRows (a copy in display order when a tree)
        private PopupList _list;
        private Control _listHost;
        private bool _open;                                 // the list is open (shown when its host is)

        public SimpInput()
        {
            PageLength = 9;
        }

        #region designer properties
        [DefaultValue("")] public string TableName { get; set; } = "";
        [DefaultValue("")] public string Condition { get; set; } = "";
        [DefaultValue("")] public string DisplayMember { get; set; } = "";
        [DefaultValue("")] public string ValueMember { get; set; } = "";
        /// <summary>Pinyin-initials column; the data handler searches it too.</summary>
        [DefaultValue("")] public string PyField { get; set; } = "";
        [DefaultValue("")] public string NodeFieldName { get; set; } = "";
        [DefaultValue("")] public string ParentNodeFieldName { get; set; } = "";
        [DefaultValue("")] public string GradeFieldName { get; set; } = "";
        /// <summary>An extra column the data handler may search by.</summary>
        [DefaultValue("")] public string SearchByFieldName { get; set; } = "";
        /// <summary>Rows per page (the handler pages by it; 0 or less: all rows).</summary>
        [DefaultValue(9)] public int PageLength { get; set; }
        /// <summary>Characters the user must type before the list is asked for.</summary>
        [DefaultValue(0)] public int PrefixLength { get; set; }
        /// <summary>Visible rows of the list (0: PageLength).</summary>
        [DefaultValue(0)] public int ListCount { get; set; }
        /// <summary>Width of the list (0: the width of the box).</summary>
        [DefaultValue(0)] public int ListWidth { get; set; }
        /// <summary>The control the list is shown in (null: the form).</summary>
        [DefaultValue(null)] public Control MemoContainer { get; set; }
        /// <summary>A character that, typed, opens the list for the current text instead of being inserted ('\0': none).</summary>
        [DefaultValue('\0')] public char KeyPressChar { get; set; }
        /// <summary>True: text typed but not chosen from the list is cleared when the box is left.</summary>
        [DefaultValue(false)] public bool InputTextValidate { get; set; }
        /// <summary>True: entering the box selects its whole text, so typing replaces it.</summary>
        [DefaultValue(false)] public bool SelNewAddText { get; set; }
        public emDataProvider DataProvider { get; set; }
        public emFollowMode FollowMode { get; set; }
        public emListShowPosition ListShowPosition { get; set; }
        public emPopupOption PopupOption { get; set; }
        public emWritMode WriteMode { get; set; }
        /// <summary>Names of an external provider (assembly, class, method). Kept as given; the stand-in asks OnGetDataSource.</summary>
        [DefaultValue("")] public string DLLPath { get; set; } = "";
        [DefaultValue("")] public string TargetClass { get; set; } = "";
        [DefaultValue("")] public string FunctionName { get; set; } = "";
        #endregion

        /// <summary>Value of ValueMember of the chosen row ("" when none).</summary>
        [DefaultValue("")]
        [Bindable(true)]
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

        #region what the user does (also the test surface)
        /// <summary>True while the drop-down list is open (it is drawn when its host, MemoContainer or the form, is shown).</summary>
        [Browsable(false)]
        public bool ListVisible { get { return _open; } }

        /// <summary>
        /// The rows of the page offered last, in the order the list shows them: null before a lookup and after the
        /// user empties the box, kept after a choice, empty when the last lookup found nothing.
        /// </summary>
        [Browsable(false)]
        public DataView ListRows { get { return _shownView; } }

        /// <summary>The texts the list shows now (tree rows are indented by grade).</summary>
        [Browsable(false)]
        public string[] ListItems
        {
            get
            {
                var r = new string[_shown.Count];
                for (int i = 0; i < r.Length; i++) r[i] = ItemText(i);
                return r;
            }
        }

        /// <summary>Highlighted row of the list (-1: none).</summary>
        [Browsable(false)]
        public int ListIndex { get { return _list == null ? -1 : _list.SelectedIndex; } }

        /// <summary>Page the list shows (0-based).</summary>
        [Browsable(false)]
        public int PageIndex { get { return _pageIndex; } }

        /// <summary>Types text as the user would: the lookup runs as for keyboard input.</summary>
        public void TypeText(string text)
        {
            base.Text = text ?? "";   // not through the Text override: counts as user input
            SelectionStart = TextLength;
        }

        /// <summary>Chooses row <paramref name="index"/> of ListRows, as a click or Enter on it would.</summary>
        public void ChooseRow(int index)
        {
            if (index < 0 || index >= _shown.Count)
                throw new ArgumentOutOfRangeException("index", "没有第 " + index + " 行可选。");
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
        public bool PressKey(Keys key)
        {
            if (!ListVisible)
            {
                if (key == Keys.Down)
                {
                    Query(true);
                    return ListVisible;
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
        public bool NextPage()
        {
            return LoadPage(_pageIndex + 1, false);
        }

        /// <summary>Asks the handler for the previous page.</summary>
        public bool PreviousPage()
        {
            return _pageIndex > 0 && LoadPage(_pageIndex - 1, false);
        }

        /// <summary>Closes the list without choosing.</summary>
        public void HideList()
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
                    _view = dv;
                    ClearRows();
                    _shownView = dv;
                    HideList();
                }
                return false;
            }
            _pageIndex = page;
            _view = dv;
            BuildRows(dv);
            ShowList();
            return true;
        }

        private void ClearRows()
        {
            _shown.Clear();
            _shownView = null;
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
                _shownView = dv;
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

            DataTable copy = dv.Table.Clone();
            foreach (var r in _shown) copy.ImportRow(r.Row);
            _shownView = copy.DefaultView;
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
            Control host = MemoContainer ?? (Control)FindForm() ?? Parent;
            return host;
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
            int rows = ListCount > 0 ? ListCount : (PageLength > 0 ? PageLength : 10);
            if (PopupOption != emPopupOption.Page) rows = Math.Max(1, Math.Min(rows, _shown.Count));
            int itemH = Math.Max(_list.ItemHeight, Font.Height + 2);
            int height = itemH * rows + 4;
            int width = ListWidth > 0 ? ListWidth : Width;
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
            _list.Bounds = new Rectangle(p.X, y, width, height);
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

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (KeyPressChar != '\0' && e.KeyChar == KeyPressChar)
            {
                e.Handled = true;
                Query(true);
                return;
            }
            base.OnKeyPress(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (SelNewAddText) SelectAll();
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
            if (InputTextValidate) Text = "";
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
