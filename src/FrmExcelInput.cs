/*
 * Shows one sheet of an Excel file in a read-only grid inside a modal dialog with 导入 and 取消
 * buttons. The sheet is read in OnLoad rather than in the constructor. If the read throws, the
 * grid stays unbound, 导入 is disabled and the error text is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALSALIO.USampleInputsEx;

namespace ALSALIO.SampleInputsEx.App
{
    /// <summary>Excel 导入: shows the rows of the chosen sheet; OK imports them as sub-samples.</summary>
    public class FrmExcelInput : Form
    {
        /// <summary>
        /// Path given by the caller. It is read only at load time, and its file-name part is
        /// appended to the title.
        /// </summary>
        private readonly string _fileName;
        private readonly DataGridView dgSheet = new DataGridView();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public FrmExcelInput(string fileName)
        {
            _fileName = fileName;
            Text = "Excel导入样品";
            Size = new Size(760, 480);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;

            dgSheet.Name = "dgSheet";
            dgSheet.Dock = DockStyle.Fill;
            dgSheet.ReadOnly = true;
            dgSheet.AllowUserToAddRows = false;
            dgSheet.AllowUserToDeleteRows = false;
            dgSheet.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            btnOK.Name = "btnOK";
            btnOK.Text = "导入";
            // Because DialogResult is set on the button, a click closes the modal form with OK;
            // there is no Click handler.
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(560, 8);
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(650, 8);
            bottom.Controls.Add(btnOK);
            bottom.Controls.Add(btnCancel);
            // The Fill grid is added before the bottom panel. Docking then lays it out last, so it
            // takes only the space the 40-pixel panel leaves.
            Controls.Add(dgSheet);
            Controls.Add(bottom);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                // This runs after base.OnLoad, when the form exists to own the message box. Any
                // exception from ReadSheet goes to the catch, so the title keeps its plain text on
                // failure.
                dgSheet.DataSource = UExcelInput.ReadSheet(_fileName);
                Text = "Excel导入样品 - " + System.IO.Path.GetFileName(_fileName);
            }
            catch (Exception ex)
            {
                // Disabling 导入 also stops Enter from closing with OK, since AcceptButton is this
                // button.
                btnOK.Enabled = false;
                MessageBox.Show(this, "读取Excel文件失败！" + ex.Message, "提示");
            }
        }
    }
}
