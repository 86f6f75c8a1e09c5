using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Npgsql;

namespace ALSALIO.USampleInputsEx
{
    public partial class USampleInputsEx
    {
        /// <summary>Tables put into SampleDs for one save only (AddCodeTable, AddParamTable; DropCodeTable takes them out).</summary>
        public const string CodeTableName = "CodeTable";
        public const string ParamTableName = "ParamTable";

        #region 保存 提交
        /// <summary>The record must have its acceptance and at least one sub-sample.</summary>
        public bool ValidateData(ref string message)
        {
            message = "";
            if (_acceptInfoBusiness.SampleAcceptInfo.Rows.Count == 0)
            {
                message = "没有受理单信息！";
                return false;
            }
            if (CurrentRows(_sampPubBusiness.SampPub).Count == 0)
            {
                message = "请至少录入一个样品！";
                return false;
            }
            return true;
        }

        /// <summary>
        /// The numbering rules chosen for this save (SampCodeRule, AcceptCodeRule) with CodeRegulationsType and
        /// ReserveCode, as the table CodeTable of SampleDs.
        /// </summary>
        public void AddCodeTable(string sampCodeRule, string acceptCodeRule)
        {
            if (SampleDs.Tables.Contains(CodeTableName)) SampleDs.Tables.Remove(CodeTableName);
            CodeRegulationsBusiness rules = _sampPubBusiness._codeRegulationsBusiness;
            DataTable dt = new DataTable(CodeTableName);
            dt.Columns.Add("SampCodeRule", typeof(string));
            dt.Columns.Add("AcceptCodeRule", typeof(string));
            dt.Columns.Add("CodeRegulationsType", typeof(int));
            dt.Columns.Add("ReserveCode", typeof(string));
            dt.Rows.Add(sampCodeRule ?? "", acceptCodeRule ?? "", rules.CodeRegulationsType, rules.ReserveCode ?? "");
            SampleDs.Tables.Add(dt);
        }

        /// <summary>Takes the tables added for the save (CodeTable, ParamTable) out of SampleDs again.</summary>
        public void DropCodeTable()
        {
            foreach (string name in new[] { CodeTableName, ParamTableName })
                if (SampleDs.Tables.Contains(name)) SampleDs.Tables.Remove(name);
        }

        /// <summary>The parameters the save needs (UserID, UserName, FormType, FormConfigName), as the table ParamTable.</summary>
        public void AddParamTable()
        {
            if (SampleDs.Tables.Contains(ParamTableName)) SampleDs.Tables.Remove(ParamTableName);
            DataTable dt = new DataTable(ParamTableName);
            dt.Columns.Add("UserID", typeof(string));
            dt.Columns.Add("UserName", typeof(string));
            dt.Columns.Add("FormType", typeof(int));
            dt.Columns.Add("FormConfigName", typeof(string));
            dt.Rows.Add(UserID, UserName, _formType, _formConfigName ?? "");
            SampleDs.Tables.Add(dt);
        }

        /// <summary>
        /// Stores the record in one transaction: a new record first gets its SampCode (the reserved code, else the
        /// next number of the sample code rule) and its AcceptCode (the next number of the acceptance code rule);
        /// the acceptance is inserted or updated, its sub-samples, items, instruments and distribution are written
        /// anew. totalPrice is the sum of the item prices under the acceptance's charge scheme; info names the items
        /// that have no price there ("" when all have one).
        /// </summary>
        public void SaveSampInfo(ref string info, ref decimal totalPrice)
        {
            DataTable accept = _acceptInfoBusiness.SampleAcceptInfo;
            if (accept.Rows.Count == 0) throw new ApplicationException("没有受理单信息！");
            DataRow head = accept.Rows[0];
            DataRow code = SampleDs.Tables.Contains(CodeTableName) ? SampleDs.Tables[CodeTableName].Rows[0] : null;
            DataRow param = SampleDs.Tables.Contains(ParamTableName) ? SampleDs.Tables[ParamTableName].Rows[0] : null;

            var headValues = new Dictionary<string, object>();
            if (param != null)
            {
                if (Text(head, "RegManID") == "") headValues["RegManID"] = param["UserID"];
                if (Text(head, "RegManName") == "") headValues["RegManName"] = param["UserName"];
                if (Text(head, "FormConfigName") == "") headValues["FormConfigName"] = param["FormConfigName"];
            }

            List<DataRow> samples = CurrentRows(_sampPubBusiness.SampPub);
            var guids = new HashSet<string>(samples.Select(r => r["SampGuID"].ToString()));
            List<DataRow> items = CurrentRows(_sampPubBusiness._sampItemBusiness.SampItem).Where(r => guids.Contains(r["SampGuID"].ToString())).ToList();
            Dictionary<string, decimal> prices = ItemPrices(head["ChargeID"], items);

            string reserveUsed = null;
            using (NpgsqlConnection conn = DbHelper.Open())
            using (NpgsqlTransaction tx = conn.BeginTransaction())
            {
                if (_isNew)
                {
                    string sampRule = code == null ? "" : code["SampCodeRule"].ToString();
                    string acceptRule = code == null ? "" : code["AcceptCodeRule"].ToString();
                    string reserve = code == null ? "" : code["ReserveCode"].ToString();
                    if (code != null && Convert.ToInt32(code["CodeRegulationsType"]) == 0 && reserve != "")
                    {
                        headValues["SampCode"] = reserveUsed = reserve;
                        Execute(conn, tx, "update \"LsReserveCode\" set \"IsUsed\" = true where \"Code\" = @p0", reserve);
                    }
                    else if (sampRule != "")
                        headValues["SampCode"] = CodeRegulationsBusiness.TakeNextCode(_acceptInfoBusiness.SampCodeNumberingID, sampRule, conn, tx);
                    else
                        throw new ApplicationException("样品编号规则不能为空！");
                    if (acceptRule != "")
                        headValues["AcceptCode"] = CodeRegulationsBusiness.TakeNextCode(_acceptInfoBusiness.AcceptNumberingID, acceptRule, conn, tx);
                }
                object sampCode = headValues.ContainsKey("SampCode") ? headValues["SampCode"] : head["SampCode"];
                var sampValues = new Dictionary<string, object> { { "SampCode", sampCode } };

                Insert(conn, tx, "LsSampleAcceptInfo", head, headValues, "AcceptID");
                Execute(conn, tx, "delete from \"LsSampPub\" where \"AcceptID\" = @p0", head["AcceptID"]);
                foreach (DataRow r in samples)
                {
                    sampValues["AcceptID"] = head["AcceptID"];
                    Insert(conn, tx, "LsSampPub", r, sampValues, null);
                }
                foreach (DataRow r in items)
                {
                    decimal price;
                    Insert(conn, tx, "LsSampItem", r, new Dictionary<string, object> { { "Price", prices.TryGetValue(r["ItemCode"].ToString(), out price) ? (object)price : DBNull.Value } }, null);
                }
                foreach (string table in new[] { "LsSampColInstr", "LsSampDist" })
                    foreach (DataRow r in CurrentRows(SampleDs.Tables[table]))
                        if (guids.Contains(r["SampGuID"].ToString())) Insert(conn, tx, table, r, null, null);
                tx.Commit();

                if (reserveUsed != null)   // a reserved code serves once
                {
                    _sampPubBusiness._codeRegulationsBusiness.ReserveCode = "";
                    _sampPubBusiness._codeRegulationsBusiness.CodeRegulationsType = 1;
                }
                foreach (KeyValuePair<string, object> v in headValues) head[v.Key] = v.Value;
                foreach (DataRow r in samples)
                {
                    r["SampCode"] = sampCode;
                    r["AcceptID"] = head["AcceptID"];
                }
            }

            foreach (DataRow r in items)
            {
                decimal price;
                r["Price"] = prices.TryGetValue(r["ItemCode"].ToString(), out price) ? (object)price : DBNull.Value;
            }
            var noPrice = new List<string>();
            totalPrice = TotalPrice(items, noPrice);
            info = noPrice.Count == 0 ? "" : "以下项目没有价格：" + string.Join("、", noPrice);

            _isNew = false;
            _acceptID = head["AcceptID"].ToString();
            // The form ends the binding's edit of the acceptance before it saves, and Mono's CurrencyManager then shows
            // no later change of the row until it takes a row anew, as on opening a record: read the stored row back.
            DbHelper.Fill(accept, "select * from \"LsSampleAcceptInfo\" where \"AcceptID\" = @p0", _acceptID);
            SampleDs.AcceptChanges();
            // Bound controls that take the new codes on AcceptChanges write them straight back to the row (Mono's
            // Binding does so): the values are the stored ones, accept them too.
            SampleDs.AcceptChanges();
        }

        /// <summary>
        /// True while the record has unsaved changes (a new record counts as unsaved, so do edits still open on a row
        /// that change a value; Mono's bindings write back what they show, "" for an empty value, on opening a record).
        /// </summary>
        public bool NeedsSave()
        {
            return _isNew || SampleDs.HasChanges() ||
                SampleDs.Tables.Cast<DataTable>().Any(t => t.Rows.Cast<DataRow>().Any(r => r.HasVersion(DataRowVersion.Proposed) &&
                    t.Columns.Cast<DataColumn>().Any(c => r[c, DataRowVersion.Proposed].ToString() != r[c, DataRowVersion.Current].ToString())));
        }

        /// <summary>
        /// Turns the loaded record into a new one: a new AcceptID, new SampGuIDs (items and instruments follow
        /// their sub-sample), codes cleared, not submitted, accepted now by the current user, no distribution;
        /// every row is Added.
        /// </summary>
        public void CopySample()
        {
            foreach (DataTable dt in SampleDs.Tables) dt.AcceptChanges();
            DataTable accept = _acceptInfoBusiness.SampleAcceptInfo;
            if (accept.Rows.Count == 0) return;
            string acceptID = Guid.NewGuid().ToString();
            DataRow head = accept.Rows[0];
            head["AcceptID"] = acceptID;
            head["SampCode"] = DBNull.Value;
            head["AcceptCode"] = DBNull.Value;
            head["State"] = 0;
            head["SubmitDT"] = DBNull.Value;
            head["AcceptDT"] = DateTime.Now;
            head["RegManID"] = UserID;
            head["RegManName"] = UserName;
            head["FormConfigName"] = _formConfigName;

            var guids = new Dictionary<string, string>();
            foreach (DataRow r in _sampPubBusiness.SampPub.Rows)
            {
                string guid = Guid.NewGuid().ToString();
                guids[r["SampGuID"].ToString()] = guid;
                r["SampGuID"] = guid;
                r["AcceptID"] = acceptID;
                r["SampCode"] = DBNull.Value;
            }
            foreach (string table in new[] { "LsSampItem", "LsSampColInstr" })
                foreach (DataRow r in SampleDs.Tables[table].Rows)
                    r["SampGuID"] = guids[r["SampGuID"].ToString()];
            SampleDs.Tables["LsSampDist"].Clear();

            foreach (DataTable dt in SampleDs.Tables)
            {
                dt.AcceptChanges();
                foreach (DataRow r in dt.Rows) r.SetAdded();
            }
            SampItemBusiness items = _sampPubBusiness._sampItemBusiness;
            string current;
            if (guids.TryGetValue(items.CurrentSampGuID, out current)) items.RowFilterBySampGuID(current);
            _acceptID = "";
            _isNew = true;
        }

        /// <summary>The rows of the sheet uExcelInput.FileName as new sub-samples (see UExcelInput.ColumnOf).</summary>
        public void ImportExcel()
        {
            DataTable sheet = UExcelInput.ReadSheet(uExcelInput.FileName);
            DataTable pub = _sampPubBusiness.SampPub;
            foreach (DataRow line in sheet.Rows)
            {
                DataRow row = _sampPubBusiness.NewSubSampleRow();
                foreach (DataColumn c in sheet.Columns)
                {
                    string column = UExcelInput.ColumnOf(c.ColumnName);
                    if (column == null || !pub.Columns.Contains(column) || line[c] == DBNull.Value) continue;
                    row[column] = pub.Columns[column].DataType == typeof(string) ? line[c].ToString() : line[c];
                }
                pub.Rows.Add(row);
            }
        }

        /// <summary>Marks the stored acceptance submitted (State 1, SubmitDT now).</summary>
        public void CompleteWorkItem()
        {
            DataTable accept = _acceptInfoBusiness.SampleAcceptInfo;
            if (accept.Rows.Count == 0) throw new ApplicationException("没有受理单信息！");
            DateTime now = DateTime.Now;
            DataRow head = accept.Rows[0];
            if (DbHelper.Execute("update \"LsSampleAcceptInfo\" set \"State\" = 1, \"SubmitDT\" = @p1 where \"AcceptID\" = @p0", head["AcceptID"], now) == 0)
                throw new ApplicationException("受理单尚未保存！");
            head["State"] = 1;
            head["SubmitDT"] = now;
            head.AcceptChanges();
        }
        #endregion

        #region 保存用
        internal static List<DataRow> CurrentRows(DataTable dt)
        {
            return dt.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached).ToList();
        }

        private static string Text(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) ? row[column].ToString() : "";
        }

        /// <summary>An item whose code is the ParentItemCode of another item of its sub-sample (a group, not priced itself).</summary>
        private static bool IsParentItem(DataRow item, IList<DataRow> items)
        {
            return items.Any(r => r["SampGuID"].ToString() == item["SampGuID"].ToString() && r["ParentItemCode"].ToString() == item["ItemCode"].ToString());
        }

        /// <summary>ItemCode → Price of LsItemPrice under that charge scheme, for those items.</summary>
        private static Dictionary<string, decimal> ItemPrices(object chargeID, List<DataRow> items)
        {
            var prices = new Dictionary<string, decimal>();
            if (chargeID == null || chargeID == DBNull.Value || items.Count == 0) return prices;
            string[] codes = items.Select(r => r["ItemCode"].ToString()).Distinct().ToArray();
            foreach (DataRow r in DbHelper.Query("select \"ItemCode\", \"Price\" from \"LsItemPrice\" where \"ChargeID\" = @p0 and \"ItemCode\" = any(@p1)",
                Convert.ToInt32(chargeID), codes).Rows)
                prices[r["ItemCode"].ToString()] = Convert.ToDecimal(r["Price"]);
            return prices;
        }

        internal static int Execute(NpgsqlConnection conn, NpgsqlTransaction tx, string sql, params object[] args)
        {
            using (NpgsqlCommand cmd = DbHelper.Command(conn, sql, args))
            {
                cmd.Transaction = tx;
                return cmd.ExecuteNonQuery();
            }
        }

        private static readonly Dictionary<string, string[]> _dbColumns = new Dictionary<string, string[]>();

        /// <summary>The columns the database table has.</summary>
        private static string[] DbColumns(NpgsqlConnection conn, NpgsqlTransaction tx, string table)
        {
            lock (_dbColumns)
            {
                string[] names;
                if (_dbColumns.TryGetValue(table, out names)) return names;
                using (NpgsqlCommand cmd = DbHelper.Command(conn, "select * from \"" + table + "\" limit 0", new object[0]))
                {
                    cmd.Transaction = tx;
                    using (NpgsqlDataReader reader = cmd.ExecuteReader())
                        names = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray();
                }
                _dbColumns[table] = names;
                return names;
            }
        }

        /// <summary>
        /// Inserts the row's values (values overrides some) into the table's columns that the row has, leaving empty
        /// ones to the column's default; with conflictKey, an existing row of that key is updated instead (empty
        /// values included).
        /// </summary>
        internal static void Insert(NpgsqlConnection conn, NpgsqlTransaction tx, string table, DataRow row, Dictionary<string, object> values, string conflictKey)
        {
            var columns = new List<string>();
            var args = new List<object>();
            foreach (string c in DbColumns(conn, tx, table))
            {
                object v = values != null && values.ContainsKey(c) ? values[c] : row.Table.Columns.Contains(c) ? row[c] : null;
                if (v == null || (v == DBNull.Value && conflictKey == null)) continue;   // a new row takes the column's default
                columns.Add(c);
                args.Add(v);
            }
            string sql = "insert into \"" + table + "\" (" + string.Join(", ", columns.Select(c => "\"" + c + "\"")) + ") values (" +
                string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")";
            if (conflictKey != null)
                sql += " on conflict (\"" + conflictKey + "\") do update set " +
                    string.Join(", ", columns.Where(c => c != conflictKey).Select(c => "\"" + c + "\" = excluded.\"" + c + "\""));
            Execute(conn, tx, sql, args.ToArray());
        }
        #endregion
    }
}
