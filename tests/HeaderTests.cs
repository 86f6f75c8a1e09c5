/*
 * Drives the acceptance-entry form end to end against the shared database. Each test inserts rows
 * with fresh keys through DbHelper and the Data helpers, opens the form with Ui.Open, finds
 * controls by name and acts on them, then pumps messages so the form's handlers run before
 * anything is checked. Checks look both at what the controls show and at the business rows behind
 * the form. The helpers at the end cover typing into and choosing from a lookup, moving focus,
 * switching tab pages, reading texts, due dates and the acceptance row, and setting a user or
 * system parameter for one block before writing the old value back. Tests that change shared rows
 * undo the change in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ALSALIO.SampleInputsEx.App;
using ALSALIO.USampleInputsEx;
using Xunit;
using SF = SmartFrame.UI.WinControls;

namespace SampleInputsEx.Tests
{
    /// <summary>The acceptance header (lookups, cascades, copying, due dates, manufacturer, acceptance query, reservation).</summary>
    public class HeaderTests
    {
        [Fact]
        public void LookupsOfferMatchingRowsAPageAtATimeAndChoosingOneSetsTheClient()
        {
            // Data.Id makes the tag unique, so the only clients that can match it are the ones
            // inserted here.
            string tag = Data.Id("L");
            var names = new List<string>();
            // Ten clients carry the tag in their names, and the eleventh below matches through its
            // PY. That gives eleven matches in all, spread over two pages of the lookup.
            for (int i = 0; i < 10; i++) { names.Add("委托" + tag + i); Client(names[i], null, delegation: true); }
            // This name does not contain the tag, so the lookup can find it only through the PY
            // column.
            names.Add("甲乙丙" + Guid.NewGuid().ToString("N").Substring(0, 4));
            int byPy = Client(names[10], "PY" + tag, delegation: true);
            Client("", "PY" + tag, delegation: true);   // no name: the lookup's Condition leaves it out
            using (var form = Ui.Open())
            {
                var box = Ui.Get<SF.SimpInput>(form, "simpDelegation");
                // The hex part of the tag is already lower case, so lowering it changes only its
                // prefix letter; the lookup must match regardless of case.
                Type(box, tag.ToLower());
                var shown = Items(box);
                // The first page offers nine of the eleven matches.
                Assert.Equal(9, shown.Count);
                // PageDown on the visible list brings up the next page. Its items are appended, so
                // the two pages together must equal the eleven names, with order ignored.
                Ui.Raise(List(box), "OnKeyDown", new KeyEventArgs(Keys.PageDown));
                shown.AddRange(Items(box));
                Assert.Equal(names.OrderBy(n => n), shown.OrderBy(n => n));

                Choose(box, "py" + tag);                    // found by its PY
                // SelectedValue holds the ClientID that the insert returned, as text.
                Assert.Equal(byPy.ToString(), box.SelectedValue);
                Assert.Equal(names[10], box.Text);
                // The choice also reaches the Delegation column of the acceptance row through the
                // binding.
                Assert.Equal(names[10], Accept(form)["Delegation"]);
            }
        }

        [Fact]
        public void ChoosingAClientFillsLeaderAddressPostcodeContactTelAndFax()
        {
            // The client has two addresses. The first has a null postcode and a contact without a
            // fax; the second is complete.
            string tag = Data.Id("C");
            int client = Client("委托" + tag, null, delegation: true, leader: "张三");
            int first = Address(client, "一号路" + tag, null);
            Contact(first, "李四", "111", null);
            int second = Address(client, "二号路" + tag, "100000");
            Contact(second, "王五", "222", "333");
            // Two checked units follow: one with a single full address, one with no address at
            // all.
            int unit = Client("受检" + tag, null, isChecked: true, leader: "赵六");
            Contact(Address(unit, "三号路" + tag, "300000"), "周九", "555", "666");
            Client("受检无址" + tag, null, isChecked: true);
            using (var form = Ui.Open())
            {
                // A postcode is filled in beforehand. Choosing the client must overwrite it with
                // the first address's null postcode, shown blank, rather than leave it.
                Ui.Get<Control>(form, "txtPostCode").Text = "999999";
                Choose(Ui.Get<SF.SimpInput>(form, "simpDelegation"), "委托" + tag);
                Assert.Equal(new[] { "张三", "一号路" + tag, "", "李四", "111", "" },
                    Texts(form, "txtDelegationLeader", "cobAddr", "txtPostCode", "cobPpl", "txtTel", "txtFax"));   // a DBNull postcode is blank

                // Picking the second address refills the postcode and the contact fields from that
                // address.
                Ui.Get<ComboBox>(form, "cobAddr").SelectedIndex = 1;
                Ui.Pump();
                Assert.Equal(new[] { "100000", "王五", "222", "333" }, Texts(form, "txtPostCode", "cobPpl", "txtTel", "txtFax"));
                // The refilled values also reach the acceptance row, not only the controls.
                Assert.Equal("100000", Accept(form)["PostCode"]);
                Assert.Equal("222", Accept(form)["Tel"]);

                var colFrom = Ui.Get<SF.SimpInput>(form, "simpColFrom");
                Choose(colFrom, "受检" + tag);
                Assert.Equal(new[] { "赵六", "三号路" + tag, "300000", "周九", "555", "666" },
                    Texts(form, "txtCheckedLeader", "cobCAddr", "txtCPostCode", "cobCLinkman", "txtCTel", "txtCFax"));

                Choose(colFrom, "受检无址" + tag);            // a unit without addresses
                // Choosing a unit with no addresses empties the address list and blanks the
                // leader, tel and fax instead of keeping the previous unit's values.
                Assert.Empty(Ui.Get<ComboBox>(form, "cobCAddr").Items);
                Assert.Equal(new[] { "", "", "" }, Texts(form, "txtCheckedLeader", "txtCTel", "txtCFax"));
            }
        }

        [Fact]
        public void CopyButtonsCopyAndEnteringTheCheckedUnitCopiesTheClientOnlyWhenTheUserAsks()
        {
            using (var form = Ui.Open())
            {
                // The surrounding spaces show two different behaviours: copying to the sample page
                // trims the name, while copying into the checked unit on entry keeps it as typed.
                Ui.Get<Control>(form, "simpDelegation").Text = " 委托甲 ";
                Ui.Get<Control>(form, "txtDelegationLeader").Text = "张三";
                Ui.Get<Control>(form, "cobPpl").Text = "李四";
                Ui.Get<Control>(form, "txtTel").Text = "111";
                Ui.Get<Control>(form, "txtPostCode").Text = "100000";
                Tab(form, 1);                                 // the sample page
                Ui.Click(form, "btnSendByCopy");
                Assert.Equal(new[] { "委托甲", "李四" }, Texts(form, "txtSendBy", "txtSendMan"));
                // The second copy button copies the checked unit's name into txtColPosi.
                Ui.Get<Control>(form, "simpColFrom").Text = "受检乙";
                Ui.Click(form, "btnFromByCopy");
                Assert.Equal("受检乙", Texts(form, "txtColPosi")[0]);

                Tab(form, 0);
                var colFrom = Ui.Get<Control>(form, "simpColFrom");
                // The checked-unit field is emptied first so that entering it can be tested for a
                // copy.
                colFrom.Text = "";
                // With the user parameter at 0, entering the empty field copies nothing.
                using (UserParam("IsSetCopyInfo", "0"))
                    Enter(form, colFrom);
                Assert.Equal(new[] { "", "", "" }, Texts(form, "simpColFrom", "txtCheckedLeader", "txtCTel"));

                // Focus moves away first, so that focusing colFrom again raises Enter a second
                // time.
                Enter(form, Ui.Get<Control>(form, "txtTel"));
                // With the parameter at 1, entering the field copies the client's name (spaces
                // kept), leader, contact, tel and postcode.
                using (UserParam("IsSetCopyInfo", "1"))
                    Enter(form, colFrom);
                Assert.Equal(new[] { " 委托甲 ", "张三", "李四", "111", "100000" },
                    Texts(form, "simpColFrom", "txtCheckedLeader", "cobCLinkman", "txtCTel", "txtCPostCode"));
            }
        }

        [Fact]
        public void DueDatesFollowCategoryTestCauseAndAcceptanceDate()
        {
            using (var form = Ui.Open())
            {
                var accepted = Ui.Get<DateTimePicker>(form, "dtpAcceptDT");
                // The date part of the acceptance date is the base for every expected due date
                // below.
                DateTime day = accepted.Value.Date;
                ChooseDueCategory(form);
                // Before any cause is changed, the dues use the category's first pair: +3 for the
                // test and +4 for the report.
                Assert.Equal(new[] { day.AddDays(3), day.AddDays(4) }, Dues(form));
                Tab(form, 0);

                var cause = Ui.Get<ComboBox>(form, "cobTestCause");
                // Choosing the other cause switches to that cause's pair, +10 and +12.
                cause.SelectedIndex = cause.FindStringExact("监督抽查");
                Ui.Pump();
                Assert.Equal(new[] { day.AddDays(10), day.AddDays(12) }, Dues(form));

                // Moving the acceptance date shifts both dues: 2+10 gives day+12 and 2+12 gives
                // day+14.
                accepted.Value = day.AddDays(2);
                Ui.Pump();
                Assert.Equal(new[] { day.AddDays(12), day.AddDays(14) }, Dues(form));
                // The new report due also reaches the RepDue column of the acceptance row.
                Assert.Equal(day.AddDays(14), (DateTime)Accept(form)["RepDue"]);
            }
        }

        [Fact]
        public void DueDatesAndAChosenAcceptanceAreShownAfterARefusedAndAfterASuccessfulSave()
        {
            string contractNo = Data.Id("HT");
            string acceptID = Data.Acceptance(Data.Id("委托"), "大米");
            // A contract number and a tel are set on the stored acceptance so that choosing it
            // later can be checked field by field.
            DbHelper.Execute("update \"LsSampleAcceptInfo\" set \"ContractNo\" = @p1, \"Tel\" = '444' where \"AcceptID\" = @p0", acceptID, contractNo);
            // The stored row is read once, and its values serve as the expected ones.
            DataRow chosen = DbHelper.Query("select * from \"LsSampleAcceptInfo\" where \"AcceptID\" = @p0", acceptID).Rows[0];
            using (var form = Ui.Open())
            {
                var accepted = Ui.Get<DateTimePicker>(form, "dtpAcceptDT");
                DateTime day = accepted.Value.Date;
                ChooseDueCategory(form);
                Tab(form, 0);
                // The save is refused because no numbering rule is chosen. After the refusal the
                // dues still follow the date: 1+3 gives day+4 and 1+4 gives day+5.
                Assert.Equal(new[] { "样品编号规则不能为空！" }, Ui.Answering(() => Ui.Click(form, "tsbSave")));
                accepted.Value = day.AddDays(1);
                Ui.Pump();
                Assert.Equal(new[] { day.AddDays(4), day.AddDays(5) }, Dues(form));

                // Once a rule is chosen, the save passes and shows no message.
                Ui.Get<ComboBox>(form, "cobSampCode").SelectedValue = "YP{yyyyMMdd}{0000}";
                Assert.Empty(Ui.Answering(() => Ui.Click(form, "tsbSave")));
                var cause = Ui.Get<ComboBox>(form, "cobTestCause");
                cause.SelectedIndex = cause.FindStringExact("监督抽查");
                Ui.Pump();
                accepted.Value = day.AddDays(2);
                Ui.Pump();
                // After a successful save, the cause and the date still drive the dues: 2+10 and
                // 2+12.
                Assert.Equal(new[] { day.AddDays(12), day.AddDays(14) }, Dues(form));
                // The pickers and the acceptance row hold the same two dates.
                Assert.Equal(Dues(form), new[] { "TestDue", "RepDue" }.Select(c => (DateTime)Accept(form)[c]));
                Assert.Empty(Ui.Answering(() => Ui.Click(form, "tsbSave")));
                // The saved record in the database carries the same report due.
                Assert.Equal(day.AddDays(14), DbHelper.Scalar("select \"RepDue\" from \"LsSampleAcceptInfo\" where \"AcceptID\" = @p0", Accept(form)["AcceptID"]));

                Ui.Click(form, "tsbCopy");                            // a saved record offers 选择 again once copied
                // The chooser dialog is answered by querying the stored acceptance code and
                // confirming.
                Ui.Answering(() => Ui.Click(form, "btnSelectAcceptCode"), f =>
                {
                    Ui.Get<TextBox>(f, "txtAcceptCode").Text = chosen["AcceptCode"].ToString();
                    Ui.Click(f, "btnQuery");
                    Ui.Click(f, "btnOK");
                });
                var fields = new[] { "AcceptCode", "ContractNo", "Delegation", "Tel" };
                // The controls show the chosen record's values as text, and the acceptance row
                // holds them as raw values.
                Assert.Equal(fields.Select(c => chosen[c].ToString()), Texts(form, "txtAcceptCode", "txtContractNo", "simpDelegation", "txtTel"));
                Assert.Equal(fields.Select(c => chosen[c]), fields.Select(c => Accept(form)[c]));
                // The cause chosen earlier still applies, so 3+10 gives day+13 and 3+12 gives
                // day+15.
                accepted.Value = day.AddDays(3);
                Ui.Pump();
                Assert.Equal(new[] { day.AddDays(13), day.AddDays(15) }, Dues(form));
            }
        }

        [Fact]
        public void ADictionaryDefaultOnASecondRowIsShownAndKeptOnTheSamplePage()
        {
            // For flags holding 0 or 1, 1 minus the flag flips it. Running the same statement
            // again in the finally block therefore puts the four lists back.
            const string toggle = "update \"SysDict\" set \"IsHaveDefault\" = 1 - \"IsHaveDefault\" where \"ParentDictID\" in ('0340', '0341', '0342', '0343')";
            DbHelper.Execute(toggle);   // the second row of each list becomes its default
            try
            {
                using (var form = Ui.Open())
                {
                    Tab(form, 1);
                    var second = new[] { "留样用", "有影响", "6个月", "特殊样品" };
                    Assert.Equal(second, Texts(form, "cobList5", "cobList6", "cobList7", "cobList8"));
                    // The defaults must also land in the sample row's Remark5 to Remark8, not only
                    // in the combos.
                    DataRow sample = Ui.Get<USampleInputsEx>(form, "_uSampleInputsEx")._sampPubBusiness.SampPub.Rows[0];
                    Assert.Equal(second, new[] { "Remark5", "Remark6", "Remark7", "Remark8" }.Select(c => sample[c]));
                }
            }
            finally { DbHelper.Execute(toggle); }
        }

        [Fact]
        public void ChoosingAManufacturersSampleFillsTheSampleFields()
        {
            string tag = Data.Id("M"), manuf = "厂家" + tag, sampNo = Data.Id("S");
            Client(manuf, null, manuf: true);
            // The category inserted here is the one the sample below refers to by id and name.
            Cate(tag, "类" + tag, "0", 1);
            DbHelper.Execute("insert into \"LsSampInfo\" (\"SampNo\", \"SampName\", \"Manuf\", \"ScateID\", \"ScateName\", \"Spec\", \"BatchNo\", \"SampBrand\", \"ColPosi\") " +
                "values (@p0, @p1, @p2, @p3, @p4, '500g', 'B01', '牌子', '仓库')", sampNo, "样品" + tag, manuf, tag, "类" + tag);
            // A sample of another manufacturer must not be offered for this one.
            DbHelper.Execute("insert into \"LsSampInfo\" (\"SampNo\", \"SampName\", \"Manuf\") values (@p0, '别家样品', '别家')", Data.Id("S"));
            // The system parameter is set only for this block. While it is set, the sample name
            // list follows the chosen manufacturer.
            using (SystemParam("AutoSampInfoBymanufactureSampName", "1"))
            using (var form = Ui.Open())
            {
                var cobManuf = Ui.Get<ComboBox>(form, "cobManuf");
                var sampName = Ui.Get<ComboBox>(form, "txtSampName");
                Tab(form, 1);
                Enter(form, cobManuf);
                cobManuf.Text = manuf;
                Ui.Pump();
                // Only this manufacturer's single sample is offered.
                Assert.Equal(new[] { "样品" + tag }, ((DataView)sampName.DataSource).Cast<DataRowView>().Select(r => r["SampName"]));

                Enter(form, sampName);
                sampName.SelectedIndex = 0;
                Ui.Pump();
                // Choosing the sample fills the sample fields from its row. ColTemp stays blank
                // because the insert gave it no value.
                Assert.Equal(new[] { "类" + tag, "500g", "B01", "牌子", "仓库", "" },
                    Texts(form, "txtSampCate", "txtSpec", "txtBatchNo", "txtBrand", "txtColPosi", "txtColTemp"));
                // The category lookup takes the category id as its value, while the text box shows
                // the name.
                Assert.Equal(tag, Ui.Get<SF.SimpInput>(form, "txtSampCate").SelectedValue);
            }
            // A business object created outside any form checks the two queries directly.
            var business = new USampleInputsEx("x")._sampPubBusiness;
            // This test's sample number under the other manufacturer's name yields no rows.
            Assert.Empty(business.GetSampsBySampName(sampNo, "别家"));     // no sample of that manufacturer
            business.GetSampsByClientName("没有这个厂家" + tag);
            // An unknown manufacturer leaves the sample name table empty.
            Assert.Equal(0, business.SampNameDt.Rows.Count);
        }

        [Fact]
        public void ChoosingAStoredAcceptanceCarriesItsCodesAndClient()
        {
            string delegation = Data.Id("委托"), contractNo = Data.Id("HT");
            string acceptID = Data.Acceptance(delegation, "大米");
            DbHelper.Execute("update \"LsSampleAcceptInfo\" set \"ContractNo\" = @p1, \"DelegationLeader\" = '钱七', \"Addr\" = '四号路', " +
                "\"Ppl\" = '孙八', \"Tel\" = '444', \"PostCode\" = '400000' where \"AcceptID\" = @p0", acceptID, contractNo);
            // The acceptance code was generated by Data.Acceptance, so it is read back before use.
            string acceptCode = DbHelper.Scalar("select \"AcceptCode\" from \"LsSampleAcceptInfo\" where \"AcceptID\" = @p0", acceptID).ToString();
            using (var form = Ui.Open())
            {
                // Cancelling the chooser leaves the code and client empty. The returned title
                // shows that the dialog did open.
                Assert.Equal(new[] { "选择受理单" }, Ui.Answering(() => Ui.Click(form, "btnSelectAcceptCode"), Ui.Cancel));
                Assert.Equal(new[] { "", "" }, Texts(form, "txtAcceptCode", "simpDelegation"));

                var listed = new List<object>();
                Ui.Answering(() => Ui.Click(form, "btnSelectAcceptCode"), f =>
                {
                    Ui.Get<TextBox>(f, "txtAcceptCode").Text = acceptCode;
                    Ui.Click(f, "btnQuery");
                    // Only the stored acceptance's code may appear in the grid after the query.
                    listed.AddRange(Ui.Get<DataGridView>(f, "dgAccept").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["AcceptCode"].Value));
                    Ui.Click(f, "btnOK");
                });
                Assert.Equal(new object[] { acceptCode }, listed);
                Assert.Equal(new[] { acceptCode, contractNo, delegation, "钱七", "四号路", "孙八", "444", "400000" },
                    Texts(form, "txtAcceptCode", "txtContractNo", "simpDelegation", "txtDelegationLeader", "cobAddr", "cobPpl", "txtTel", "txtPostCode"));
                Assert.Equal(contractNo, Accept(form)["ContractNo"]);
                // Choosing copies the record's fields, but the form keeps its own AcceptID.
                Assert.NotEqual(acceptID, Accept(form)["AcceptID"]);
            }
        }

        [Fact]
        public void ReservingANumberPutsItOnTheFormAsTheReservedCode()
        {
            string code = null, ruleValue = "R" + Data.Id("") + "-{0000}";   // a rule of its own: shared rules keep their numbers
            // The rule's value is ruleValue, and its shown text is a prefix followed by ruleValue.
            DbHelper.Execute("insert into \"LsNumbering\" (\"NumberingID\", \"DisplayMember\", \"ValueMember\") values ('SampCode', @p1, @p0)", ruleValue, "预约测试" + ruleValue);
            try
            {
                using (var form = Ui.Open())
                {
                    var business = Ui.Get<USampleInputsEx>(form, "_uSampleInputsEx")._sampPubBusiness._codeRegulationsBusiness;
                    var rule = Ui.Get<ComboBox>(form, "cobSampCode");
                    // With no rule chosen, the button only shows a message, which is acknowledged
                    // with OK.
                    rule.SelectedIndex = -1;
                    Assert.Equal(new[] { "请选择样品编号规则" }, Ui.Answering(() => Ui.Click(form, "btnReserverNum"), Ui.Ok));

                    rule.SelectedValue = ruleValue;
                    Assert.Equal(new[] { "预约编号" }, Ui.Answering(() => Ui.Click(form, "btnReserverNum"), f =>
                    {
                        Ui.Click(f, "btnReserve");
                        // The number just reserved is read from the dialog grid's current row.
                        code = (string)Ui.Get<DataGridView>(f, "dgCodes").CurrentRow.Cells["Code"].Value;
                        Ui.Click(f, "btnOK");
                    }));
                    Assert.Equal(code, Texts(form, "txtSampCode")[0]);
                    Assert.Equal(code, business.ReserveCode);
                    Assert.Equal(0, business.CodeRegulationsType);
                    // Exactly one unused reservation row exists for this code, rule and user.
                    Assert.Equal(1L, DbHelper.Scalar("select count(*) from \"LsReserveCode\" where \"Code\" = @p0 and \"ValueMember\" = @p1 and \"UserID\" = 'admin' and not \"IsUsed\"",
                        code, rule.SelectedValue));

                    var codes = new List<string>();
                    Ui.Answering(() => Ui.Click(form, "btnReserverNum"), f =>
                    {
                        codes.AddRange(Ui.Get<DataGridView>(f, "dgCodes").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Code"].Value));
                        // The dialog is closed with Cancel, so nothing new is taken.
                        f.DialogResult = DialogResult.Cancel;
                    });
                    Assert.Contains(code, codes);                  // the reserved number is listed the next time

                    var regulations = Ui.Get<ComboBox>(form, "cobCodeRegulations");
                    // Index 0 is set first so that setting 1 is a change even if 1 was already
                    // selected.
                    regulations.SelectedIndex = 0;
                    regulations.SelectedIndex = 1;                // 最大号开始
                    Assert.Equal(1, business.CodeRegulationsType);
                }
            }
            finally
            {
                // Reservations are deleted before the rule they refer to.
                DbHelper.Execute("delete from \"LsReserveCode\" where \"ValueMember\" = @p0", ruleValue);
                DbHelper.Execute("delete from \"LsNumbering\" where \"ValueMember\" = @p0", ruleValue);
            }
        }

        #region helpers
        /// <summary>
        /// Inserts a client and returns the ClientID produced by the returning clause. The three
        /// flags decide which lookups list the client.
        /// </summary>
        private static int Client(string name, string py, bool delegation = false, bool isChecked = false, bool manuf = false, string leader = null)
        {
            return Convert.ToInt32(DbHelper.Scalar("insert into \"LsClient\" (\"ClientName\", \"PY\", \"Leader\", \"IsDelegation\", \"IsChecked\", \"IsManufactury\") " +
                "values (@p0, @p1, @p2, @p3, @p4, @p5) returning \"ClientID\"", name, py, leader, delegation, isChecked, manuf));
        }

        /// <summary>
        /// Inserts an address for the client and returns its generated AddressID.
        /// </summary>
        private static int Address(int clientID, string address, string postCode)
        {
            return Convert.ToInt32(DbHelper.Scalar("insert into \"LsClientAddress\" (\"ClientID\", \"Address\", \"PostCode\") values (@p0, @p1, @p2) returning \"AddressID\"",
                clientID, address, postCode));
        }

        private static void Contact(int addressID, string linkMan, string tel, string fax)
        {
            DbHelper.Execute("insert into \"LsClientContact\" (\"AddressID\", \"LinkMan\", \"Tel\", \"Fax\") values (@p0, @p1, @p2, @p3)", addressID, linkMan, tel, fax);
        }

        /// <summary>
        /// Inserts a category row. ChooseDueCategory and the manufacturer test use it with parent
        /// "0" and grade 1.
        /// </summary>
        private static void Cate(string id, string name, string parentID, int grade)
        {
            DbHelper.Execute("insert into \"LsSampCate\" (\"SCateID\", \"SCateName\", \"ParentID\", \"Grade\") values (@p0, @p1, @p2, @p3)", id, name, parentID, grade);
        }

        /// <summary>Chooses, on the sample page, a new category whose due periods are 委托检验 +3/+4 and 监督抽查 +10/+12.</summary>
        private static void ChooseDueCategory(Form form)
        {
            string cate = Data.Id("D");
            Cate(cate, "期限" + cate, "0", 1);
            // The values go in by column order: cause, category, then the two periods in days.
            DbHelper.Execute("insert into \"LsDuePeriod\" values ('委托检验', @p0, 3, 4), ('监督抽查', @p0, 10, 12)", cate);
            Tab(form, 1);
            var box = Ui.Get<SF.SimpInput>(form, "txtSampCate");
            // Focus reaches the lookup before anything is typed into it.
            Enter(form, box);
            Choose(box, cate);
        }

        /// <summary>Types into a lookup as a paste does.</summary>
        private static void Type(SF.SimpInput box, string text) { box.SelectAll(); box.Paste(text); Ui.Pump(); }

        /// <summary>The list a lookup shows.</summary>
        private static ListBox List(SF.SimpInput box) { return (box.MemoContainer ?? box.FindForm()).Controls.OfType<ListBox>().Single(l => l.Visible); }

        /// <summary>
        /// The list's items are strings, so they are cast and copied into a new list.
        /// </summary>
        private static List<string> Items(SF.SimpInput box) { return List(box).Items.Cast<string>().ToList(); }

        /// <summary>Types into a lookup and chooses the first row offered (Enter in the list).</summary>
        private static void Choose(SF.SimpInput box, string text)
        {
            Type(box, text);
            // Enter in the list chooses the first row it offers.
            Ui.Raise(List(box), "OnKeyDown", new KeyEventArgs(Keys.Enter));
        }

        /// <summary>Moves the focus as a click would; under Mono, Leave and Enter may come later.</summary>
        private static void Enter(Form form, Control control)
        {
            bool entered = false;
            EventHandler seen = (s, e) => entered = true;
            control.Enter += seen;
            try
            {
                form.Activate();
                control.Focus();
                Ui.Pump();
                // Pumping continues up to 100 times with 50 ms waits, about five seconds, until
                // Enter has been seen.
                for (int i = 0; i < 100 && !entered; i++) { System.Threading.Thread.Sleep(50); Ui.Pump(); }
            }
            finally { control.Enter -= seen; }
            // The assertion names the control that never got focus.
            Assert.True(entered, control.Name + " did not get the focus");
        }

        private static void Tab(Form form, int page)
        {
            // Switching the page and pumping lets that page's controls be created and bound before
            // use.
            Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = page;
            Ui.Pump();
        }

        private static string[] Texts(Form form, params string[] names)
        {
            // Reads Control.Text, so combos and lookups give the text they show, not their value.
            return names.Select(n => Ui.Get<Control>(form, n).Text).ToArray();
        }

        private static DateTime[] Dues(Form form)
        {
            // The date part alone is compared, so any time of day is ignored.
            return new[] { Ui.Get<DateTimePicker>(form, "dtpTestDue").Value.Date, Ui.Get<DateTimePicker>(form, "dtpRepDue").Value.Date };
        }

        private static DataRow Accept(Form form)
        {
            // The header controls are bound to the first row of the acceptance table.
            return Ui.Get<USampleInputsEx>(form, "_uSampleInputsEx")._acceptInfoBusiness.SampleAcceptInfo.Rows[0];
        }

        /// <summary>Sets a parameter of the shared database for the block only, then puts back what was there.</summary>
        private static IDisposable UserParam(string name, string value)
        {
            // The condition limits the parameter to the admin user's row.
            return Param("\"SysUserParam\"", "\"UserID\" = 'admin' and ", name, value);
        }

        private static IDisposable SystemParam(string name, string value)
        {
            return Param("\"SysParam\"", "", name, value);
        }

        private static IDisposable Param(string table, string user, string name, string value)
        {
            // For the system table the user prefix is empty, so only the name filters.
            string where = " where " + user + "\"ParamName\" = @p0";
            // A null result means no row exists yet for the name.
            object old = DbHelper.Scalar("select \"ParamValue\" from " + table + where, name);
            // A missing row is inserted, with the user column only for the user table; an existing
            // row is updated.
            if (old == null)
                DbHelper.Execute("insert into " + table + " (" + (user == "" ? "" : "\"UserID\", ") + "\"ParamName\", \"ParamValue\") values (" +
                    (user == "" ? "" : "'admin', ") + "@p0, @p1)", name, value);
            else
                DbHelper.Execute("update " + table + " set \"ParamValue\" = @p1" + where, name, value);
            // The undo deletes a row that was inserted, or writes the earlier value back.
            return new Restore(() =>
            {
                if (old == null) DbHelper.Execute("delete from " + table + where, name);
                else DbHelper.Execute("update " + table + " set \"ParamValue\" = @p1" + where, name, old);
            });
        }

        /// <summary>
        /// Runs the given undo action each time Dispose is called.
        /// </summary>
        private sealed class Restore : IDisposable
        {
            private readonly Action _undo;
            public Restore(Action undo) { _undo = undo; }
            public void Dispose() { _undo(); }
        }
        #endregion
    }
}
