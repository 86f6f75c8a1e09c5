using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALSALIO.ItemManage.App;
using ALSALIO.USampleInputsEx;

namespace ALSALIO.MethodLink.App
{
    /// <summary>
    /// 重选方法: the methods that the items of guidList (item codes, comma separated) may use in the category
    /// (LsMethodLink), with the items each one suits; methodID is chosen first. OK returns the chosen row
    /// (CateID, MethodID, MethodName, ...) in ChooseDataRowView.
    /// </summary>
    public class FrmReSelectMethod : Form
    {
        public DataRowView ChooseDataRowView;
        private readonly DataGridView _grid = DialogBar.Grid("dgMethod", "MethodName", "检验方法", "MethodRuleGB", "检验依据编号",
            "MethodRule", "检验依据名称", "IsCANL", "CNAS", "IsCMA", "CMA", "ItemNames", "适用项目");
        private readonly int _methodID;

        public FrmReSelectMethod(string cateID, string guidList, int methodID)
        {
            _methodID = methodID;
            Text = "重选方法";
            Size = new Size(720, 400);
            Controls.Add(_grid);
            Button ok = DialogBar.Add(this, "确定");
            ok.Click += (s, e) =>
            {
                ChooseDataRowView = _grid.CurrentRow == null ? null : _grid.CurrentRow.DataBoundItem as DataRowView;
                DialogResult = DialogResult.OK;
            };
            _grid.DoubleClick += (s, e) => ok.PerformClick();

            _grid.DataSource = DbHelper.Query("select l.\"CateID\", m.\"MethodID\", m.\"MethodName\", m.\"MethodRuleGB\", m.\"MethodRule\", " +
                "m.\"IsCANL\", m.\"IsCMA\", string_agg(i.\"ItemName\", '、' order by i.\"ItemCode\") as \"ItemNames\" " +
                "from \"LsMethodLink\" l join \"LsMethod\" m on m.\"MethodID\" = l.\"MethodID\" join \"LsItem\" i on i.\"ItemCode\" = l.\"ItemCode\" " +
                "where l.\"CateID\" = @p0 and l.\"ItemCode\" = any(@p1) " +
                "group by l.\"CateID\", m.\"MethodID\", m.\"MethodName\", m.\"MethodRuleGB\", m.\"MethodRule\", m.\"IsCANL\", m.\"IsCMA\" order by m.\"MethodID\"",
                cateID, (guidList ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)).DefaultView;
        }

        /// <summary>The rows exist once the grid is shown: the method the item has now is chosen first.</summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            foreach (DataGridViewRow row in _grid.Rows)
                if (Convert.ToInt32(((DataRowView)row.DataBoundItem)["MethodID"]) == _methodID)
                    _grid.CurrentCell = row.Cells[0];
        }
    }
}
