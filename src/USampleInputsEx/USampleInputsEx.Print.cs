using System;
using System.Collections.Generic;
using System.Data;
using ALSALIO.Report;

namespace ALSALIO.USampleInputsEx
{
    public partial class USampleInputsEx
    {
        #region 打印
        private const string ReportAcceptSql = "select * from \"LsSampleAcceptInfo\" where \"AcceptID\" = @p0";
        private const string ReportSampSql = "select * from \"LsSampPub\" where \"AcceptID\" = @p0 order by \"SubIDSort\"";
        // Each item of the sub-samples with its price under the acceptance's charge scheme (null: no price).
        private const string ReportItemSql =
            "select p.\"SampGuID\", p.\"SampCode\", p.\"SubCode\", p.\"SampName\", i.\"ItemCode\", i.\"ParentItemCode\", i.\"ItemName\", " +
            "i.\"DeptName\", i.\"GBCode\", i.\"GBValue\", i.\"Unit\", i.\"MethodName\", i.\"MethodRuleGB\", ip.\"Price\" " +
            "from \"LsSampItem\" i join \"LsSampPub\" p on p.\"SampGuID\" = i.\"SampGuID\" join \"LsSampleAcceptInfo\" a on a.\"AcceptID\" = p.\"AcceptID\" " +
            "left join \"LsItemPrice\" ip on ip.\"ChargeID\" = a.\"ChargeID\" and ip.\"ItemCode\" = i.\"ItemCode\" " +
            "where p.\"AcceptID\" = @p0 order by p.\"SubIDSort\", i.\"ItemCode\"";
        private const string ReportLabelSql =
            "select p.\"SampCode\", p.\"SubCode\", p.\"SampName\", p.\"CateNames\", p.\"Amount\", p.\"Unit\", p.\"SaveCondition\", " +
            "a.\"AcceptCode\", a.\"Delegation\", a.\"AcceptDT\", a.\"TestDue\" " +
            "from \"LsSampPub\" p join \"LsSampleAcceptInfo\" a on a.\"AcceptID\" = p.\"AcceptID\" where p.\"AcceptID\" = @p0 order by p.\"SubIDSort\"";
        private const string ReportLiuYangSql =
            "select d.\"DeptName\", d.\"Quantity\", p.\"SampCode\", p.\"SubCode\", p.\"SampName\", p.\"SampNum\", p.\"ReserveTime\", " +
            "p.\"SaveCondition\", a.\"AcceptCode\", a.\"AcceptDT\" " +
            "from \"LsSampDist\" d join \"LsSampPub\" p on p.\"SampGuID\" = d.\"SampGuID\" join \"LsSampleAcceptInfo\" a on a.\"AcceptID\" = p.\"AcceptID\" " +
            "where p.\"AcceptID\" = @p0";

        /// <summary>委托协议书: the acceptance, its sub-samples and their items with prices.</summary>
        public void PrintConsign() { PrintReport("委托协议书", null); }

        /// <summary>送检单: the acceptance, its sub-samples and their items.</summary>
        public void PrintSendExam() { PrintReport("送检单", null); }

        /// <summary>标签: one label per sub-sample.</summary>
        public void PrintLesgin() { PrintReport("标签", null); }

        /// <summary>划价单: the acceptance with its total and the price of each item.</summary>
        public void PrintPrice() { PrintReport("划价单", null); }

        /// <summary>留样标签 may be printed when the system parameter IsErrorPrint is "1".</summary>
        public bool IsErrorPrint()
        {
            return GetSystemMangaeParams("IsErrorPrint") == "1";
        }

        /// <summary>The message naming the sub-samples without a retained quantity (留样数量, SampNum); "" when all have one.</summary>
        public string IsReservedNums()
        {
            DataTable dt = DbHelper.Query("select \"SubCode\", \"SampName\" from \"LsSampPub\" where \"AcceptID\" = @p0 " +
                "and coalesce(trim(\"SampNum\"), '') in ('', '0') order by \"SubIDSort\"", ReportAcceptID);
            if (dt.Rows.Count == 0) return "";
            var names = new List<string>();
            foreach (DataRow row in dt.Rows)
                names.Add(row["SubCode"] + "(" + row["SampName"] + ")");
            return "样品" + string.Join("、", names) + "没有留样数量，不能打印留样标签！";
        }

        /// <summary>留样标签 of the samples distributed to that department.</summary>
        public void PrintLiuYang(string deptName) { PrintReport("留样标签", deptName); }

        private string ReportAcceptID
        {
            get { return _acceptInfoBusiness.SampleAcceptInfo.Rows[0]["AcceptID"].ToString(); }
        }

        private void PrintReport(string rptType, string deptName)
        {
            ReportPrinter.Print(GetReportData(rptType, ReportAcceptID, deptName), rptType);
        }

        /// <summary>
        /// The data of a report of the saved acceptance: 委托协议书, 送检单, 标签, 划价单 or 留样标签 (of deptName, or of
        /// every department when it is null). Also used by printing by template.
        /// </summary>
        public static DataSet GetReportData(string rptType, string acceptID, string deptName)
        {
            var ds = new DataSet();
            switch (rptType)
            {
                case "标签":
                    AddReportTable(ds, "Label", ReportLabelSql, acceptID);
                    break;
                case "留样标签":
                    if (deptName == null)
                        AddReportTable(ds, "LiuYang", ReportLiuYangSql + " order by p.\"SubIDSort\", d.\"DeptName\"", acceptID);
                    else
                        AddReportTable(ds, "LiuYang", ReportLiuYangSql + " and d.\"DeptName\" = @p1 order by p.\"SubIDSort\"", acceptID, deptName);
                    break;
                case "送检单":
                    AddReportTable(ds, "LsSampleAcceptInfo", ReportAcceptSql, acceptID);
                    AddReportTable(ds, "LsSampPub", ReportSampSql, acceptID);
                    AddReportTable(ds, "LsSampItem", ReportItemSql, acceptID).Columns.Remove("Price");
                    break;
                default:    // 委托协议书, 划价单 (without the sub-samples): the acceptance with the total of its item prices
                    DataTable accept = AddReportTable(ds, "LsSampleAcceptInfo", ReportAcceptSql, acceptID);
                    if (rptType != "划价单") AddReportTable(ds, "LsSampPub", ReportSampSql, acceptID);
                    DataTable items = AddReportTable(ds, "LsSampItem", ReportItemSql, acceptID);
                    accept.Columns.Add("TotalPrice", typeof(decimal));
                    foreach (DataRow row in accept.Rows) row["TotalPrice"] = TotalPrice(items.Select(), new List<string>());
                    break;
            }
            return ds;
        }

        /// <summary>
        /// The total of the items' prices (Price; DBNull: none); noPrice gets the names, each once, of the items
        /// without a price, leaving out groups (an item that is the parent of another of its sub-sample is not priced itself).
        /// </summary>
        public static decimal TotalPrice(IList<DataRow> items, List<string> noPrice)
        {
            decimal total = 0;
            foreach (DataRow r in items)
            {
                if (r["Price"] != DBNull.Value) total += Convert.ToDecimal(r["Price"]);
                else if (!IsParentItem(r, items) && !noPrice.Contains(r["ItemName"].ToString()))
                    noPrice.Add(r["ItemName"].ToString());
            }
            return total;
        }

        /// <summary>The items of the acceptance with their prices under its charge scheme (实时划价).</summary>
        public static DataTable GetItemPriceDt(string acceptID)
        {
            return DbHelper.Query(ReportItemSql, acceptID);
        }

        private static DataTable AddReportTable(DataSet ds, string name, string sql, params object[] args)
        {
            DataTable dt = DbHelper.Query(sql, args);
            dt.TableName = name;
            ds.Tables.Add(dt);
            return dt;
        }
        #endregion
    }
}
