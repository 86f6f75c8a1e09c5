using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ALSALIO.USampleInputsEx
{
    /// <summary>检测项目业务: the items of the sub-samples.</summary>
    public partial class SampItemBusiness
    {
        private readonly USampleInputsEx _owner;
        /// <summary>All items of LsItem; IsSelected marks those of the sub-sample being edited (SetSampItemToItems).</summary>
        public DataTable ItemDt = new DataTable("LsItem");
        /// <summary>A copy of one sub-sample's items (GetSampItemByDefaultView).</summary>
        public DataTable SampItemDtByView = new DataTable("SampItemByView");
        public string CurrentSampGuID = "";

        public SampItemBusiness(USampleInputsEx owner)
        {
            _owner = owner;
        }

        public DataTable SampItem { get { return _owner.SampleDs.Tables["LsSampItem"]; } }

        /// <summary>Shows only the items of that sub-sample in SampItem's default view.</summary>
        public void RowFilterBySampGuID(string sampGuID)
        {
            CurrentSampGuID = sampGuID;
            SampItem.DefaultView.RowFilter = USampleInputsEx.BySampGuID(sampGuID);
        }

        /// <summary>The item rows of a sub-sample (deleted rows left out).</summary>
        internal List<DataRow> RowsOf(string sampGuID)
        {
            return SampItem.Rows.Cast<DataRow>()
                .Where(r => r.RowState != DataRowState.Deleted && r["SampGuID"].ToString() == sampGuID).ToList();
        }

        /// <summary>The items of LsItem with those codes and all their parents up to the root.</summary>
        internal static DataTable ItemsWithParents(IEnumerable<string> codes)
        {
            return DbHelper.Query("with recursive it as (select * from \"LsItem\" where \"ItemCode\" = any(@p0) " +
                "union select p.* from \"LsItem\" p join it on p.\"ItemCode\" = it.\"ParentItemCode\") " +
                "select \"ItemCode\", \"ParentItemCode\", \"ItemName\", \"DeptName\" from it order by \"ItemCode\"", (object)codes.ToArray());
        }

        /// <summary>方法关联: the methods those items may use in the category, with standard values and department (the item's own when the link names none).</summary>
        internal static DataTable MethodLinks(string cateID, IEnumerable<string> codes)
        {
            return DbHelper.Query("select l.\"CateID\", l.\"ItemCode\", l.\"MethodID\", l.\"IsDefault\", l.\"GBCode\", l.\"GBValue\", l.\"Unit\", " +
                "l.\"ControlNo\", coalesce(l.\"DeptName\", i.\"DeptName\") as \"DeptName\", m.\"MethodName\", m.\"MethodRuleGB\", m.\"MethodRule\", " +
                "m.\"IsCANL\", m.\"IsCMA\" from \"LsMethodLink\" l join \"LsMethod\" m on m.\"MethodID\" = l.\"MethodID\" " +
                "join \"LsItem\" i on i.\"ItemCode\" = l.\"ItemCode\" " +
                "where l.\"CateID\" = @p0 and l.\"ItemCode\" = any(@p1) order by l.\"ItemCode\", l.\"MethodID\"", cateID ?? "", codes.ToArray());
        }

        /// <summary>The link of that item and method, else (useDefault) the item's default link, else null.</summary>
        internal static DataRow FindLink(DataTable links, string itemCode, object methodID, bool useDefault)
        {
            DataRow found = null;
            foreach (DataRow l in links.Rows)
            {
                if (l["ItemCode"].ToString() != itemCode) continue;
                if (methodID != DBNull.Value && methodID != null && Convert.ToInt32(l["MethodID"]) == Convert.ToInt32(methodID)) return l;
                if (useDefault && found == null && Convert.ToBoolean(l["IsDefault"])) found = l;
            }
            return found;
        }

        /// <summary>
        /// Method, standard values and department of an item row from a method link; with no link the method and
        /// standard are cleared and the department is the item's own (itemDept).
        /// </summary>
        internal static void ApplyLink(DataRow row, DataRow link, object itemDept)
        {
            foreach (string col in new[] { "GBCode", "GBValue", "Unit", "ControlNo", "MethodID", "MethodName", "MethodRuleGB", "MethodRule" })
                Set(row, col, link == null ? DBNull.Value : link[col]);
            Set(row, "IsCANL", link != null && Convert.ToBoolean(link["IsCANL"]));
            Set(row, "IsCMA", link != null && Convert.ToBoolean(link["IsCMA"]));
            Set(row, "DeptName", link != null && link["DeptName"] != DBNull.Value ? link["DeptName"] : itemDept ?? DBNull.Value);
        }

        /// <summary>Sets a value only when it differs, so an unchanged row does not count as an unsaved change.</summary>
        private static void Set(DataRow row, string col, object value)
        {
            if (!row[col].Equals(value)) row[col] = value;
        }

        /// <summary>
        /// Puts the items with those codes into the sub-sample, with the parents the tree needs; items it already
        /// has are kept as they are. New items take their default method of the category (none when cateID is null).
        /// </summary>
        internal void PutItems(string sampGuID, string cateID, IEnumerable<string> codes)
        {
            DataTable items = ItemsWithParents(codes);
            if (items.Rows.Count == 0) return;
            DataTable links = cateID == null ? null : MethodLinks(cateID, items.Rows.Cast<DataRow>().Select(r => r["ItemCode"].ToString()));
            HashSet<string> has = new HashSet<string>(RowsOf(sampGuID).Select(r => r["ItemCode"].ToString()));
            foreach (DataRow item in items.Rows)
            {
                string code = item["ItemCode"].ToString();
                if (has.Contains(code)) continue;
                DataRow row = SampItem.NewRow();
                row["SampGuID"] = sampGuID;
                row["ItemCode"] = code;
                row["ParentItemCode"] = item["ParentItemCode"];
                row["ItemName"] = item["ItemName"];
                ApplyLink(row, links == null ? null : FindLink(links, code, DBNull.Value, true), item["DeptName"]);
                SampItem.Rows.Add(row);
            }
        }
    }
}
