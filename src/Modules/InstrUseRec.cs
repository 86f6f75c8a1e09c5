/*
 * Builds a checklist from the caller's instrument table sorted by InstrCode, and keeps those rows
 * in _rows in the same order as the list items. When the form closes with OK, OnFormClosing walks
 * both in step: it copies each tick into its row's IsSelected and collects the ticked codes and
 * names.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALSALIO.InstrUseRec.App
{
    /// <summary>
    /// 选择采样设备: lists the instruments of the given table (InstrCode, InstrName, IsSelected) with the ticked
    /// ones checked; on OK the ticks are written back to IsSelected and the ticked codes and names are given
    /// joined by commas, in InstrCode order.
    /// </summary>
    public class FrmSamplingInstrSelectNew : Form
    {
        /// <summary>
        /// SelectedCodes and SelectedNames stay "" after a Cancel or any close without OK, and are
        /// set to "" when nothing is ticked.
        /// </summary>
        public string SelectedCodes = "";
        public string SelectedNames = "";
        /// <summary>
        /// _rows[i] belongs to list item i. The pairing holds because items are only added here, in
        /// the same loop and order.
        /// </summary>
        private readonly List<DataRow> _rows = new List<DataRow>();
        private readonly CheckedListBox clbInstr = new CheckedListBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public FrmSamplingInstrSelectNew(DataTable instrDt)
        {
            Text = "选择采样设备";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(360, 380);

            clbInstr.Name = "clbInstr";
            clbInstr.CheckOnClick = true;
            clbInstr.SetBounds(10, 10, 340, 320);
            // Select("", "InstrCode") returns every row sorted by InstrCode without changing the
            // table's own row order.
            foreach (DataRow row in instrDt.Select("", "InstrCode"))
            {
                _rows.Add(row);
                // An item starts checked only when IsSelected holds a bool true; DBNull or any
                // other value leaves it unchecked. The text shows the code, two spaces and then
                // the name.
                clbInstr.Items.Add(row["InstrCode"] + "  " + row["InstrName"], row["IsSelected"] is bool && (bool)row["IsSelected"]);
            }

            btnOK.Name = "btnOK";
            btnOK.Text = "确定";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(190, 342, 75, 25);
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(275, 342, 75, 25);
            Controls.AddRange(new Control[] { clbInstr, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Runs on every close. It returns before touching anything unless DialogResult is OK, so
        /// Cancel or the close box leave the table and outputs unchanged.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (DialogResult != DialogResult.OK) return;
            var codes = new List<string>();
            var names = new List<string>();
            for (int i = 0; i < _rows.Count; i++)
            {
                bool ticked = clbInstr.GetItemChecked(i);
                // IsSelected is written for every row, so unticking an item clears a previous
                // true.
                _rows[i]["IsSelected"] = ticked;
                if (!ticked) continue;
                codes.Add(_rows[i]["InstrCode"].ToString());
                names.Add(_rows[i]["InstrName"].ToString());
            }
            // Example: with A01 and A03 ticked, SelectedCodes becomes "A01,A03", in the sorted
            // list order.
            SelectedCodes = string.Join(",", codes);
            SelectedNames = string.Join(",", names);
        }
    }
}
