/*
 * Keeps the owner's DistAssignDt in step with the departments named on the sub-samples' items and
 * writes its changes to LsSampDist. AutoAssign needs the samples saved first; it builds the wanted
 * pairs of sub-sample and department, deletes rows that are not wanted, adds the missing ones with
 * quantity 1, then stores the changes. EditAmount stores changes already made to the table. Store
 * writes every pending row in one transaction and then accepts the changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Npgsql;

namespace ALSALIO.USampleInputsEx
{
    /// <summary>样品分配业务: the distribution of the sub-samples to the departments (LsSampDist).</summary>
    public partial class SampleAssignBusiness
    {
        private readonly USampleInputsAssignEx _owner;

        public SampleAssignBusiness(USampleInputsAssignEx owner)
        {
            _owner = owner;
        }

        /// <summary>Shows only the distribution rows of that sub-sample.</summary>
        public void RowFilterDistDetailBySampGuID(string sampGuID)
        {
            _owner.DistAssignDt.DefaultView.RowFilter = USampleInputsEx.BySampGuID(sampGuID);
        }

        /// <summary>Rows for the departments of each stored sub-sample's items, in the table and the database.</summary>
        public void AutoAssign()
        {
            // Throws an ApplicationException while the owner reports unsaved changes.
            if (_owner.NeedsSave()) throw new ApplicationException("请先保存样品!");
            DataTable dist = _owner.DistAssignDt;
            var wanted = new HashSet<string>();
            foreach (DataRow sample in USampleInputsEx.CurrentRows(_owner._sampPubBusiness.SampPub))
            {
                string guid = sample["SampGuID"].ToString();
                foreach (DataRow item in USampleInputsEx.CurrentRows(_owner._sampPubBusiness._sampItemBusiness.SampItem))
                {
                    string dept = item["DeptName"].ToString().Trim();
                    // Each pair is keyed as SampGuID, a newline, then DeptName, and blank
                    // departments are skipped. A sample g1 whose items name 化学, 化学 and 微生物 gives
                    // two keys.
                    if (item["SampGuID"].ToString() == guid && dept != "") wanted.Add(guid + "\n" + dept);
                }
            }
            foreach (DataRow r in USampleInputsEx.CurrentRows(dist))
                if (!wanted.Remove(r["SampGuID"] + "\n" + r["DeptName"])) r.Delete();
            // Missing pairs are added in key order.
            foreach (string key in wanted.OrderBy(k => k))
            {
                string[] parts = key.Split('\n');
                DataRow r = dist.NewRow();
                r["DistID"] = Guid.NewGuid().ToString();
                r["SampGuID"] = parts[0];
                r["DeptName"] = parts[1];
                r["Quantity"] = 1;
                dist.Rows.Add(r);
            }
            Store();
        }

        /// <summary>Stores the changed quantities.</summary>
        public void EditAmount()
        {
            Store();
        }

        /// <summary>Writes the added, changed and deleted distribution rows in one transaction.</summary>
        private void Store()
        {
            DataTable dist = _owner.DistAssignDt;
            using (NpgsqlConnection conn = DbHelper.Open())
            using (NpgsqlTransaction tx = conn.BeginTransaction())
            {
                foreach (DataRow r in dist.Rows)
                {
                    if (r.RowState == DataRowState.Deleted)
                        USampleInputsEx.Execute(conn, tx, "delete from \"LsSampDist\" where \"DistID\" = @p0", r["DistID", DataRowVersion.Original]);
                    else if (r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified)
                        USampleInputsEx.Insert(conn, tx, "LsSampDist", r, null, "DistID");
                }
                // Commit is reached only if every statement succeeds. Otherwise the transaction is
                // disposed without a commit and AcceptChanges is skipped, so the rows stay
                // pending.
                tx.Commit();
            }
            // Accepting the changes removes the deleted rows and marks the rest unchanged, so the
            // next Store does not write them again.
            dist.AcceptChanges();
        }
    }
}
