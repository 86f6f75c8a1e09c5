using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using SmartFrame.UI.WinControls;

namespace ALSALIO.USampleInputsEx
{
    /// <summary>样品导入: finds earlier samples to copy into a new acceptance.</summary>
    public class USampleImport
    {
        public string _formType = "";
        public DataRowView _selectedSample;
        public DataTable SampDtInfo = new DataTable("SampInfo");

        public DataRowView SelectedSample { get { return _selectedSample; } }

        public DataView GetLazyBindData(SimpInput sender, string inputText, int pageIndex)
        {
            return USampleInputsEx.LazyBind(sender, inputText, pageIndex);
        }

        /// <summary>
        /// The stored samples that meet the filters (each one optional: "" or null leaves it out), newest first, into
        /// SampDtInfo: SampCode, SubCode, SampName, CateNames, Delegation, ColFrom, Manuf, AcceptID, SampGuID, AcceptDT.
        /// Codes, delegation, manufacturer and name match by part; the dates bound the acceptance day.
        /// </summary>
        public void GetSampInfo(string sampCode, string cateID, string delegation, string manuf, string sampName, DateTime? from, DateTime? to)
        {
            var args = new List<object>();
            var where = new StringBuilder(" where true");
            Func<object, string> arg = v => { args.Add(v); return "@p" + (args.Count - 1); };
            if (!string.IsNullOrEmpty(sampCode)) where.Append(" and a.\"SampCode\" ilike " + arg("%" + sampCode + "%"));
            if (!string.IsNullOrEmpty(cateID)) where.Append(" and p.\"CateID\" = " + arg(cateID));
            if (!string.IsNullOrEmpty(delegation)) where.Append(" and a.\"Delegation\" ilike " + arg("%" + delegation + "%"));
            if (!string.IsNullOrEmpty(manuf)) where.Append(" and p.\"Manuf\" ilike " + arg("%" + manuf + "%"));
            if (!string.IsNullOrEmpty(sampName)) where.Append(" and p.\"SampName\" ilike " + arg("%" + sampName + "%"));
            if (from.HasValue) where.Append(" and a.\"AcceptDT\" >= " + arg(from.Value.Date));
            if (to.HasValue) where.Append(" and a.\"AcceptDT\" < " + arg(to.Value.Date.AddDays(1)));
            if (!string.IsNullOrEmpty(_formType)) where.Append(" and a.\"FormConfigName\" = " + arg(_formType));
            DbHelper.Fill(SampDtInfo, "select a.\"SampCode\", p.\"SubCode\", p.\"SampName\", p.\"CateNames\", a.\"Delegation\", a.\"ColFrom\", " +
                "p.\"Manuf\", a.\"AcceptID\", p.\"SampGuID\", a.\"AcceptDT\" from \"LsSampPub\" p join \"LsSampleAcceptInfo\" a on a.\"AcceptID\" = p.\"AcceptID\"" +
                where + " order by a.\"AcceptDT\" desc, a.\"SampCode\", p.\"SubIDSort\"", args.ToArray());
        }
    }
}
