/*
 * Tests drive the sample acceptance form's price and print buttons against acceptance records
 * written straight into the database. Record builds the shared fixture: one sub-sample under
 * charge scheme 1 with three items, two of them priced. Dist adds distribution rows. Print clicks
 * a button, answers its dialogs and loads the XML file named in the last message into a DataSet.
 * Each test opens the form on its acceptance and disposes it in finally, and tests that change
 * SysParam or LsRptTemplate undo the change there too.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ALSALIO.USampleInputsEx;
using Xunit;

namespace SampleInputsEx.Tests
{
    /// <summary>Real-time price, the prints and printing by template, on records stored in the database.</summary>
    public class PrintTests
    {
        /// <summary>
        /// The one message every print button must show once tsbNew has put the form into its new,
        /// unsaved state.
        /// </summary>
        private const string SaveFirst = "请先保存样品!";

        /// <summary>
        /// A stored acceptance under charge scheme 1 with one sub-sample (no 留样数量) and three items:
        /// priced 12.50 and 30.00, the third without a price. Returns the AcceptID.
        /// </summary>
        private static string Record(out string sampGuID, out string cateID)
        {
            // cateID is passed back so the template test can register a template under this
            // acceptance's own category.
            cateID = Data.Id("C");
            string acceptID = Data.Acceptance("打印测试委托单位", "打印苹果", cateID);
            // The acceptance is expected to hold a single LsSampPub row, so its SampGuID is where
            // the items are attached.
            sampGuID = (string)DbHelper.Scalar("select \"SampGuID\" from \"LsSampPub\" where \"AcceptID\" = @p0", acceptID);
            // ChargeID 1 matches the ChargeID of the LsItemPrice rows below, so the items' prices
            // resolve under this acceptance's scheme.
            DbHelper.Execute("update \"LsSampleAcceptInfo\" set \"ChargeID\" = 1, \"ChargeName\" = '标准收费' where \"AcceptID\" = @p0", acceptID);
            // A null entry gets no LsItemPrice row, which leaves the third item unpriced, so the
            // expected total is 12.50 + 30.00 = 42.50.
            var prices = new object[] { 12.5m, 30m, null };
            string itemCodePrefix = Data.Id("I");
            for (int i = 0; i < prices.Length; i++)
            {
                // The codes are the prefix followed by 0, 1 and 2, and the item names are 项目1 to
                // 项目3 because the name uses i + 1.
                string itemCode = itemCodePrefix + i;
                DbHelper.Execute("insert into \"LsSampItem\" (\"SampGuID\", \"ItemCode\", \"ItemName\", \"DeptName\") values (@p0, @p1, @p2, '理化室')",
                    sampGuID, itemCode, "项目" + (i + 1));
                if (prices[i] != null)
                    DbHelper.Execute("insert into \"LsItemPrice\" (\"ChargeID\", \"ItemCode\", \"Price\") values (1, @p0, @p1)", itemCode, prices[i]);
            }
            return acceptID;
        }

        private static string Record()
        {
            string sampGuID, cateID;
            return Record(out sampGuID, out cateID);
        }

        /// <summary>
        /// Each row gets a fresh DistID from Guid.NewGuid, so one sample can be given several
        /// departments without a key clash.
        /// </summary>
        private static void Dist(string sampGuID, string deptName, int quantity)
        {
            DbHelper.Execute("insert into \"LsSampDist\" (\"DistID\", \"SampGuID\", \"DeptName\", \"Quantity\") values (@p0, @p1, @p2, @p3)",
                Guid.NewGuid().ToString(), sampGuID, deptName, quantity);
        }

        /// <summary>Clicks the print button, confirms the report engine's message and reads the file it names.</summary>
        private static DataSet Print(Form form, string button, params Action<Form>[] answers)
        {
            // Ui.Ok is appended after the caller's answers so the report engine's closing message
            // is confirmed, and that message comes last in said.
            List<string> said = Ui.Answering(() => Ui.Click(form, button), answers.Concat(new[] { Ui.Ok }).ToArray());
            string message = said.Last();
            Assert.StartsWith("报表“", message);
            // The path is everything after the marker, and 5 is the marker's length in characters.
            string path = message.Substring(message.IndexOf("已输出到：", StringComparison.Ordinal) + 5);
            var ds = new DataSet();
            ds.ReadXml(path);
            // The output file is deleted as soon as it has been read, so repeated runs leave no
            // report files behind.
            File.Delete(path);
            // The message is kept with the data so callers can check which report or template was
            // used.
            ds.ExtendedProperties["Message"] = message;
            return ds;
        }

        private static decimal[] Prices(DataTable items)
        {
            // A missing price becomes -1 so the result fits a decimal array; for example, items
            // priced 12.5, 30 and nothing give {12.5, 30, -1}.
            return items.Rows.Cast<DataRow>().Select(r => r["Price"] == DBNull.Value ? -1m : Convert.ToDecimal(r["Price"])).ToArray();
        }

        [Fact]
        public void RealPrice_ShowsEachItemPriceAndTheTotal_ItemWithoutPriceLeftOut_GroupNotCountedAsUnpriced()
        {
            // The group item is named after group, and 项目1 is made its child, so the price grid
            // has four rows with the group first.
            string sampGuID, cateID, group = Data.Id("G");
            string acceptID = Record(out sampGuID, out cateID);
            DbHelper.Execute("insert into \"LsSampItem\" (\"SampGuID\", \"ItemCode\", \"ItemName\") values (@p0, @p1, '重金属')", sampGuID, group);
            DbHelper.Execute("update \"LsSampItem\" set \"ParentItemCode\" = @p1 where \"SampGuID\" = @p0 and \"ItemName\" = '项目1'", sampGuID, group);
            var form = Ui.Open(acceptID);
            try
            {
                string total = null;
                var prices = new List<object>();
                // The answer reads the label and grid while the dialog is still open and then
                // closes it with OK, so Ui.Answering can return.
                List<string> said = Ui.Answering(() => Ui.Click(form, "tsbRealPrice"), f =>
                {
                    total = Ui.Get<Label>(f, "lblTotal").Text;
                    foreach (DataGridViewRow row in Ui.Get<DataGridView>(f, "dgvPrice").Rows) prices.Add(row.Cells["Price"].Value);
                    f.DialogResult = DialogResult.OK;
                });
                Assert.Equal(new[] { "实时划价" }, said);
                // The group and the third item both show DBNull, yet the total counts one unpriced
                // item, so the group is not counted as unpriced.
                Assert.Equal(new object[] { DBNull.Value, 12.5m, 30m, DBNull.Value }, prices);
                Assert.Equal("合计：42.50 元（1 个项目未定价）", total);
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void PrintConsignAndPrice_WriteTheRecordItsTotalAndItemPrices_TheConsignAlsoItsSamples()
        {
            string acceptID = Record();
            var form = Ui.Open(acceptID);
            try
            {
                // The consign output carries the acceptance, its samples and its items with
                // prices, the unpriced item included.
                DataSet ds = Print(form, "tsbtnConsign");
                Assert.Contains("委托协议书", (string)ds.ExtendedProperties["Message"]);
                Assert.Equal(acceptID, ds.Tables["LsSampleAcceptInfo"].Rows[0]["AcceptID"]);
                Assert.Equal("打印测试委托单位", ds.Tables["LsSampleAcceptInfo"].Rows[0]["Delegation"]);
                Assert.Equal(42.5m, ds.Tables["LsSampleAcceptInfo"].Rows[0]["TotalPrice"]);
                Assert.Equal("打印苹果", ds.Tables["LsSampPub"].Rows[0]["SampName"]);
                Assert.Equal(new[] { 12.5m, 30m, -1m }, Prices(ds.Tables["LsSampItem"]));

                // The price sheet reuses the same form and has the same total, but unlike the
                // consign it has no LsSampPub table.
                ds = Print(form, "tsbtnPrintPrice");
                Assert.Contains("划价单", (string)ds.ExtendedProperties["Message"]);
                Assert.Equal(42.5m, ds.Tables["LsSampleAcceptInfo"].Rows[0]["TotalPrice"]);
                Assert.False(ds.Tables.Contains("LsSampPub"));
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void PrintSendExam_WritesTheItemsWithoutPrices()
        {
            string acceptID = Record();
            var form = Ui.Open(acceptID);
            try
            {
                DataSet ds = Print(form, "tsbtnSendExam");
                Assert.Equal(acceptID, ds.Tables["LsSampleAcceptInfo"].Rows[0]["AcceptID"]);
                Assert.Equal(new[] { "项目1", "项目2", "项目3" }, ds.Tables["LsSampItem"].Rows.Cast<DataRow>().Select(r => (string)r["ItemName"]));
                // The items come out in insertion order, and the send-exam output has no Price
                // column at all.
                Assert.False(ds.Tables["LsSampItem"].Columns.Contains("Price"));
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void PrintLesgin_WritesOneLabelPerSubSample()
        {
            string acceptID = Record();
            // A second sub-sample with SubCode '2' and SubIDSort 2 is added; the assertion expects
            // the first sub-sample's SubCode to be 1, so the labels come out in that order.
            DbHelper.Execute("insert into \"LsSampPub\" (\"SampGuID\", \"AcceptID\", \"SubCode\", \"SubIDSort\", \"SampName\") values (@p0, @p1, '2', 2, '打印梨')",
                Guid.NewGuid().ToString(), acceptID);
            var form = Ui.Open(acceptID);
            try
            {
                DataTable labels = Print(form, "tsbPrintLesgin").Tables["Label"];
                Assert.Equal(new[] { "1 打印苹果", "2 打印梨" }, labels.Rows.Cast<DataRow>().Select(r => r["SubCode"] + " " + r["SampName"]));
                Assert.Equal("打印测试委托单位", labels.Rows[1]["Delegation"]);
                Assert.Equal(2, Print(form, "tsmPrintLesgin").Tables["Label"].Rows.Count);   // the sub-sample menu's 打印标签
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void PrintLiuYang_WritesTheLabelsOfTheSelectedDepartment_WithThe留样数量TypedIn()
        {
            string sampGuID, cateID;
            string acceptID = Record(out sampGuID, out cateID);
            Dist(sampGuID, "理化室", 2);
            Dist(sampGuID, "留样室", 1);
            var form = Ui.Open(acceptID);
            try
            {
                // The second tab is selected and messages are pumped before txtSampNum is typed in
                // and saved, and the typed 3 must then come back on the label.
                Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
                Ui.Pump();
                Ui.Get<TextBox>(form, "txtSampNum").Text = "3";
                // Saving is run through Ui.Answering with no answers, and whatever it reports is
                // not checked here.
                Ui.Answering(() => Ui.Click(form, "tsbSave"));
                var grid = Ui.Get<DataGridView>(form, "dgDistDetail");
                // Clearing the selection first means only the 留样室 row is selected, so 理化室's
                // distribution gets no label even though it exists.
                grid.ClearSelection();
                grid.Rows.Cast<DataGridViewRow>().Single(r => ((DataRowView)r.DataBoundItem)["DeptName"].ToString() == "留样室").Selected = true;
                DataTable labels = Print(form, "tsbtnLiuYangLe").Tables["LiuYang"];
                Assert.Equal(1, labels.Rows.Count);
                Assert.Equal("留样室", labels.Rows[0]["DeptName"]);
                Assert.Equal("3", labels.Rows[0]["SampNum"]);
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void PrintLiuYang_Refused_WithoutDistribution_WithoutRetainedQuantity_OrWhenNotAllowed()
        {
            string sampGuID, cateID;
            // First case: this acceptance has no LsSampDist rows at all.
            var notDistributed = Ui.Open(Record());
            try
            {
                Assert.Equal(new[] { "没有分配的样品不能打印" }, Ui.Answering(() => Ui.Click(notDistributed, "tsbtnLiuYangLe"), Ui.Ok));
            }
            finally { notDistributed.Dispose(); }

            string acceptID = Record(out sampGuID, out cateID);
            Dist(sampGuID, "留样室", 1);
            // The current IsErrorPrint value is read first so the finally block can put it back.
            object allowed = DbHelper.Scalar("select \"ParamValue\" from \"SysParam\" where \"ParamName\" = 'IsErrorPrint'");
            var noQuantity = Ui.Open(acceptID);
            try
            {
                Assert.Equal(new[] { "样品1(打印苹果)没有留样数量，不能打印留样标签！" }, Ui.Answering(() => Ui.Click(noQuantity, "tsbtnLiuYangLe"), Ui.Ok));
                DbHelper.Execute("update \"SysParam\" set \"ParamValue\" = '0' where \"ParamName\" = 'IsErrorPrint'");
                // With IsErrorPrint set to '0', the same click shows no dialog at all, even though
                // Ui.Ok is offered.
                Assert.Empty(Ui.Answering(() => Ui.Click(noQuantity, "tsbtnLiuYangLe"), Ui.Ok));
            }
            finally
            {
                // The parameter is restored even when an assertion fails, so later tests see the
                // value they started with.
                DbHelper.Execute("update \"SysParam\" set \"ParamValue\" = @p0 where \"ParamName\" = 'IsErrorPrint'", allowed);
                noQuantity.Dispose();
            }
        }

        [Fact]
        public void PrintByTemplate_ListsTheCategorysAndUnlimitedTemplates_PrintsTheChosenOne()
        {
            string sampGuID, cateID;
            string acceptID = Record(out sampGuID, out cateID);
            // Three 划价单 templates are made: one for this category, one for '不限', and one for a
            // category unrelated to this acceptance.
            string mine = Data.Id("本类模板"), any = Data.Id("通用模板"), other = Data.Id("他类模板");
            const string insert = "insert into \"LsRptTemplate\" (\"RptType\", \"CateID\", \"TemplateName\") values ('划价单', @p0, @p1)";
            DbHelper.Execute(insert, cateID, mine);
            DbHelper.Execute(insert, "不限", any);
            DbHelper.Execute(insert, Data.Id("C"), other);
            var form = Ui.Open(acceptID);
            try
            {
                var listed = new List<string>();
                DataSet ds = Print(form, "tspPrintRealPrice", f =>
                {
                    var grid = Ui.Get<DataGridView>(f, "dgvTemplate");
                    foreach (DataGridViewRow row in grid.Rows) listed.Add(row.Cells["TemplateName"].Value.ToString());
                    // Rows were read in grid order, so listed.IndexOf(mine) is also this
                    // template's row index.
                    grid.CurrentCell = grid.Rows[listed.IndexOf(mine)].Cells[0];
                    // The accept button's click is queued with BeginInvoke, so it runs only after
                    // this answer has returned.
                    f.BeginInvoke((Action)(() => ((Button)f.AcceptButton).PerformClick()));
                });
                Assert.Contains(mine, listed);
                Assert.Contains(any, listed);
                Assert.DoesNotContain(other, listed);
                Assert.Contains(mine, (string)ds.ExtendedProperties["Message"]);
                Assert.Equal(42.5m, ds.Tables["LsSampleAcceptInfo"].Rows[0]["TotalPrice"]);
                // The template print carries the acceptance total of 42.50 and all three items.
                Assert.Equal(3, ds.Tables["LsSampItem"].Rows.Count);
            }
            finally
            {
                form.Dispose();
                DbHelper.Execute("delete from \"LsRptTemplate\" where \"TemplateName\" in (@p0, @p1, @p2)", mine, any, other);   // others would list the unlimited one
            }
        }

        [Fact]
        public void PrintingBeforeSaving_AsksToSaveFirst()
        {
            var form = Ui.Open(Record());
            try
            {
                // After tsbNew, each of the seven buttons below must answer with exactly one
                // SaveFirst message.
                Ui.Click(form, "tsbNew");
                foreach (string button in new[] { "tsbRealPrice", "tsbtnConsign", "tsbtnSendExam", "tsbPrintLesgin", "tsbtnPrintPrice", "tsbtnLiuYangLe", "tspPrintRealPrice" })
                    Assert.Equal(new[] { SaveFirst }, Ui.Answering(() => Ui.Click(form, button), Ui.Ok));
            }
            finally { form.Dispose(); }
        }
    }
}
