/*
 * Read-only price dialog built entirely in the constructor. It looks up the acceptance's
 * ChargeName for the header, loads the item table from GetItemPriceDt and shows five bound
 * columns. All the table's rows go to TotalPrice, which returns the sum and fills a list that the
 * footer counts as unpriced items. The form itself writes nothing; both buttons only close it,
 * with OK or Cancel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALSALIO.USampleInputsEx;

namespace ALSALIO.RealPrice.APP
{
    /// <summary>
    /// 实时划价: the price of each test item of a saved acceptance under its charge scheme (LsSampleAcceptInfo.ChargeID
    /// in LsItemPrice), and the total. Items without a price show an empty price and do not count in the total; the
    /// count of unpriced items leaves out groups, as the save does.
    /// </summary>
    public class FrmSampRealPrice : Form
    {
        private readonly DataGridView dgvPrice = new DataGridView();
        private readonly Label lblCharge = new Label();
        private readonly Label lblTotal = new Label();
        private readonly Button btnOK = new Button();
        private readonly Button btnClose = new Button();

        /// <param name="priceType">划价类型; the form passes 0 (实时划价).</param>
        public FrmSampRealPrice(string acceptID, string sampCode, int priceType)
        {
            Text = "实时划价";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(640, 400);

            object chargeName = DbHelper.Scalar("select \"ChargeName\" from \"LsSampleAcceptInfo\" where \"AcceptID\" = @p0", acceptID);
            // A missing row (null) and a null column (DBNull.Value) both show as an empty scheme
            // name.
            lblCharge.Text = "样品编号：" + sampCode + "    收费方案：" + (chargeName == null || chargeName == DBNull.Value ? "" : chargeName.ToString());
            lblCharge.SetBounds(8, 8, 620, 20);

            DataTable items = USampleInputsEx.USampleInputsEx.GetItemPriceDt(acceptID);
            dgvPrice.SetBounds(8, 32, 624, 316);
            // Anchored on all four sides, the grid grows with the form while the footer and
            // buttons stay at the bottom.
            dgvPrice.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvPrice.ReadOnly = true;
            dgvPrice.AllowUserToAddRows = false;
            dgvPrice.AllowUserToDeleteRows = false;
            dgvPrice.RowHeadersVisible = false;
            dgvPrice.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvPrice.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // With auto-generation off, only the five columns below are shown, each bound by
            // DataPropertyName.
            dgvPrice.AutoGenerateColumns = false;
            AddColumn("SubCode", "子样号");
            AddColumn("SampName", "样品名称");
            AddColumn("ItemName", "检测项目");
            AddColumn("DeptName", "检测科室");
            // "f2" shows numeric prices with two decimals, such as 35 shown as 35.00. A DBNull
            // price shows as an empty cell.
            AddColumn("Price", "单价(元)").DefaultCellStyle.Format = "f2";
            dgvPrice.DataSource = items;

            var noPrice = new List<string>();
            // TotalPrice adds entries to noPrice and returns the sum. Example: a total of 120 with
            // two unpriced items gives "合计：120.00 元（2 个项目未定价）". With none unpriced, the bracket
            // part is left out.
            decimal total = USampleInputsEx.USampleInputsEx.TotalPrice(items.Select(), noPrice);
            lblTotal.Text = "合计：" + total.ToString("f2") + " 元" + (noPrice.Count > 0 ? "（" + noPrice.Count + " 个项目未定价）" : "");
            lblTotal.SetBounds(8, 362, 440, 20);
            lblTotal.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

            btnOK.Text = "确定";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(470, 358, 75, 26);
            btnClose.Text = "关闭";
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.SetBounds(555, 358, 75, 26);
            btnOK.Anchor = btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            AcceptButton = btnOK;
            CancelButton = btnClose;
            Controls.AddRange(new Control[] { lblCharge, dgvPrice, lblTotal, btnOK, btnClose });
        }

        private DataGridViewColumn AddColumn(string field, string header)
        {
            var column = new DataGridViewTextBoxColumn { DataPropertyName = field, HeaderText = header, Name = field };
            dgvPrice.Columns.Add(column);
            return column;
        }
    }
}
