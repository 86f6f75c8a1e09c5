/*
 * Shared UI helpers and three item dialogs. DialogBar adds the bottom OK/Cancel bar and builds
 * read-only grids from field/header pairs. FrmSelectItem shows the items as a checkable tree and
 * writes the ticks back into the caller's rows. FrmAddModel inserts a named template and its
 * distinct item codes on one connection under a transaction. FrmItemModelNew lists the category's
 * templates with item counts and shows the items of the current one. Only the OK handlers set
 * DialogResult OK; the Cancel buttons close with Cancel on their own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALSALIO.USampleInputsEx;

namespace ALSALIO.ItemManage.App
{
    /// <summary>The OK/Cancel bar of the item dialogs.</summary>
    internal static class DialogBar
    {
        /// <summary>
        /// Only the cancel button gets a DialogResult. The OK button is returned without one, so
        /// the caller's Click handler must set DialogResult itself. The form's start position and
        /// window buttons are also set here.
        /// </summary>
        public static Button Add(Form form, string okText)
        {
            Panel bar = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            Button ok = new Button { Name = "btnOK", Text = okText, Size = new Size(75, 25), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            Button cancel = new Button { Name = "btnCancel", Text = "取消", Size = new Size(75, 25), Anchor = AnchorStyles.Top | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            bar.Controls.Add(ok);
            bar.Controls.Add(cancel);
            // Positions are recomputed at every layout, so the buttons stay right-aligned as the
            // form resizes. Example: with a bar width of 404, cancel sits at 404-75-10=319 and OK
            // at 319-75-10=234.
            bar.Layout += (s, e) =>
            {
                cancel.Location = new Point(bar.ClientSize.Width - cancel.Width - 10, 8);
                ok.Location = new Point(cancel.Left - ok.Width - 10, 8);
            };
            // Each dialog calls this after adding its Fill control. The bar is therefore docked
            // first, and the Fill control takes the remaining space above it.
            form.Controls.Add(bar);
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.ShowInTaskbar = false;
            return ok;
        }

        /// <summary>
        /// columns holds field/header pairs, and an unpaired last entry is dropped by the i + 1
        /// &lt; Length test. A field starting with "Is" gets a check-box column and the rest get
        /// text columns. For example, ("ItemName","项目名称") gives one text column.
        /// </summary>
        public static DataGridView Grid(string name, params string[] columns)
        {
            DataGridView grid = new DataGridView
            {
                Name = name, Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AutoGenerateColumns = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
                RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = SystemColors.Window
            };
            for (int i = 0; i + 1 < columns.Length; i += 2)
            {
                DataGridViewColumn col = columns[i].StartsWith("Is") ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                // Name and DataPropertyName are both the field, so cells can be found by field
                // name.
                col.DataPropertyName = col.Name = columns[i];
                col.HeaderText = columns[i + 1];
                grid.Columns.Add(col);
            }
            return grid;
        }
    }

    /// <summary>
    /// 选择检测项目: the items of itemDt as a tree (ItemCode / ParentItemCode, root "0") with a box each; ticking an
    /// item ticks the items under it. OK writes the ticks back into itemDt's IsSelected. The form always opens it
    /// with several items to tick, parents included (multiSelect true, onlyLeaf false).
    /// </summary>
    public class FrmSelectItem : Form
    {
        private readonly DataTable _itemDt;
        private readonly TreeView _tree = new TreeView { Name = "tvItem", Dock = DockStyle.Fill, CheckBoxes = true, HideSelection = false };

        public FrmSelectItem(DataTable itemDt, bool multiSelect, bool onlyLeaf)
        {
            _itemDt = itemDt;
            Text = "选择检测项目";
            Size = new Size(420, 560);
            Controls.Add(_tree);
            DialogBar.Add(this, "确定").Click += (s, e) => { SaveTicks(_tree.Nodes); DialogResult = DialogResult.OK; };

            // Two passes: first one node per row keyed by ItemCode, then each node is attached to
            // its parent's node. This lets a child row come before its parent in the table. A row
            // whose ParentItemCode matches no ItemCode, such as "0", becomes a root.
            Dictionary<string, TreeNode> byCode = new Dictionary<string, TreeNode>();
            foreach (DataRow row in itemDt.Rows)
                byCode[row["ItemCode"].ToString()] = new TreeNode(row["ItemName"].ToString()) { Name = row["ItemCode"].ToString(), Tag = row, Checked = Convert.ToBoolean(row["IsSelected"]) };
            foreach (DataRow row in itemDt.Rows)
            {
                TreeNode parent;
                if (byCode.TryGetValue(row["ParentItemCode"].ToString(), out parent)) parent.Nodes.Add(byCode[row["ItemCode"].ToString()]);
                else _tree.Nodes.Add(byCode[row["ItemCode"].ToString()]);
            }
            _tree.ExpandAll();
            // Checked changes made from code raise AfterCheck with Action Unknown and are ignored.
            // Only a user's tick cascades to the subtree, via TickAll's own recursion. Unticking a
            // child leaves its parent as it is.
            _tree.AfterCheck += (s, e) =>
            {
                if (e.Action == TreeViewAction.Unknown) return;
                foreach (TreeNode child in e.Node.Nodes) TickAll(child, e.Node.Checked);
            };
        }

        private static void TickAll(TreeNode node, bool check)
        {
            node.Checked = check;
            foreach (TreeNode child in node.Nodes) TickAll(child, check);
        }

        /// <summary>
        /// Walks the whole tree depth first and writes each node's Checked into the DataRow held in
        /// its Tag. Those rows are the caller's itemDt rows, so the caller sees the changes.
        /// </summary>
        private static void SaveTicks(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                ((DataRow)node.Tag)["IsSelected"] = node.Checked;
                SaveTicks(node.Nodes);
            }
        }
    }

    /// <summary>保存项目模板: the items under a name the user gives, as a template of the category (LsItemModel).</summary>
    public class FrmAddModel : Form
    {
        private readonly TextBox _txtName = new TextBox { Name = "txtModelName" };

        public FrmAddModel(DataTable items, string cateID, string cateName, DataTable model)
        {
            Text = "保存项目模板";
            Size = new Size(420, 460);
            DataGridView grid = DialogBar.Grid("dgItems", "ItemName", "项目名称", "MethodName", "检验方法");
            grid.DataSource = items;
            Controls.Add(grid);
            Panel top = new Panel { Dock = DockStyle.Top, Height = 64 };
            top.Controls.Add(new Label { Text = "类别：" + cateName, Location = new Point(10, 10), AutoSize = true });
            top.Controls.Add(new Label { Text = "模板名称：", Location = new Point(10, 36), AutoSize = true });
            _txtName.SetBounds(85, 33, 300, 23);
            top.Controls.Add(_txtName);
            Controls.Add(top);
            // An empty or blank name keeps the dialog open. DialogResult is set only after Save
            // returns.
            DialogBar.Add(this, "保存").Click += (s, e) =>
            {
                string name = _txtName.Text.Trim();
                if (name == "")
                {
                    MessageBox.Show(this, "请输入模板名称！", "提示");
                    return;
                }
                Save(name, items, cateID, cateName);
                DialogResult = DialogResult.OK;
            };
        }

        /// <summary>
        /// Inserts the header row and reads back its generated MId, then inserts one detail row per
        /// distinct ItemCode. Commit runs only after every insert has executed. Example: item codes
        /// A, B, A give two detail rows.
        /// </summary>
        private static void Save(string name, DataTable items, string cateID, string cateName)
        {
            using (var conn = DbHelper.Open())
            using (var tran = conn.BeginTransaction())
            {
                object mId = DbHelper.Command(conn, "insert into \"LsItemModel\" (\"ModelName\", \"CateID\", \"CateName\") values (@p0, @p1, @p2) returning \"MId\"",
                    new object[] { name, cateID, cateName }).ExecuteScalar();
                foreach (string code in items.Rows.Cast<DataRow>().Select(r => r["ItemCode"].ToString()).Distinct())
                    DbHelper.Command(conn, "insert into \"LsItemModelDetail\" (\"MId\", \"ItemCode\") values (@p0, @p1)", new object[] { mId, code }).ExecuteNonQuery();
                tran.Commit();
            }
        }
    }

    /// <summary>
    /// 选择项目模板: the templates of the category with the items of the one chosen; OK returns the chosen one in
    /// MId (null when the category has none).
    /// </summary>
    public class FrmItemModelNew : Form
    {
        public string MId;
        private readonly DataGridView _models = DialogBar.Grid("dgModels", "ModelName", "模板名称", "ItemCount", "项目数");
        private readonly DataGridView _detail = DialogBar.Grid("dgDetail", "ItemName", "项目名称");

        public FrmItemModelNew(DataTable items, string cateID, string cateName, DataTable model, int modelType)
        {
            Text = "项目模板 - " + cateName;
            Size = new Size(520, 480);
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
            split.Panel1.Controls.Add(_models);
            split.Panel2.Controls.Add(_detail);
            Controls.Add(split);
            DialogBar.Add(this, "确定").Click += (s, e) =>
            {
                DataRowView cur = _models.CurrentRow == null ? null : _models.CurrentRow.DataBoundItem as DataRowView;
                MId = cur == null ? null : cur["MId"].ToString();
                DialogResult = DialogResult.OK;
            };
            // The left join keeps templates that have no detail rows, with ItemCount 0. The list
            // is ordered by MId.
            _models.DataSource = DbHelper.Query("select m.\"MId\", m.\"ModelName\", count(d.\"ItemCode\") as \"ItemCount\" from \"LsItemModel\" m " +
                "left join \"LsItemModelDetail\" d on d.\"MId\" = m.\"MId\" where m.\"CateID\" = @p0 group by m.\"MId\", m.\"ModelName\" order by m.\"MId\"", cateID);
            _models.SelectionChanged += (s, e) => ShowDetail();
            // The explicit call fills the detail grid at start even if no SelectionChanged event
            // fires.
            ShowDetail();
        }

        /// <summary>
        /// Reloads the detail grid for the current template and passes -1 when no row is current.
        /// </summary>
        private void ShowDetail()
        {
            DataRowView cur = _models.CurrentRow == null ? null : _models.CurrentRow.DataBoundItem as DataRowView;
            _detail.DataSource = DbHelper.Query("select i.\"ItemName\" from \"LsItemModelDetail\" d join \"LsItem\" i on i.\"ItemCode\" = d.\"ItemCode\" " +
                "where d.\"MId\" = @p0 order by i.\"ItemCode\"", cur == null ? -1 : Convert.ToInt32(cur["MId"]));
        }
    }
}
