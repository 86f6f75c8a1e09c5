/*
 * Picks one acceptance record through the public USampAcceptQuery object. Query is fed the three
 * filter texts and the date range, and the grid is bound to its AcceptDt. 确定 stores the current
 * row in SelectRowView before the dialog closes with OK. A query runs once on Load with the last
 * month up to today, and again on every 查询 click. Because the field is public, the choice can be
 * read from it once the dialog has closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALSALIO.USampleInputsEx;

namespace ALSALIO.SampleInputsEx.App
{
    /// <summary>
    /// 受理单查询: lists the stored acceptance records that meet the filters; 确定 (or a double click) takes the
    /// chosen row into _uSampAcceptQuery.SelectRowView.
    /// </summary>
    public class FrmSampAcceptQuery : Form
    {
        /// <summary>
        /// Shared state of the dialog: QueryAccept refills it through Query, and btnOK_Click writes
        /// the chosen row into it.
        /// </summary>
        public USampAcceptQuery _uSampAcceptQuery = new USampAcceptQuery();

        private readonly TextBox txtAcceptCode = new TextBox();
        private readonly TextBox txtContractNo = new TextBox();
        private readonly TextBox txtDelegation = new TextBox();
        private readonly DateTimePicker dtpBegin = new DateTimePicker();
        private readonly DateTimePicker dtpEnd = new DateTimePicker();
        private readonly Button btnQuery = new Button();
        private readonly DataGridView dgAccept = new DataGridView();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public FrmSampAcceptQuery()
        {
            Text = "选择受理单";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(760, 460);
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;

            // The filter captions and inputs flow left to right and wrap within the fixed height
            // of 66.
            var filters = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 66, Padding = new Padding(4, 4, 4, 0) };
            AddFilter(filters, "受理编号", txtAcceptCode, 100);
            AddFilter(filters, "合同编号", txtContractNo, 100);
            AddFilter(filters, "委托单位", txtDelegation, 120);
            AddFilter(filters, "受理日期", dtpBegin, 105);
            AddFilter(filters, "至", dtpEnd, 105);
            dtpBegin.Format = dtpEnd.Format = DateTimePickerFormat.Short;
            btnQuery.Text = "查询";
            btnQuery.Width = 60;
            btnQuery.Click += btnQuery_Click;
            filters.Controls.Add(btnQuery);

            dgAccept.Dock = DockStyle.Fill;
            dgAccept.ReadOnly = true;
            dgAccept.AllowUserToAddRows = false;
            dgAccept.AllowUserToDeleteRows = false;
            dgAccept.MultiSelect = false;
            dgAccept.RowHeadersWidth = 24;
            dgAccept.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // With auto-generation off, only the seven columns added below are shown, each bound
            // by DataPropertyName. Other columns of AcceptDt stay hidden but are still reachable
            // through the row's DataRowView.
            dgAccept.AutoGenerateColumns = false;
            AddColumn("AcceptCode", "受理编号", 110);
            AddColumn("SampCode", "样品编号", 120);
            AddColumn("ContractNo", "合同编号", 100);
            // AddColumn returns the column so the date format can be set inline. The format
            // applies when the cell value is a DateTime.
            AddColumn("AcceptDT", "受理日期", 85).DefaultCellStyle.Format = "yyyy-MM-dd";
            AddColumn("Delegation", "委托单位", 160);
            AddColumn("ColFrom", "受检单位", 160);
            AddColumn("TestCause", "检验类别", 80);
            // A double click on the header gives RowIndex -1 and is ignored. A double click on a
            // row goes through btnOK, so the same no-selection check applies.
            dgAccept.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) btnOK.PerformClick(); };

            // With right-to-left flow, the first button added (取消) sits at the right edge and 确定
            // sits to its left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 38, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnOK.Text = "确定";
            // btnOK has no preset DialogResult. btnOK_Click sets it only after a row is found, so
            // an empty selection keeps the dialog open.
            btnOK.Click += btnOK_Click;
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);

            // The Fill grid is added first, so it is docked last and fills what the bottom buttons
            // and top filters leave.
            Controls.Add(dgAccept);
            Controls.Add(buttons);
            Controls.Add(filters);
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            // End is today and begin is one month earlier. AddMonths clamps the day, so a 31st
            // becomes the last day of a shorter month.
            dtpEnd.Value = DateTime.Today;
            dtpBegin.Value = DateTime.Today.AddMonths(-1);
            Load += (s, e) => QueryAccept();
        }

        /// <summary>
        /// Adds a caption label and then the input at the given width. The label's 6-pixel top
        /// margin lines it up with the input beside it.
        /// </summary>
        private static void AddFilter(FlowLayoutPanel panel, string caption, Control input, int width)
        {
            panel.Controls.Add(new Label { Text = caption, AutoSize = true, Margin = new Padding(6, 6, 2, 0) });
            input.Width = width;
            panel.Controls.Add(input);
        }

        private DataGridViewColumn AddColumn(string field, string header, int width)
        {
            var col = new DataGridViewTextBoxColumn { DataPropertyName = field, HeaderText = header, Width = width, Name = field };
            dgAccept.Columns.Add(col);
            return col;
        }

        /// <summary>
        /// Passes the filter texts as typed, empty ones included, and both picker values to Query.
        /// Any failure is reported and leaves the grid as it was.
        /// </summary>
        private void QueryAccept()
        {
            try
            {
                _uSampAcceptQuery.Query(txtAcceptCode.Text, txtContractNo.Text, txtDelegation.Text, dtpBegin.Value, dtpEnd.Value);
                if (dgAccept.DataSource == null) dgAccept.DataSource = _uSampAcceptQuery.AcceptDt;   // bound once the table has its columns
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "查询受理单失败！" + ex.Message, "提示");
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            QueryAccept();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows. The as-cast yields null if the bound
            // item is not a DataRowView, and both cases get the same prompt.
            var row = dgAccept.CurrentRow == null ? null : dgAccept.CurrentRow.DataBoundItem as System.Data.DataRowView;
            if (row == null)
            {
                MessageBox.Show(this, "请选择受理单！", "提示");
                return;
            }
            // The row is stored before DialogResult is set, because setting DialogResult closes
            // the modal form.
            _uSampAcceptQuery.SelectRowView = row;
            DialogResult = DialogResult.OK;
        }
    }
}
