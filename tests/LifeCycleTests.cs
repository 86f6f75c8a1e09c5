/*
 * Tests the life of an acceptance record in FrmMultiSampleInputDist and its business object
 * USampleInputsAssignEx: save, new, copy, import, Excel import, save and assign, submit and
 * closing. Each test opens the form blank or on an acceptance stored with Data.Acceptance, sets
 * fields through the controls (Type switches to the tab holding a field) and clicks toolbar
 * buttons, collecting what the form showed with Ui.Answering. Results are checked both in the
 * business object's DataSet and in the database. Tests that need a code rule create it with Rule,
 * at a chosen last number, and remove it in a finally block with DropRules.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ALSALIO.SampleInputsEx.App;
using ALSALIO.USampleInputsEx;
using Xunit;
using SF = SmartFrame.UI.WinControls;

namespace SampleInputsEx.Tests
{
    /// <summary>Save, new and copy, import, Excel import, save and assign, submit, closing.</summary>
    public class LifeCycleTests
    {
        [Fact]
        public void SaveGivesNewRecordItsCodesAndStoresItsSamplesItemsAndPrice()
        {
            // The sample rule has given 6 numbers, so the save must give 0007; the acceptance rule
            // starts at 0001.
            string sampRule = Rule("SampCode", 6), acceptRule = Rule("AcceptCode", 0);
            string priced = Data.Id("I"), unpriced = Data.Id("I");
            // Only one item has a price under charge scheme 1, so the other is reported as
            // unpriced.
            DbHelper.Execute("insert into \"LsItemPrice\" (\"ChargeID\", \"ItemCode\", \"Price\") values (1, @p0, 12.5)", priced);
            try
            {
                using (var form = Ui.Open())
                {
                    var biz = Biz(form);
                    Ui.Get<SF.ComboBox>(form, "cobSampCode").SelectedValue = sampRule;
                    Ui.Get<SF.ComboBox>(form, "cobAcceptCode").SelectedValue = acceptRule;
                    Ui.Get<SF.ComboBox>(form, "cobChargeID").SelectedValue = 1;
                    Ui.Get<SF.CheckBox>(form, "chkIsShowFei").Checked = true;
                    Type(form, "txtSampName", "面粉");
                    // The blank form already has one sub-sample row; the items are attached to it.
                    string guid = biz._sampPubBusiness.SampPub.Rows[0]["SampGuID"].ToString();
                    AddItem(biz, guid, priced, "铅", "化学室");
                    AddItem(biz, guid, unpriced, "菌落总数", "微生物室");

                    // The save goes ahead after the warning.
                    var said = Ui.Answering(() => Ui.Click(form, "tsbSave"));

                    Assert.Equal(new[] { "以下项目没有价格：菌落总数" }, said);
                    // Only the priced item adds to the total: 12.5 shown as "12.50".
                    Assert.Equal("12.50", Ui.Get<Control>(form, "txtPaymentAmount").Text);
                    string sampCode = Code(sampRule, "0007");
                    Assert.Equal(sampCode, Ui.Get<SF.TextBox>(form, "txtSampCode").Text);
                    // After a save there are no pending changes and the temporary code table is
                    // gone from the DataSet.
                    Assert.False(biz.NeedsSave());
                    Assert.False(biz.SampleDs.Tables.Contains(USampleInputsEx.CodeTableName));
                    Assert.Equal(biz._acceptID, biz._acceptInfoBusiness.SampleAcceptInfo.Rows[0]["AcceptID"]);
                    DataRow head = Row("select * from \"LsSampleAcceptInfo\" where \"AcceptID\" = @p0", biz._acceptID);
                    Assert.Equal(sampCode, head["SampCode"]);
                    Assert.Equal(Code(acceptRule, "0001"), head["AcceptCode"]);
                    Assert.Equal("面粉", Row("select * from \"LsSampPub\" where \"SampGuID\" = @p0 and \"SampCode\" = @p1", guid, sampCode)["SampName"]);
                    Assert.Equal(12.5m, Row("select * from \"LsSampItem\" where \"SampGuID\" = @p0 and \"ItemCode\" = @p1", guid, priced)["Price"]);
                    Assert.Equal(DBNull.Value, Row("select * from \"LsSampItem\" where \"SampGuID\" = @p0 and \"ItemCode\" = @p1", guid, unpriced)["Price"]);

                    // a stored record saves again under its codes
                    Type(form, "txtSampName", "高筋面粉");
                    Ui.Answering(() => Ui.Click(form, "tsbSave"));
                    Assert.Equal("高筋面粉", Row("select * from \"LsSampPub\" where \"SampGuID\" = @p0 and \"SampCode\" = @p1", guid, sampCode)["SampName"]);
                    // The second save keeps its code, so the rule's last number stays 7.
                    Assert.Equal(7, CurrentNo(sampRule));
                }
            }
            finally { DropRules(sampRule, acceptRule); }
        }

        [Fact]
        public void SaveAfterTheDueDatesWereRecomputedKeepsTheChosenChargeSchemeAndItsTotal()
        {
            string rule = Rule("SampCode", 0), priced = Data.Id("I");
            DbHelper.Execute("insert into \"LsItemPrice\" (\"ChargeID\", \"ItemCode\", \"Price\") values (1, @p0, 12.5)", priced);
            try
            {
                using (var form = Ui.Open())
                {
                    var biz = Biz(form);
                    var testCause = Ui.Get<SF.ComboBox>(form, "cobTestCause");
                    // Choosing a test cause and an acceptance date recomputes the due dates; the
                    // charge scheme is chosen after that, and the save must keep it.
                    testCause.SelectedIndex = testCause.Items.Count - 1;
                    Ui.Get<DateTimePicker>(form, "dtpAcceptDT").Value = DateTime.Today.AddDays(1);
                    Ui.Get<SF.ComboBox>(form, "cobChargeID").SelectedValue = 1;
                    Ui.Get<SF.CheckBox>(form, "chkIsShowFei").Checked = true;
                    Ui.Get<SF.ComboBox>(form, "cobSampCode").SelectedValue = rule;
                    AddItem(biz, biz._sampPubBusiness.SampPub.Rows[0]["SampGuID"].ToString(), priced, "铅", "化学室");

                    Assert.Empty(Ui.Answering(() => Ui.Click(form, "tsbSave")));
                    Assert.Equal("12.50", Ui.Get<Control>(form, "txtPaymentAmount").Text);
                    // The stored scheme is still 1 and the total still 12.50.
                    Assert.Equal(1, DbHelper.Scalar("select \"ChargeID\" from \"LsSampleAcceptInfo\" where \"AcceptID\" = @p0", biz._acceptID));
                }
            }
            finally { DropRules(rule); }
        }

        [Fact]
        public void NewRecordWithoutCodeRuleOrWithAFailingSaveIsNotStoredAndLeavesNoCodeTable()
        {
            string rule = Rule("SampCode", 0);
            try
            {
                using (var form = Ui.Open())
                {
                    var biz = Biz(form);
                    // Read before saving, since a refused save must leave this id unstored.
                    string acceptID = biz._acceptInfoBusiness.SampleAcceptInfo.Rows[0]["AcceptID"].ToString();
                    Assert.Equal(new[] { "样品编号规则不能为空！" }, Ui.Answering(() => Ui.Click(form, "tsbSave")));

                    Ui.Get<SF.ComboBox>(form, "cobSampCode").SelectedValue = rule;
                    DropRules(rule);   // the rule goes away before the save takes its number
                    var said = Ui.Answering(() => Ui.Click(form, "tsbSave"));
                    // The rule is looked up again at save time, and the message names it.
                    Assert.Equal(new[] { "保存出现异常：编号规则不存在：" + rule }, said);

                    // A failed save leaves no temporary code or parameter table, keeps the pending
                    // changes and stores no head row.
                    Assert.False(biz.SampleDs.Tables.Contains(USampleInputsEx.CodeTableName));
                    Assert.False(biz.SampleDs.Tables.Contains(USampleInputsEx.ParamTableName));
                    Assert.True(biz.NeedsSave());
                    Assert.Null(DbHelper.Scalar("select 1 from \"LsSampleAcceptInfo\" where \"AcceptID\" = @p0", acceptID));
                }
            }
            finally { DropRules(rule); }
        }

        [Fact]
        public void ReservedCodeIsTakenInsteadOfTheRulesNextNumberAndOnlyOnce()
        {
            string rule = Rule("SampCode", 41), reserved = Data.Id("R");
            // A reserved code for the same rule, not yet used.
            DbHelper.Execute("insert into \"LsReserveCode\" (\"Code\", \"NumberingID\", \"ValueMember\", \"UserID\") values (@p0, 'SampCode', @p1, 'test')", reserved, rule);
            try
            {
                using (var form = Ui.Open())
                {
                    var biz = Biz(form);
                    Ui.Get<SF.ComboBox>(form, "cobSampCode").SelectedValue = rule;
                    biz._sampPubBusiness._codeRegulationsBusiness.ReserveCode = reserved;   // as the reserve-number dialog leaves it
                    biz._sampPubBusiness._codeRegulationsBusiness.CodeRegulationsType = 0;
                    Ui.Answering(() => Ui.Click(form, "tsbSave"));
                    // The reserved code is taken and marked used, and the rule's number is not
                    // advanced from 41.
                    Assert.Equal(reserved, DbHelper.Scalar("select \"SampCode\" from \"LsSampleAcceptInfo\" where \"AcceptID\" = @p0", biz._acceptID));
                    Assert.Equal(true, DbHelper.Scalar("select \"IsUsed\" from \"LsReserveCode\" where \"Code\" = @p0", reserved));
                    Assert.Equal(41, CurrentNo(rule));

                    // The next record draws from the rule again and gets 0042, not the used
                    // reserved code.
                    Ui.Click(form, "tsbNew");
                    Ui.Get<SF.ComboBox>(form, "cobSampCode").SelectedValue = rule;
                    Ui.Answering(() => Ui.Click(form, "tsbSave"));
                    Assert.Equal(Code(rule, "0042"),
                        DbHelper.Scalar("select \"SampCode\" from \"LsSampleAcceptInfo\" where \"AcceptID\" = @p0", biz._acceptID));
                }
            }
            finally { DropRules(rule); }
        }

        [Fact]
        public void CopyTurnsTheRecordIntoANewOneAndNewStartsABlankOne()
        {
            string name = Data.Id("样品");
            string source = Data.Acceptance(Data.Id("委托"), name);
            string sourceGuid = GuidOf(source);
            // One item on the source sample, to check that the copy carries items over.
            DbHelper.Execute("insert into \"LsSampItem\" (\"SampGuID\", \"ItemCode\", \"ItemName\", \"DeptName\") values (@p0, @p1, '铅', '化学室')", sourceGuid, Data.Id("I"));
            string rule = Rule("SampCode", 0);
            try
            {
                using (var form = Ui.Open(source))
                {
                    var biz = Biz(form);
                    Ui.Click(form, "tsbCopy");
                    DataRow head = biz._acceptInfoBusiness.SampleAcceptInfo.Rows[0];
                    DataRow sample = biz._sampPubBusiness.SampPub.Rows.Cast<DataRow>().Single();
                    DataRow item = biz._sampPubBusiness._sampItemBusiness.SampItem.Rows.Cast<DataRow>().Single();
                    // The copy has a new acceptance id and sample guid, no sample code, the same
                    // sample name, and its item follows the new guid.
                    Assert.NotEqual(source, head["AcceptID"]);
                    Assert.Equal("", Ui.Get<SF.TextBox>(form, "txtSampCode").Text);
                    Assert.Equal(name, sample["SampName"]);
                    Assert.NotEqual(sourceGuid, sample["SampGuID"]);
                    Assert.Equal(sample["SampGuID"], item["SampGuID"]);
                    // Every row of every table is Added, so the save inserts a whole new record.
                    Assert.True(biz.SampleDs.Tables.Cast<DataTable>().All(t => t.Rows.Cast<DataRow>().All(r => r.RowState == DataRowState.Added)));
                    Assert.True(biz.NeedsSave());
                    Assert.True(Ui.Get<SF.ComboBox>(form, "cobSampCode").Enabled);

                    Ui.Get<SF.ComboBox>(form, "cobSampCode").SelectedValue = rule;
                    Ui.Answering(() => Ui.Click(form, "tsbSave"));
                    // The copy stores its own item while the source keeps its one item and its
                    // name.
                    Assert.Equal(1L, DbHelper.Scalar("select count(*) from \"LsSampItem\" where \"SampGuID\" = @p0", sample["SampGuID"]));
                    Assert.Equal(1L, DbHelper.Scalar("select count(*) from \"LsSampItem\" where \"SampGuID\" = @p0", sourceGuid));
                    Assert.Equal(name, DbHelper.Scalar("select \"SampName\" from \"LsSampPub\" where \"SampGuID\" = @p0", sourceGuid));
                    Assert.True(Ui.Get<ToolStripButton>(form, "tsbtnConsign").Enabled);   // saved: it can be printed

                    Ui.Click(form, "tsbNew");
                    // New leaves one blank sub-sample and no items.
                    Assert.Equal(DBNull.Value, biz._sampPubBusiness.SampPub.Rows.Cast<DataRow>().Single()["SampName"]);
                    Assert.Equal(0, biz._sampPubBusiness._sampItemBusiness.SampItem.Rows.Count);
                }
            }
            finally { DropRules(rule); }
        }

        [Fact]
        public void ImportCopiesTheChosenEarlierRecordIntoANewOne()
        {
            string name = Data.Id("样品");
            string source = Data.Acceptance(Data.Id("委托"), name);
            using (var form = Ui.Open())
            {
                // The dialog's query by the unique name must find exactly the source; OK copies it
                // in.
                var said = Ui.Answering(() => Ui.Click(form, "tsbImport"), dialog =>
                {
                    Ui.Get<Control>(dialog, "txtSampName").Text = name;
                    Ui.Click(dialog, "btnQuery");
                    Assert.Equal(1, Ui.Get<DataGridView>(dialog, "dgSample").Rows.Count);
                    Ui.Click(dialog, "btnOK");
                });
                Assert.Single(said);
                var biz = Biz(form);
                Assert.Equal(name, ((DataRowView)Ui.Get<DataGridView>(form, "dgSubSample").Rows[0].DataBoundItem)["SampName"]);
                Assert.NotEqual(source, biz._acceptInfoBusiness.SampleAcceptInfo.Rows[0]["AcceptID"]);
                Assert.NotEqual(GuidOf(source), biz._sampPubBusiness.SampPub.Rows[0]["SampGuID"]);
                // The imported record is new, with its own acceptance id and sample guid.
                Assert.True(biz._isNew);
            }
        }

        [Fact]
        public void ImportQueryTakesNoFilterOrADateRangeOfWholeDays()
        {
            // Two acceptances, one on the afternoon of a month's last day and one on the next
            // morning.
            string inJanuary = Data.Acceptance("", Data.Id("样品")), inFebruary = Data.Acceptance("", Data.Id("样品"));
            DbHelper.Execute("update \"LsSampleAcceptInfo\" set \"AcceptDT\" = @p1 where \"AcceptID\" = @p0", inJanuary, new DateTime(2001, 1, 31, 15, 0, 0));
            DbHelper.Execute("update \"LsSampleAcceptInfo\" set \"AcceptDT\" = @p1 where \"AcceptID\" = @p0", inFebruary, new DateTime(2001, 2, 1, 9, 0, 0));
            var import = new USampleImport();

            import.GetSampInfo("", "", "", "", "", null, null);
            var all = import.SampDtInfo.Rows.Cast<DataRow>().Select(r => r["AcceptID"].ToString()).ToList();
            Assert.Contains(inJanuary, all);
            Assert.Contains(inFebruary, all);

            import.GetSampInfo("", "", "", "", "", new DateTime(2001, 1, 1), new DateTime(2001, 1, 31));
            var january = import.SampDtInfo.Rows.Cast<DataRow>().Select(r => r["AcceptID"].ToString()).ToList();
            Assert.Contains(inJanuary, january);
            Assert.DoesNotContain(inFebruary, january);
        }

        [Fact]
        public void ExcelImportAddsTheSheetsRowsAsSubSamples()
        {
            // LifeCycleSamples.xls: 样品名称, 规格数量, SampColor, 备注 / 大米, 5kg, 白色, x / 小麦, 2kg
            string file = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../LifeCycleSamples.xls"));
            using (var form = Ui.Open())
            {
                // Set before the click, since the file dialog takes the name it already holds.
                Ui.Get<OpenFileDialog>(form, "openExcelFile").FileName = file;
                int shown = -1;
                // The first handler answers the file dialog, the second the sheet preview, whose
                // row count is kept.
                Ui.Answering(() => Ui.Click(form, "tsbExcelInput"), OpenFile, dialog =>
                {
                    shown = Ui.Get<DataGridView>(dialog, "dgSheet").Rows.Count;
                    Ui.Click(dialog, "btnOK");
                });
                Assert.Equal(2, shown);
                // The first row is the blank form's own sub-sample; the sheet's rows follow it.
                var rows = Biz(form)._sampPubBusiness.SampPub.Rows.Cast<DataRow>().Skip(1).ToList();
                Assert.Equal(new[] { "大米", "小麦" }, rows.Select(r => r["SampName"]));
                Assert.Equal(new[] { "5kg", "2kg" }, rows.Select(r => r["Spec"]));
                // An empty cell gives DBNull.
                Assert.Equal(new object[] { "白色", DBNull.Value }, rows.Select(r => r["SampColor"]));
                // Sub-codes continue after the existing sub-sample: 2 and 3.
                Assert.Equal(new[] { "2", "3" }, rows.Select(r => r["SubCode"]));
            }
        }

        [Fact]
        public void SaveAndAssignGivesEachDepartmentOfTheItemsAPieceAndEditAmountStoresIt()
        {
            string acceptID = Data.Acceptance(Data.Id("委托"), "大米");
            string guid = GuidOf(acceptID);
            // Three items over two departments.
            foreach (var dept in new[] { "化学室", "化学室", "微生物室" })
                DbHelper.Execute("insert into \"LsSampItem\" (\"SampGuID\", \"ItemCode\", \"ItemName\", \"DeptName\") values (@p0, @p1, 'x', @p2)", guid, Data.Id("I"), dept);
            using (var form = Ui.Open(acceptID))
            {
                Ui.Answering(() => Ui.Click(form, "tsBtnSaveAssign"));
                // One piece per department, however many of its items: 化学室 gets 1, not 2.
                Assert.Equal("化学室:1,微生物室:1", Dist(guid));
                var grid = Ui.Get<DataGridView>(form, "dgDistDetail");
                Assert.Equal(2, grid.Rows.Count);

                // The second assignment row is the one whose amount is edited.
                grid.Rows[1].Selected = true;
                string dept = grid.Rows[1].Cells["DistToDeptName"].Value.ToString();
                var said = Ui.Answering(() => Ui.Click(form, "tsmEditAmount"), dialog =>
                {
                    Ui.Get<NumericUpDown>(dialog, "nudQuantity").Value = 3;
                    Ui.Click(dialog, "btnOK");
                });
                Assert.Equal(new[] { "编辑分配数量" }, said);
                // The amount is stored at once, leaving nothing to save.
                Assert.Equal(3, DbHelper.Scalar("select \"Quantity\" from \"LsSampDist\" where \"SampGuID\" = @p0 and \"DeptName\" = @p1", guid, dept));
                Assert.False(Biz(form).NeedsSave());
            }
        }

        [Fact]
        public void SubmitAssignsAndMarksTheAcceptanceSubmitted()
        {
            string acceptID = Data.Acceptance(Data.Id("委托"), "大米");
            string guid = GuidOf(acceptID);
            DbHelper.Execute("insert into \"LsSampItem\" (\"SampGuID\", \"ItemCode\", \"ItemName\", \"DeptName\") values (@p0, @p1, '铅', '化学室')", guid, Data.Id("I"));
            using (var form = Ui.Open(acceptID))
            {
                // Submit shows no message, assigns the pieces and sets State to 1 with a submit
                // time.
                Assert.Empty(Ui.Answering(() => Ui.Click(form, "tsbSubmit")));
                DataRow head = Row("select * from \"LsSampleAcceptInfo\" where \"AcceptID\" = @p0", acceptID);
                Assert.Equal(1, head["State"]);
                Assert.NotEqual(DBNull.Value, head["SubmitDT"]);
                Assert.Equal("化学室:1", Dist(guid));
            }
        }

        [Theory]
        [InlineData(5, -1, "出报告日期不能早于受理日期！")]
        [InlineData(-1, 7, "检验日期不能早于受理日期！")]
        [InlineData(5, 2, "报告日期不能早于检验日期！")]
        public void SubmitRefusesDatesOutOfOrder(int testDays, int reportDays, string message)
        {
            string acceptID = Data.Acceptance(Data.Id("委托"), "大米");
            using (var form = Ui.Open(acceptID))
            {
                Ui.Get<DateTimePicker>(form, "dtpTestDue").Value = DateTime.Today.AddDays(testDays);
                Ui.Get<DateTimePicker>(form, "dtpRepDue").Value = DateTime.Today.AddDays(reportDays);
                Assert.Equal(new[] { message }, Ui.Answering(() => Ui.Click(form, "tsbSubmit")));
                Assert.Equal(0, DbHelper.Scalar("select \"State\" from \"LsSampleAcceptInfo\" where \"AcceptID\" = @p0", acceptID));
            }
        }

        [Fact]
        public void SubmitRefusesARequiredFieldOfTheFormConfigurationLeftEmpty()
        {
            string acceptID = Data.Acceptance("", "大米");   // 委托单位 is required in FormConfig/FrmMultiSampleInputDist.xml
            using (var form = Ui.Open(acceptID))
            {
                Assert.Equal(new[] { "委托单位不能为空！" }, Ui.Answering(() => Ui.Click(form, "tsbSubmit")));
                Assert.Equal(0, DbHelper.Scalar("select \"State\" from \"LsSampleAcceptInfo\" where \"AcceptID\" = @p0", acceptID));
            }
        }

        [Fact]
        public void SubmitGoesNoFurtherWhenItsSaveIsRefused()
        {
            using (var form = Ui.Open())
            {
                Type(form, "simpDelegation", "委托甲");
                Type(form, "txtSampName", "大米");
                // Submit saves first; the save is refused for want of a code rule, so nothing is
                // assigned.
                Assert.Equal(new[] { "样品编号规则不能为空！" }, Ui.Answering(() => Ui.Click(form, "tsbSubmit")));
                Assert.Empty(Biz(form).DistAssignDt.Rows);
            }
        }

        [Fact]
        public void ClosingAsksWhileChangesAreUnsaved()
        {
            string acceptID = Data.Acceptance(Data.Id("委托"), "大米");
            using (var form = Ui.Open(acceptID))
            {
                Assert.Empty(Ui.Answering(form.Close));   // opened and left as it was
            }
            using (var form = Ui.Open(acceptID))
            {
                // One changed field is enough to make closing ask.
                Type(form, "txtContractNo", Data.Id("HT"));
                // Answering No keeps the form open.
                Assert.Equal(new[] { "有信息未保存，确认关闭吗？" }, Ui.Answering(form.Close, Ui.No));
                Assert.True(form.Visible);

                Ui.Answering(() => Ui.Click(form, "tsbSave"));
                // Once saved it closes without asking and is disposed.
                Assert.Empty(Ui.Answering(form.Close));
                Assert.True(form.IsDisposed);
            }
        }

        #region helpers
        /// <summary>Clicks Open in Mono's file dialog (the file name set before it opened is taken).</summary>
        private static readonly Action<Form> OpenFile = f => f.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();

        /// <summary>Types into a field, on the tab page that holds it.</summary>
        private static void Type(Form form, string name, string text)
        {
            // Climbs from the field to its TabPage and selects that page; Pump runs before and
            // after setting the text so the page change and the text change are both handled.
            Control c = Ui.Get<Control>(form, name);
            Control page = c;
            while (!(page is TabPage)) page = page.Parent;
            ((TabControl)page.Parent).SelectedTab = (TabPage)page;
            Ui.Pump();
            c.Text = text;
            Ui.Pump();
        }

        private static USampleInputsAssignEx Biz(FrmMultiSampleInputDist form)
        {
            // The form keeps its business object in the field _uSampleInputsEx.
            return Ui.Get<USampleInputsAssignEx>(form, "_uSampleInputsEx");
        }

        /// <summary>A numbering rule of its own (prefix, date, number) whose last number given is currentNo.</summary>
        private static string Rule(string numberingID, int currentNo)
        {
            // A fresh prefix followed by date and four-digit number placeholders; the same string
            // is stored as DisplayMember and ValueMember.
            string rule = Data.Id("T") + "{yyyyMMdd}{0000}";
            DbHelper.Execute("insert into \"LsNumbering\" (\"NumberingID\", \"DisplayMember\", \"ValueMember\", \"CurrentNo\") values (@p0, @p1, @p1, @p2)",
                numberingID, rule, currentNo);
            return rule;
        }

        /// <summary>
        /// The expected code: the rule with its placeholders replaced by today's date as yyyyMMdd
        /// and the number, so "0007" gives the prefix, today's date, then 0007.
        /// </summary>
        private static string Code(string rule, string number) { return rule.Replace("{yyyyMMdd}{0000}", DateTime.Now.ToString("yyyyMMdd") + number); }

        private static void DropRules(params string[] rules)
        {
            // Deletes by ValueMember, so calling it again after a rule is gone deletes nothing.
            foreach (string rule in rules) DbHelper.Execute("delete from \"LsNumbering\" where \"ValueMember\" = @p0", rule);
        }

        private static int CurrentNo(string rule)
        {
            return Convert.ToInt32(DbHelper.Scalar("select \"CurrentNo\" from \"LsNumbering\" where \"ValueMember\" = @p0", rule));
        }

        private static string GuidOf(string acceptID)
        {
            // Takes the first sub-sample of the acceptance; the acceptances used here have one.
            return DbHelper.Scalar("select \"SampGuID\" from \"LsSampPub\" where \"AcceptID\" = @p0", acceptID).ToString();
        }

        private static DataRow Row(string sql, params object[] args)
        {
            // Single throws unless the query gives exactly one row.
            return DbHelper.Query(sql, args).Rows.Cast<DataRow>().Single();
        }

        private static string Dist(string guid)
        {
            // Lists the department pieces of a sample as "dept:quantity" sorted by department,
            // e.g. "化学室:1,微生物室:1".
            return string.Join(",", DbHelper.Query("select \"DeptName\", \"Quantity\" from \"LsSampDist\" where \"SampGuID\" = @p0 order by \"DeptName\"", guid)
                .Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1]));
        }

        private static void AddItem(USampleInputsEx biz, string guid, string code, string name, string dept)
        {
            // Adds the item straight to the in-memory item table under root parent "0", so the
            // next save stores it.
            DataTable items = biz._sampPubBusiness._sampItemBusiness.SampItem;
            DataRow r = items.NewRow();
            r["SampGuID"] = guid;
            r["ItemCode"] = code;
            r["ParentItemCode"] = "0";
            r["ItemName"] = name;
            r["DeptName"] = dept;
            items.Rows.Add(r);
        }

        #endregion
    }
}
