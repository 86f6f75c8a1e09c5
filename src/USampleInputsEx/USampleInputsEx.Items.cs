using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ALSALIO.USampleInputsEx
{
    public partial class USampleInputsEx
    {
        #region 检测项目
        private SampItemBusiness Items { get { return _sampPubBusiness._sampItemBusiness; } }

        /// <summary>按标准取项目: the items the category's standard prescribes (LsCateStdItem), with their default method.</summary>
        public void GetSampItemByStandard(string cateID, string sampGuID)
        {
            DataTable std = DbHelper.Query("select \"ItemCode\" from \"LsCateStdItem\" where \"CateID\" = @p0", cateID);
            Items.PutItems(sampGuID, cateID, std.Rows.Cast<DataRow>().Select(r => r["ItemCode"].ToString()));
        }

        /// <summary>A copy of the sub-sample's items in SampItemDtByView.</summary>
        public void GetSampItemByDefaultView(string sampGuID)
        {
            DataView view = new DataView(Items.SampItem, BySampGuID(sampGuID), "", DataViewRowState.CurrentRows);
            Items.SampItemDtByView = view.ToTable("SampItemByView");
        }

        /// <summary>All items of LsItem in ItemDt, those of SampItemDtByView marked IsSelected.</summary>
        public void SetSampItemToItems()
        {
            DbHelper.Fill(Items.ItemDt, "select \"ItemCode\", \"ParentItemCode\", \"ItemName\", \"DeptName\", false as \"IsSelected\" " +
                "from \"LsItem\" order by \"ItemCode\"");
            HashSet<string> has = new HashSet<string>(Items.SampItemDtByView.Rows.Cast<DataRow>().Select(r => r["ItemCode"].ToString()));
            foreach (DataRow row in Items.ItemDt.Rows)
                if (has.Contains(row["ItemCode"].ToString())) row["IsSelected"] = true;
        }

        /// <summary>
        /// The items ticked in ItemDt go into the sub-sample (with their parents), the unticked ones leave it,
        /// except the parents the ticked ones need.
        /// </summary>
        public void SampItemMergeSampItemView(string sampGuID)
        {
            List<string> ticked = Items.ItemDt.Rows.Cast<DataRow>().Where(r => Convert.ToBoolean(r["IsSelected"]))
                .Select(r => r["ItemCode"].ToString()).ToList();
            HashSet<string> keep = new HashSet<string>(SampItemBusiness.ItemsWithParents(ticked).Rows.Cast<DataRow>().Select(r => r["ItemCode"].ToString()));
            HashSet<string> offered = new HashSet<string>(Items.ItemDt.Rows.Cast<DataRow>().Select(r => r["ItemCode"].ToString()));
            foreach (DataRow row in Items.RowsOf(sampGuID))
            {
                string code = row["ItemCode"].ToString();
                if (offered.Contains(code) && !keep.Contains(code)) row.Delete();
            }
            Items.PutItems(sampGuID, null, ticked);
        }

        /// <summary>
        /// 刷新方法和标准: each item of the sub-sample takes its standard values, department and method from its
        /// method link of the category — the link of its present method when the category allows it, else its
        /// default link; an item with no such link loses its method and standard.
        /// </summary>
        public void RefreshMethodStandDataDispose(string cateID, string sampGuID)
        {
            List<DataRow> rows = Items.RowsOf(sampGuID);
            if (rows.Count == 0) return;
            List<string> codes = rows.Select(r => r["ItemCode"].ToString()).ToList();
            DataTable links = SampItemBusiness.MethodLinks(cateID, codes);
            DataTable items = DbHelper.Query("select \"ItemCode\", \"DeptName\" from \"LsItem\" where \"ItemCode\" = any(@p0)", (object)codes.ToArray());
            foreach (DataRow row in rows)
            {
                DataRow item = items.Rows.Cast<DataRow>().FirstOrDefault(i => i["ItemCode"].ToString() == row["ItemCode"].ToString());
                SampItemBusiness.ApplyLink(row, SampItemBusiness.FindLink(links, row["ItemCode"].ToString(), row["MethodID"], true),
                    item == null ? row["DeptName"] : item["DeptName"]);
            }
        }

        /// <summary>从模板取项目: the items of template mId go into the sub-sample, with their default method.</summary>
        public void GetSampItemByModeID(string mId, string cateID, string sampGuID)
        {
            DataTable detail = DbHelper.Query("select \"ItemCode\" from \"LsItemModelDetail\" where \"MId\" = @p0", Convert.ToInt32(mId));
            Items.PutItems(sampGuID, cateID, detail.Rows.Cast<DataRow>().Select(r => r["ItemCode"].ToString()));
        }

        /// <summary>
        /// 重选方法: guidList carries the item codes the new method is for, comma separated — the item chosen in
        /// the tree with the items under it in the sub-sample shown. The method dialog lists the methods of those
        /// items, and SetReMethodInfo sets the chosen one on them.
        /// </summary>
        public void SaveTemParaInfo(ref string guidList, string itemCode)
        {
            SaveTemParaInfo(ref guidList, new List<string> { itemCode });
        }

        /// <summary>guidList: the checked item codes with the items under them (see the other overload).</summary>
        public void SaveTemParaInfo(ref string guidList, List<string> itemCodes)
        {
            List<DataRow> rows = Items.RowsOf(Items.CurrentSampGuID);
            List<string> codes = new List<string>();
            Queue<string> next = new Queue<string>(itemCodes);
            while (next.Count > 0)
            {
                string code = next.Dequeue();
                if (codes.Contains(code)) continue;
                codes.Add(code);
                foreach (DataRow r in rows)
                    if (r["ParentItemCode"].ToString() == code) next.Enqueue(r["ItemCode"].ToString());
            }
            guidList = string.Join(",", codes);
        }

        /// <summary>The chosen method (a row of the method dialog) on the items of guidList that may use it.</summary>
        public void SetReMethodInfo(string guidList, string sampGuID, string itemCode, DataRowView method)
        {
            SetReMethodInfo(guidList, sampGuID, new List<string> { itemCode }, method);
        }

        /// <summary>The chosen method on the items of guidList (and itemCodes) that its category links allow.</summary>
        public void SetReMethodInfo(string guidList, string sampGuID, List<string> itemCodes, DataRowView method)
        {
            List<string> codes = (guidList ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Union(itemCodes).ToList();
            DataTable links = SampItemBusiness.MethodLinks(method["CateID"].ToString(), codes);
            foreach (DataRow row in Items.RowsOf(sampGuID))
            {
                if (!codes.Contains(row["ItemCode"].ToString())) continue;
                DataRow link = SampItemBusiness.FindLink(links, row["ItemCode"].ToString(), method["MethodID"], false);
                if (link != null) SampItemBusiness.ApplyLink(row, link, row["DeptName"]);
            }
        }

        /// <summary>删除: the checked items leave the sub-sample.</summary>
        public void DeleSelectSampItem(string sampGuID, List<string> itemCodes)
        {
            foreach (DataRow row in Items.RowsOf(sampGuID))
                if (itemCodes.Contains(row["ItemCode"].ToString())) row.Delete();
        }
        #endregion
    }
}
