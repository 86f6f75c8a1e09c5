/*
 * Works on the sub-sample rows (LsSampPub in the owner's SampleDs) and fills the lookup lists for
 * them. The constructor creates a SampItemBusiness on the same owner; its CurrentSampGuID decides
 * which sub-sample GetSampPubCurrentRow returns. NewSubSampleRow builds a row with the next sort
 * number and code but does not add it, so the caller must add it to the table.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace ALSALIO.USampleInputsEx
{
    /// <summary>样品业务: the sub-samples, their lookups and instruments.</summary>
    public partial class SampPubBusiness
    {
        private readonly USampleInputsEx _owner;
        public SampItemBusiness _sampItemBusiness;
        public CodeRegulationsBusiness _codeRegulationsBusiness = new CodeRegulationsBusiness();
        public DataTable ColManDt = new DataTable("LsColMan");
        public DataTable ManufacturynDt = new DataTable("LsManufactury");
        public DataTable SampNameDt = new DataTable("SampName");
        public DataTable InstrDt = new DataTable("LsInstr");

        public SampPubBusiness(USampleInputsEx owner)
        {
            _owner = owner;
            _sampItemBusiness = new SampItemBusiness(owner);
        }

        public DataTable SampPub { get { return _owner.SampleDs.Tables["LsSampPub"]; } }
        public DataTable SampColInstr { get { return _owner.SampleDs.Tables["LsSampColInstr"]; } }

        internal void InitLookups()
        {
            DbHelper.Fill(ColManDt, "select * from \"LsColMan\" order by \"ColManName\"");
            DbHelper.Fill(ManufacturynDt, "select \"ClientID\", \"ClientName\" from \"LsManufactury\" order by \"ClientName\"");
            DbHelper.Fill(SampNameDt, "select \"SampName\", \"SampNo\" from \"LsSampInfo\" order by \"SampName\"");
            // Each instrument gets an IsSelected column set to false, for marking picks in the
            // list.
            DbHelper.Fill(InstrDt, "select *, false as \"IsSelected\" from \"LsInstr\" order by \"InstrCode\"");
        }

        /// <summary>The sub-sample whose items are shown (the item filter), else the first.</summary>
        public DataRow GetSampPubCurrentRow()
        {
            // Deleted rows are skipped because their fields can no longer be read; the first pass
            // looks for the filtered sub-sample, the second falls back to the first remaining row,
            // and null means there is none.
            foreach (DataRow row in SampPub.Rows)
                if (row.RowState != DataRowState.Deleted && row["SampGuID"].ToString() == _sampItemBusiness.CurrentSampGuID)
                    return row;
            foreach (DataRow row in SampPub.Rows)
                if (row.RowState != DataRowState.Deleted) return row;
            return null;
        }

        /// <summary>
        /// A new sub-sample row of the acceptance, with the next SubIDSort and the SubCode after the highest one
        /// (by its trailing number; the last row's when no code has one), so moved rows give no duplicate code.
        /// </summary>
        internal DataRow NewSubSampleRow()
        {
            int sort = 0;
            string lastCode = "";
            long highest = -1;
            // Select returns only current rows, not deleted ones, ordered by SubIDSort.
            foreach (DataRow r in SampPub.Select("", "SubIDSort ASC"))
            {
                // Keeps the largest SubIDSort seen; a row with a null SubIDSort leaves the running
                // value unchanged.
                sort = r["SubIDSort"] == DBNull.Value ? sort : Math.Max(sort, Convert.ToInt32(r["SubIDSort"]));
                string code = r["SubCode"].ToString();
                long number = TrailingNumber(code);
                // With >=, the later row in sort order wins ties, and a code with no trailing
                // number (-1) still becomes lastCode while no numbered code has been seen. Codes
                // "A1", "A3", "A2" give highest 3 and lastCode "A3".
                if (number >= highest) { highest = number; lastCode = code; }
            }
            DataRow row = SampPub.NewRow();
            row["SampGuID"] = Guid.NewGuid().ToString();
            // AcceptID and SampCode are copied only when an acceptance row exists.
            DataTable accept = _owner._acceptInfoBusiness.SampleAcceptInfo;
            if (accept.Rows.Count > 0)
            {
                row["AcceptID"] = accept.Rows[0]["AcceptID"];
                row["SampCode"] = accept.Rows[0]["SampCode"];
            }
            row["SubIDSort"] = sort + 1;
            // An empty lastCode (no rows, or an empty chosen code) makes the code the new sort
            // number, for example "1" for the first row.
            row["SubCode"] = lastCode == "" ? (sort + 1).ToString() : USampleInputsEx.NextCode(lastCode);
            return row;
        }

        /// <summary>
        /// Walks back over the final digits: "S-012" gives 12, "ABC" gives -1, and a digit run too
        /// long for a long also gives -1.
        /// </summary>
        private static long TrailingNumber(string code)
        {
            int end = code.Length;
            while (end > 0 && char.IsDigit(code[end - 1])) end--;
            long number;
            return end < code.Length && long.TryParse(code.Substring(end), out number) ? number : -1;
        }
    }
}
