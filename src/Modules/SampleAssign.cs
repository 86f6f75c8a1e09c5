/*
 * A fixed-size modal dialog for the Quantity of one distribution row. The constructor lays out
 * read-only labels for the sample and the department, a number box and OK/Cancel buttons. Nothing
 * is written to the row while the dialog is open; only a close with OK copies the number into the
 * row and ends its edit.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALSALIO.SampleAssign.App
{
    /// <summary>编辑分配数量: the quantity of one distribution row of a sub-sample.</summary>
    public class FrmDistTo : Form
    {
        private readonly DataRowView _distRow;
        private readonly NumericUpDown nudQuantity = new NumericUpDown();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public FrmDistTo(DataTable distDt, DataRowView distRow, DataRowView sampleRow)
        {
            _distRow = distRow;
            Text = "编辑分配数量";
            ClientSize = new Size(300, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;

            // With no sample row the label is left empty; otherwise it shows SubCode and SampName
            // joined by a space.
            string sample = sampleRow == null ? "" : sampleRow["SubCode"] + " " + sampleRow["SampName"];
            AddLabel("样品：", sample, 15);
            AddLabel("分配对象：", distRow["DeptName"].ToString(), 45);
            Controls.Add(new Label { Text = "数量：", Location = new Point(15, 78), AutoSize = true });
            nudQuantity.Name = "nudQuantity";
            nudQuantity.Location = new Point(90, 75);
            nudQuantity.Width = 80;
            nudQuantity.Minimum = 1;
            nudQuantity.Maximum = 9999;
            // DBNull starts the box at 1, and stored values below 1 are raised to 1 (0 shows as
            // 1), so the value starts at or above the Minimum of 1 set above.
            nudQuantity.Value = distRow["Quantity"] == DBNull.Value ? 1 : Math.Max(1, Convert.ToDecimal(distRow["Quantity"]));
            Controls.Add(nudQuantity);

            btnOK.Name = "btnOK";
            btnOK.Text = "确定";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(110, 112);
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(200, 112);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            // Enter presses OK and Esc presses Cancel; the buttons' DialogResult values close the
            // dialog.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// The caption goes at x 15 and the value at x 90, the same column as the number box, both
        /// at the given top.
        /// </summary>
        private void AddLabel(string caption, string value, int top)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(15, top), AutoSize = true });
            Controls.Add(new Label { Text = value, Location = new Point(90, top), AutoSize = true });
        }

        /// <summary>On OK the chosen quantity goes into the distribution row.</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The base call runs first so a Closing handler can still cancel; the e.Cancel check
            // then stops a cancelled close from writing anything.
            base.OnFormClosing(e);
            if (!e.Cancel && DialogResult == DialogResult.OK)
            {
                // The box has no decimal places set, so the conversion keeps the whole number
                // shown.
                _distRow["Quantity"] = Convert.ToInt32(nudQuantity.Value);
                _distRow.EndEdit();
            }
        }
    }
}
