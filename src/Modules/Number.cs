/*
 * Lets the user pick one of their reserved sample codes. LoadCodes fills _codes with the user's
 * unused reservations for the numbering ID and rule. 预约 takes the rule's next code, inserts it as
 * a reservation, reloads the table and moves the current cell to the new code. 确定 copies the
 * current row's Code into SampCode. The same DataTable is refilled on each load, and the grid is
 * bound to it only once. SampCode and SampCodeFlag keep "" and 1 unless 确定 finds a row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALSALIO.USampleInputsEx;

namespace ALSALIO.Number.App
{
    /// <summary>
    /// 预约编号: lists the numbers the user has reserved under a numbering rule and not used yet (LsReserveCode);
    /// 预约 takes the rule's next number and reserves it for the user; 确定 returns the chosen one as SampCode
    /// with SampCodeFlag 0 (a reserved code).
    /// </summary>
    public class FrmBespokenNumber : Form
    {
        public string SampCode = "";
        /// <summary>0: SampCode is a reserved code; 1: no code was chosen.</summary>
        public int SampCodeFlag = 1;

        /// <summary>
        /// Together with _rule and _userID, this picks the reservation rows. _rule is stored in the
        /// ValueMember column and shown in the top label.
        /// </summary>
        private readonly string _numberingID;
        private readonly string _rule;
        private readonly string _userID;
        private readonly DataTable _codes = new DataTable("LsReserveCode");
        private readonly DataGridView dgCodes = new DataGridView();
        private readonly Button btnReserve = new Button();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public FrmBespokenNumber(string numberingID, string sampCodeRegularity, string userID)
        {
            _numberingID = numberingID;
            _rule = sampCodeRegularity;
            _userID = userID;

            Text = "预约编号";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 340);
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;

            var top = new Label { Dock = DockStyle.Top, Height = 28, TextAlign = ContentAlignment.MiddleLeft, Text = "编号规则：" + _rule };
            dgCodes.Dock = DockStyle.Fill;
            dgCodes.ReadOnly = true;
            dgCodes.AllowUserToAddRows = false;
            dgCodes.AllowUserToDeleteRows = false;
            dgCodes.MultiSelect = false;
            dgCodes.RowHeadersWidth = 24;
            dgCodes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgCodes.AutoGenerateColumns = false;
            // Columns are named after their fields, so btnReserve_Click can look up the new row's
            // cell by "Code".
            dgCodes.Columns.Add(new DataGridViewTextBoxColumn { Name = "Code", DataPropertyName = "Code", HeaderText = "预约编号", Width = 200 });
            dgCodes.Columns.Add(new DataGridViewTextBoxColumn { Name = "ReserveDT", DataPropertyName = "ReserveDT", HeaderText = "预约时间", Width = 150,
                DefaultCellStyle = { Format = "yyyy-MM-dd HH:mm" } });
            // A header double click (RowIndex -1) is ignored. A row double click goes through
            // btnOK and its no-selection check.
            dgCodes.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) btnOK.PerformClick(); };

            // With right-to-left flow, 取消 sits at the right edge, then 确定, then 预约 furthest left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 38, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnOK.Text = "确定";
            btnOK.Click += btnOK_Click;
            btnReserve.Text = "预约";
            btnReserve.Click += btnReserve_Click;
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);
            buttons.Controls.Add(btnReserve);

            Controls.Add(dgCodes);
            Controls.Add(buttons);
            Controls.Add(top);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Load += (s, e) => LoadCodes();
        }

        /// <summary>The user's unused reservations under the rule, the newest first.</summary>
        private void LoadCodes()
        {
            try
            {
                // The not IsUsed condition hides codes already consumed. The newest reservations
                // come first, and equal times are ordered by code, highest first.
                DbHelper.Fill(_codes, "select \"Code\", \"ReserveDT\" from \"LsReserveCode\" where \"NumberingID\" = @p0 and \"ValueMember\" = @p1 " +
                    "and \"UserID\" = @p2 and not \"IsUsed\" order by \"ReserveDT\" desc, \"Code\" desc", _numberingID, _rule, _userID);
                if (dgCodes.DataSource == null) dgCodes.DataSource = _codes;   // bound once the table has its columns
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "读取预约编号失败！" + ex.Message, "提示");
            }
        }

        /// <summary>Takes the rule's next number, reserves it for the user and selects it.</summary>
        private void btnReserve_Click(object sender, EventArgs e)
        {
            try
            {
                // The next code is taken before the insert. If either step throws, the catch shows
                // the error and the list is not reloaded.
                string code = CodeRegulationsBusiness.TakeNextCode(_numberingID, _rule);
                DbHelper.Execute("insert into \"LsReserveCode\" (\"Code\", \"NumberingID\", \"ValueMember\", \"UserID\") values (@p0, @p1, @p2, @p3)",
                    code, _numberingID, _rule, _userID);
                // The list is reloaded so the new reservation appears. Cells are compared as
                // strings, and Convert.ToString turns a DBNull cell into "".
                LoadCodes();
                foreach (DataGridViewRow row in dgCodes.Rows)
                    if (Convert.ToString(row.Cells["Code"].Value) == code)
                        dgCodes.CurrentCell = row.Cells["Code"];
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "预约编号失败！" + ex.Message, "提示");
            }
        }

        /// <summary>
        /// btnOK has no preset DialogResult, so with no current row the prompt shows and the dialog
        /// stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            var row = dgCodes.CurrentRow == null ? null : dgCodes.CurrentRow.DataBoundItem as DataRowView;
            if (row == null)
            {
                MessageBox.Show(this, "请选择预约编号！", "提示");
                return;
            }
            SampCode = row["Code"].ToString();
            // Flag 0 marks SampCode as a reserved code; the flag stays 1 on every other path.
            SampCodeFlag = 0;
            DialogResult = DialogResult.OK;
        }
    }
}
