/*
 * Template picker that prints. The constructor queries LsRptTemplate for the report type and
 * module, keeping templates whose CateID is the category or defaultValues, with category ones
 * listed first. 打印, a row double click or Enter gets the acceptance's report data for _rptType. It
 * passes that data with the chosen template's name to ReportPrinter.Print and then closes with OK.
 * 取消 closes with Cancel without printing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALSALIO.Report;
using ALSALIO.USampleInputsEx;

namespace ALSALIO.RptManagerEx.App
{
    /// <summary>
    /// 按模板打印: lists the report templates (LsRptTemplate) of the module and report type for the category, and those
    /// for every category (CateID = defaultValues, 不限); 打印 prints the acceptance's report data with the chosen one.
    /// </summary>
    public class FrmRptTemplateSetting : Form
    {
        private readonly string _acceptID;
        private readonly string _rptType;
        private readonly DataGridView dgvTemplate = new DataGridView();
        private readonly Button btnPrint = new Button();
        private readonly Button btnCancel = new Button();

        /// <param name="sampGuID">the form passes null: the whole acceptance is printed.</param>
        public FrmRptTemplateSetting(string acceptID, string sampGuID, string rptType, string cateID, string moduleName, string defaultValues)
        {
            // Kept for btnPrint_Click, which runs after the constructor returns.
            _acceptID = acceptID;
            _rptType = rptType;
            Text = "选择报表模板 - " + rptType;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 300);

            // Ordering by a boolean puts false before true in PostgreSQL, so the general templates
            // (CateID = defaultValues) follow the category ones, each group by name. A null cateID
            // is passed as "".
            DataTable templates = DbHelper.Query("select \"TemplateID\", \"TemplateName\", \"CateID\" from \"LsRptTemplate\" " +
                "where \"RptType\" = @p0 and \"ModuleName\" = @p1 and (\"CateID\" = @p2 or \"CateID\" = @p3) " +
                "order by (\"CateID\" = @p3), \"TemplateName\"", rptType, moduleName, cateID ?? "", defaultValues);
            dgvTemplate.SetBounds(8, 8, 404, 246);
            dgvTemplate.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvTemplate.ReadOnly = true;
            dgvTemplate.AllowUserToAddRows = false;
            dgvTemplate.AllowUserToDeleteRows = false;
            dgvTemplate.RowHeadersVisible = false;
            dgvTemplate.MultiSelect = false;
            dgvTemplate.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvTemplate.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvTemplate.AutoGenerateColumns = false;
            dgvTemplate.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "TemplateName", HeaderText = "模板名称", Name = "TemplateName" });
            dgvTemplate.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "CateID", HeaderText = "样品类别", Name = "CateID" });
            dgvTemplate.DataSource = templates;
            // A header double click (RowIndex -1) is ignored. A row double click prints through
            // the same handler as the button.
            dgvTemplate.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) btnPrint.PerformClick(); };

            btnPrint.Text = "打印";
            btnPrint.Click += btnPrint_Click;
            btnPrint.SetBounds(256, 264, 75, 26);
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(337, 264, 75, 26);
            btnPrint.Anchor = btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // Enter triggers 打印, which runs the same check and print as a click.
            AcceptButton = btnPrint;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { dgvTemplate, btnPrint, btnCancel });
        }

        /// <summary>打印: prints the acceptance's report data with the chosen template.</summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the query returned no templates.
            if (dgvTemplate.CurrentRow == null)
            {
                MessageBox.Show(this, "请选择报表模板！", "提示");
                return;
            }
            DataRowView template = (DataRowView)dgvTemplate.CurrentRow.DataBoundItem;
            // Passing null in place of a sample ID gets the data for the whole acceptance. The
            // form is passed as the owner, and DialogResult is set only after Print returns.
            ReportPrinter.Print(USampleInputsEx.USampleInputsEx.GetReportData(_rptType, _acceptID, null),
                template["TemplateName"].ToString(), this);
            DialogResult = DialogResult.OK;
        }
    }
}
