using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ALSALIO.USampleInputsEx
{
    public partial class USampleInputsEx
    {
        #region 子样品
        /// <summary>A new sub-sample of the current acceptance.</summary>
        public void AddSubSample()
        {
            _sampPubBusiness.SampPub.Rows.Add(_sampPubBusiness.NewSubSampleRow());
        }

        /// <summary>
        /// Copies of the given sub-samples (in their SubIDSort order) with their items and sampling instruments,
        /// each with a new SampGuID and the next SubIDSort and SubCode. A copy is in no group.
        /// </summary>
        public void CopySubSample(List<DataRowView> rows)
        {
            DataTable pub = _sampPubBusiness.SampPub;
            List<DataRow> sources = rows.Where(r => r != null).Select(r => r.Row)
                .OrderBy(r => r["SubIDSort"] == DBNull.Value ? 0 : Convert.ToInt32(r["SubIDSort"])).ToList();
            foreach (DataRow src in sources)
            {
                DataRow copy = _sampPubBusiness.NewSubSampleRow();
                foreach (DataColumn c in pub.Columns)
                {
                    if (c.ColumnName == "SampGuID" || c.ColumnName == "SubIDSort" || c.ColumnName == "SubCode" || c.ColumnName == "GroupNo")
                        continue;
                    copy[c] = src[c];
                }
                pub.Rows.Add(copy);
                string from = src["SampGuID"].ToString(), to = copy["SampGuID"].ToString();
                CopyChildRows(_sampPubBusiness._sampItemBusiness.SampItem, from, to);
                CopyChildRows(_sampPubBusiness.SampColInstr, from, to);
            }
        }

        private static void CopyChildRows(DataTable table, string fromSampGuID, string toSampGuID)
        {
            foreach (DataRow r in table.Select(BySampGuID(fromSampGuID)))
            {
                DataRow copy = table.NewRow();
                copy.ItemArray = r.ItemArray;
                copy["SampGuID"] = toSampGuID;
                table.Rows.Add(copy);
            }
        }

        /// <summary>A new sub-sample placed before the given one: it takes that row's SubIDSort, the rows from there on move down one.</summary>
        public void InsertSubSample(DataRowView row)
        {
            int sort = Convert.ToInt32(row.Row["SubIDSort"]);
            DataRow newRow = _sampPubBusiness.NewSubSampleRow();
            foreach (DataRow r in _sampPubBusiness.SampPub.Select("SubIDSort >= " + sort, "SubIDSort DESC"))
                r["SubIDSort"] = Convert.ToInt32(r["SubIDSort"]) + 1;
            newRow["SubIDSort"] = sort;
            _sampPubBusiness.SampPub.Rows.Add(newRow);
        }

        /// <summary>Removes the sub-sample with its items, sampling instruments and distribution.</summary>
        public void DeleteSubSample(DataRowView row)
        {
            string filter = BySampGuID(row.Row["SampGuID"].ToString());
            foreach (DataTable child in new[] { _sampPubBusiness._sampItemBusiness.SampItem, _sampPubBusiness.SampColInstr, SampleDs.Tables["LsSampDist"] })
                foreach (DataRow r in child.Select(filter))
                    r.Delete();
            // The row leaves from the end of the list: Mono's grid, losing its current row in the middle, makes current a
            // row that the list no longer holds
            row.Row["SubIDSort"] = int.MaxValue;
            row.Row.Delete();
        }

        /// <summary>The row and the one above it trade places in SubIDSort order.</summary>
        public void MoveUp(DataRow curr, DataRow prev)
        {
            SwapSort(curr, prev);
        }

        /// <summary>The row and the one below it trade places in SubIDSort order.</summary>
        public void MoveDown(DataRow curr, DataRow next)
        {
            SwapSort(curr, next);
        }

        private static void SwapSort(DataRow a, DataRow b)
        {
            object sort = a["SubIDSort"];
            a["SubIDSort"] = b["SubIDSort"];
            b["SubIDSort"] = sort;
        }

        /// <summary>Numbers the SubCode of the rows on from prevCode, one after another in grid order.</summary>
        public void ContinueNumber(string prevCode, List<DataRowViewIndex> rows)
        {
            string code = prevCode;
            foreach (DataRowViewIndex r in rows.OrderBy(x => x.Index))
            {
                code = NextCode(code);
                r.CurrentRowView.Row["SubCode"] = code;
            }
        }
        #endregion

        #region 分组
        /// <summary>False when one of the rows already has a group number.</summary>
        public bool TestIsHaveGroupNo(List<DataRowView> rows)
        {
            return rows.All(r => r.Row["GroupNo"] == DBNull.Value);
        }

        /// <summary>Gives the rows the next free group number (one above the highest in use).</summary>
        public void SetGroupnNo(List<DataRowView> rows)
        {
            int max = 0;
            foreach (DataRow r in _sampPubBusiness.SampPub.Select())
                if (r["GroupNo"] != DBNull.Value) max = Math.Max(max, Convert.ToInt32(r["GroupNo"]));
            foreach (DataRowView r in rows)
                r.Row["GroupNo"] = max + 1;
        }

        public void CancelGroup(List<DataRowView> rows)
        {
            foreach (DataRowView r in rows)
                r.Row["GroupNo"] = DBNull.Value;
        }

        /// <summary>Numbers the groups again from 1, in the SubIDSort order of their first sub-sample.</summary>
        public void RefGroupNo()
        {
            var numbers = new Dictionary<int, int>();
            foreach (DataRow r in _sampPubBusiness.SampPub.Select("", "SubIDSort ASC"))
            {
                if (r["GroupNo"] == DBNull.Value) continue;
                int old = Convert.ToInt32(r["GroupNo"]);
                if (!numbers.ContainsKey(old)) numbers.Add(old, numbers.Count + 1);
                if (old != numbers[old]) r["GroupNo"] = numbers[old];
            }
        }
        #endregion

        #region 采样设备
        /// <summary>Shows only that sub-sample's instruments in SampColInstr's default view and clears the ticks of InstrDt.</summary>
        public void GetSampColInstrByDefaultView(string sampGuID)
        {
            _sampPubBusiness.SampColInstr.DefaultView.RowFilter = BySampGuID(sampGuID);
            foreach (DataRow r in _sampPubBusiness.InstrDt.Rows)
                r["IsSelected"] = false;
        }

        /// <summary>Ticks in InstrDt the instruments of SampColInstr's default view; one no longer in the list is added to it.</summary>
        public void SetSampColInstrToInstr()
        {
            DataTable instr = _sampPubBusiness.InstrDt;
            foreach (DataRowView v in _sampPubBusiness.SampColInstr.DefaultView)
            {
                DataRow[] found = instr.Select("InstrCode = '" + v["InstrCode"].ToString().Replace("'", "''") + "'");
                if (found.Length > 0)
                {
                    found[0]["IsSelected"] = true;
                    continue;
                }
                DataRow row = instr.NewRow();
                row["InstrCode"] = v["InstrCode"];
                row["InstrName"] = v["InstrName"];
                row["IsSelected"] = true;
                instr.Rows.Add(row);
            }
        }

        /// <summary>
        /// Stores the instruments ticked in InstrDt as that sub-sample's SampColInstr rows, and their codes and
        /// names, joined, in its ColInstrCode and ColInstr.
        /// </summary>
        public void UpdateSampColInstr(string sampGuID)
        {
            DataTable colInstr = _sampPubBusiness.SampColInstr;
            List<DataRow> ticked = _sampPubBusiness.InstrDt.Select("IsSelected = true", "InstrCode").ToList();
            var codes = ticked.Select(r => r["InstrCode"].ToString()).ToList();
            foreach (DataRow r in colInstr.Select(BySampGuID(sampGuID)))
                if (!codes.Contains(r["InstrCode"].ToString())) r.Delete();
            var kept = colInstr.Select(BySampGuID(sampGuID)).Select(r => r["InstrCode"].ToString()).ToList();
            foreach (DataRow t in ticked)
            {
                if (kept.Contains(t["InstrCode"].ToString())) continue;
                DataRow row = colInstr.NewRow();
                row["SampGuID"] = sampGuID;
                row["InstrCode"] = t["InstrCode"];
                row["InstrName"] = t["InstrName"];
                colInstr.Rows.Add(row);
            }
            foreach (DataRow samp in _sampPubBusiness.SampPub.Select(BySampGuID(sampGuID)))
            {
                samp["ColInstrCode"] = string.Join(",", codes);
                samp["ColInstr"] = string.Join(",", ticked.Select(r => r["InstrName"].ToString()));
            }
        }
        #endregion
    }
}
