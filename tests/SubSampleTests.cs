/*
 * Tests the sub-sample page of the multi-sample form by driving it through Ui as a user would.
 * Each test either seeds an acceptance and its sub-samples in the database and opens the form with
 * that AcceptID, or opens the form with no arguments. It then clicks buttons and menu items,
 * answers any dialogs through Ui.Answering, and checks three things: the grid's bound column
 * values in display order, the business object's in-memory DataSet tables, and in one case the
 * database after a save. Tests share one database, so any master data a test inserts is deleted
 * again in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ALSALIO.SampleInputsEx.App;
using ALSALIO.USampleInputsEx;
using Xunit;

namespace SampleInputsEx.Tests
{
    /// <summary>Sub-samples: the grid dgSubSample, its buttons and context menu, groups and sampling instruments.</summary>
    public class SubSampleTests
    {
        /// <summary>A stored acceptance whose sub-samples have these SubCodes (SubIDSort 1, 2, ...); returns its AcceptID.</summary>
        private static string Stored(params string[] codes)
        {
            // The update gives codes[0] to the LsSampPub row already under the new AcceptID.
            // Because codes[0] is read here, at least one code must be passed.
            string acceptID = Data.Acceptance(Data.Id("委托"), "样品" + codes[0]);
            DbHelper.Execute("update \"LsSampPub\" set \"SubCode\" = @p1 where \"AcceptID\" = @p0", acceptID, codes[0]);
            // The remaining codes become new rows with SubIDSort i + 1, so Stored("1", "2", "3")
            // inserts "2" with sort 2 and "3" with sort 3.
            for (int i = 1; i < codes.Length; i++)
                DbHelper.Execute("insert into \"LsSampPub\" (\"SampGuID\", \"AcceptID\", \"SubCode\", \"SubIDSort\", \"SampName\") values (@p0, @p1, @p2, @p3, @p4)",
                    Guid.NewGuid().ToString(), acceptID, codes[i], i + 1, "样品" + codes[i]);
            return acceptID;
        }

        private static string GuidOf(string acceptID, string subCode)
        {
            return DbHelper.Scalar("select \"SampGuID\" from \"LsSampPub\" where \"AcceptID\" = @p0 and \"SubCode\" = @p1", acceptID, subCode).ToString();
        }

        /// <summary>The form as the program opens it, on its sub-samples' page.</summary>
        private static FrmMultiSampleInputDist Open(params string[] args)
        {
            FrmMultiSampleInputDist form = Ui.Open(args);
            // Index 1 is the sub-samples page. Pumping lets the tab change's events finish before
            // a test touches the grid.
            Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
            Ui.Pump();
            return form;
        }

        private static DataGridView Grid(Form form)
        {
            return Ui.Get<DataGridView>(form, "dgSubSample");
        }

        private static List<string> Column(Form form, string name)
        {
            // Values come from each row's DataRowView rather than the cell text, so this reports
            // the bound table's values in the grid's displayed order, including columns the grid
            // does not show.
            return Grid(form).Rows.Cast<DataGridViewRow>()
                .Select(r => ((DataRowView)r.DataBoundItem)[name].ToString()).ToList();
        }

        private static List<string> Codes(Form form)
        {
            return Column(form, "SubCode");
        }

        /// <summary>Selects these grid rows as a user would: the first becomes the current row.</summary>
        private static void Select(Form form, params int[] rows)
        {
            DataGridView grid = Grid(form);
            // Setting CurrentCell can itself change the selection, so ClearSelection must come
            // after it, and the listed rows are selected last.
            grid.CurrentCell = grid.Rows[rows[0]].Cells[0];
            grid.ClearSelection();
            foreach (int i in rows) grid.Rows[i].Selected = true;
            Ui.Pump();
        }

        private static DataRow[] Rows(USampleInputsEx biz, string table, string sampGuID)
        {
            // Filters the business object's DataSet, not the database, so unsaved copies and
            // deletions are visible here.
            return biz.SampleDs.Tables[table].Select("SampGuID = '" + sampGuID + "'");
        }

        [Fact]
        public void AddThenInsert_PutsTheNewRowBeforeTheSelectedOne()
        {
            using (var form = Open())
            {
                // A form opened with no arguments starts with sub-sample "1", so one Add gives
                // "1", "2".
                Ui.Click(form, "btnAddSub");
                Assert.Equal(new[] { "1", "2" }, Codes(form));
                Select(form, 1);
                Ui.Click(form, "btnInsertSub");
                // The inserted row takes the next code after the highest ("3") but is placed
                // before the selected row. SubIDSort is then renumbered 1, 2, 3 by position.
                Assert.Equal(new[] { "1", "3", "2" }, Codes(form));
                Assert.Equal(new[] { "1", "2", "3" }, Column(form, "SubIDSort"));
            }
        }

        [Fact]
        public void CopyAndBatch_CopyTheRowsWithTheirItemsAndInstruments()
        {
            // The single sub-sample gets one item and one instrument, so the test can check that a
            // copy carries both under its own new SampGuID.
            string acceptID = Stored("1");
            string guid = GuidOf(acceptID, "1");
            string instr = Data.Id("YQ");
            DbHelper.Execute("insert into \"LsSampItem\" (\"SampGuID\", \"ItemCode\", \"ItemName\") values (@p0, 'X1', '铅')", guid);
            DbHelper.Execute("insert into \"LsSampColInstr\" (\"SampGuID\", \"InstrCode\", \"InstrName\") values (@p0, @p1, '采样泵')", guid, instr);
            using (var form = Open(acceptID))
            {
                var biz = Ui.Get<USampleInputsAssignEx>(form, "_uSampleInputsEx");
                Select(form, 0);
                Ui.Click(form, "btnCopySub");
                Assert.Equal(new[] { "1", "2" }, Codes(form));
                Assert.Equal(new[] { "样品1", "样品1" }, Column(form, "SampName"));
                string copy = Column(form, "SampGuID")[1];
                Assert.NotEqual(guid, copy);
                Assert.Equal("铅", Rows(biz, "LsSampItem", copy).Single()["ItemName"]);
                Assert.Equal(instr, Rows(biz, "LsSampColInstr", copy).Single()["InstrCode"]);

                // With two in txtNumbers and row 0 selected, Batch appends two copies numbered "3"
                // and "4". Skip(2) checks that each of them got exactly one item.
                Ui.Get<TextBox>(form, "txtNumbers").Text = "2";
                Select(form, 0);
                Ui.Click(form, "btnBatch");
                Assert.Equal(new[] { "1", "2", "3", "4" }, Codes(form));
                Assert.All(Column(form, "SampGuID").Skip(2), g => Assert.Single(Rows(biz, "LsSampItem", g)));
            }
        }

        [Fact]
        public void Delete_AMiddleRow_RemovesItWithItsItemsInstrumentsAndDistribution_TheNextRowShowsItsItems()
        {
            // Sub-sample "2" gets an item, an instrument and a distribution row. "3" gets a
            // different item, so after deletion the item tree can be shown to belong to "3".
            string acceptID = Stored("1", "2", "3");
            string guid = GuidOf(acceptID, "2");
            DbHelper.Execute("insert into \"LsSampItem\" (\"SampGuID\", \"ItemCode\", \"ItemName\") values (@p0, 'X1', '铅')", guid);
            DbHelper.Execute("insert into \"LsSampItem\" (\"SampGuID\", \"ItemCode\", \"ItemName\") values (@p0, 'X1', '镉')", GuidOf(acceptID, "3"));
            DbHelper.Execute("insert into \"LsSampColInstr\" (\"SampGuID\", \"InstrCode\", \"InstrName\") values (@p0, @p1, '采样泵')", guid, Data.Id("YQ"));
            DbHelper.Execute("insert into \"LsSampDist\" (\"DistID\", \"SampGuID\", \"DeptName\", \"Quantity\") values (@p0, @p1, '理化室', 1)", Guid.NewGuid().ToString(), guid);
            using (var form = Open(acceptID))
            {
                var biz = Ui.Get<USampleInputsAssignEx>(form, "_uSampleInputsEx");
                Select(form, 1);
                // The confirmation box is answered Yes. said holds its message, which proves
                // exactly one box appeared.
                List<string> said = Ui.Answering(() => Ui.Click(form, "btnDelSub"), Ui.Yes);
                Assert.Equal(new[] { "是否要删除选定的样品？" }, said);
                Assert.Equal(new[] { "1", "3" }, Codes(form));
                foreach (string table in new[] { "LsSampItem", "LsSampColInstr", "LsSampDist" })
                    Assert.Empty(Rows(biz, table, guid));
                // After the middle row is deleted, the row that followed it becomes current and
                // the item tree shows its single item.
                Assert.Equal("3", ((DataRowView)Grid(form).CurrentRow.DataBoundItem)["SubCode"]);
                Assert.Equal("镉", Ui.Get<DevExpress.XtraTreeList.TreeList>(form, "trlSampItem").Nodes.Single()["ItemName"]);

                // With no answers given, any box the save opens is cancelled. The string_agg query
                // then reads the stored codes in SubIDSort order.
                Ui.Answering(() => Ui.Click(form, "tsbSave"));
                Assert.Equal("1,3", DbHelper.Scalar("select string_agg(\"SubCode\", ',' order by \"SubIDSort\") from \"LsSampPub\" where \"AcceptID\" = @p0", acceptID));
            }
        }

        [Fact]
        public void Delete_TheOnlySubSample_EmptiesTheGridAndAddStartsAgainAtOne()
        {
            using (var form = Open())
            {
                Select(form, 0);
                // Deleting the only sub-sample leaves an empty grid. The next Add must still
                // produce "1" rather than failing on the missing last row.
                List<string> said = Ui.Answering(() => Ui.Click(form, "btnDelSub"), Ui.Yes);
                Assert.Equal(new[] { "是否要删除选定的样品？" }, said);
                Assert.Empty(Codes(form));
                Ui.Click(form, "btnAddSub");
                Assert.Equal(new[] { "1" }, Codes(form));
            }
        }

        [Fact]
        public void MoveUpAndDown_TradePlacesInSubIDSortOrder()
        {
            using (var form = Open(Stored("1", "2", "3")))
            {
                // Rows 1 and 2 move up together: 1, 2, 3 becomes 2, 3, 1. Moving row 0 down then
                // gives 3, 2, 1.
                Select(form, 1, 2);
                Ui.Click(form, "tsmMoveUp");
                Assert.Equal(new[] { "2", "3", "1" }, Codes(form));
                Select(form, 0);
                Ui.Click(form, "tsmMoveDown");
                Assert.Equal(new[] { "3", "2", "1" }, Codes(form));
                // SubIDSort follows the new positions, while the codes keep their values.
                Assert.Equal(new[] { "1", "2", "3" }, Column(form, "SubIDSort"));
                Ui.Click(form, "btnAddSub");   // numbered on from the highest code, not the last row's
                Assert.Equal(new[] { "3", "2", "1", "4" }, Codes(form));
            }
        }

        [Fact]
        public void ContinueNumber_NumbersOnFromTheRowAbove()
        {
            // With row 1 selected, it and the row after it are renumbered from the row above.
            // "A-07" keeps its prefix and two-digit width, giving "A-08" and "A-09".
            using (var form = Open(Stored("A-07", "X", "Y")))
            {
                Select(form, 1);
                Ui.Click(form, "tsmContinueNumber");
                Assert.Equal(new[] { "A-07", "A-08", "A-09" }, Codes(form));
            }
        }

        [Fact]
        public void FirstAndLastRows_MoveUpDownAndContinueNumberLeaveThemAlone()
        {
            // The codes are deliberately unsorted, so the assertion would catch any reordering or
            // renumbering. The first row cannot move up or continue a number from above, and the
            // last row cannot move down.
            using (var form = Open(Stored("5", "9", "7")))
            {
                Select(form, 0);
                Ui.Click(form, "tsmMoveUp");
                Ui.Click(form, "tsmContinueNumber");
                Select(form, 2);
                Ui.Click(form, "tsmMoveDown");
                Assert.Equal(new[] { "5", "9", "7" }, Codes(form));
            }
        }

        [Fact]
        public void Groups_SetCancelAndRenumber()
        {
            // Groups are numbered 1 and 2 in the order they are made. Cancelling the first leaves
            // its rows blank, and tsmRefGroup renumbers the remaining group from 1.
            using (var form = Open(Stored("1", "2", "3", "4")))
            {
                Select(form, 0, 1);
                Ui.Click(form, "tsmGroup");
                Select(form, 2, 3);
                Ui.Click(form, "tsmGroup");
                Assert.Equal(new[] { "1", "1", "2", "2" }, Column(form, "GroupNo"));
                Select(form, 0, 1);
                Ui.Click(form, "txmCancelGroup");
                Assert.Equal(new[] { "", "", "2", "2" }, Column(form, "GroupNo"));
                Ui.Click(form, "tsmRefGroup");
                Assert.Equal(new[] { "", "", "1", "1" }, Column(form, "GroupNo"));
            }
        }

        [Fact]
        public void Group_WhenASelectedRowIsAlreadyGrouped_IsRefused()
        {
            using (var form = Open(Stored("1", "2", "3")))
            {
                // Rows 0 and 1 form group 1. The second attempt includes row 1, so it is refused
                // with one message (answered OK), and GroupNo is left unchanged.
                Select(form, 0, 1);
                Ui.Click(form, "tsmGroup");
                Select(form, 1, 2);
                List<string> said = Ui.Answering(() => Ui.Click(form, "tsmGroup"), Ui.Ok);
                Assert.Equal(new[] { "已有分好组的样品，要分组请先将其取消分组！" }, said);
                Assert.Equal(new[] { "1", "1", "" }, Column(form, "GroupNo"));
            }
        }

        /// <summary>Ticks (or unticks) the instruments with these codes in the instrument dialog, then OK.</summary>
        private static Action<Form> Tick(Dictionary<string, bool> ticks, List<bool> shownTicked)
        {
            // Builds an answer for Ui.Answering that works on the instrument dialog. An item
            // matches only when its text starts with the code and a space, so a code does not
            // match a longer code that begins with it.
            return f =>
            {
                var list = Ui.Get<CheckedListBox>(f, "clbInstr");
                for (int i = 0; i < list.Items.Count; i++)
                    foreach (var t in ticks)
                        if (list.Items[i].ToString().StartsWith(t.Key + " "))
                        {
                            // Each matched item's tick is recorded before it is changed, in list
                            // order, so the test can check what the dialog showed.
                            shownTicked.Add(list.GetItemChecked(i));
                            list.SetItemChecked(i, t.Value);
                        }
                Ui.Get<Button>(f, "btnOK").PerformClick();
            };
        }

        [Fact]
        public void SamplingInstruments_TickedOnesAreStoredForTheSampleAndShownTicked()
        {
            string acceptID = Stored("1", "2");
            string guid = GuidOf(acceptID, "2");
            // The meter's code extends the pump's code, which exercises the space-terminated match
            // in Tick.
            string pump = Data.Id("YQ"), meter = pump + "B";
            DbHelper.Execute("insert into \"LsInstr\" (\"InstrCode\", \"InstrName\") values (@p0, '采样泵'), (@p1, '流量计')", pump, meter);
            // an instrument the sample had that is no longer in the list
            DbHelper.Execute("insert into \"LsSampColInstr\" (\"SampGuID\", \"InstrCode\", \"InstrName\") values (@p0, @p1, '旧采样器')", guid, pump + "A");
            FrmMultiSampleInputDist form = Open(acceptID);
            try
            {
                var biz = Ui.Get<USampleInputsAssignEx>(form, "_uSampleInputsEx");
                Select(form, 1);
                var shown = new List<bool>();
                List<string> said = Ui.Answering(() => Ui.Click(form, "btnColInstr"),
                    Tick(new Dictionary<string, bool> { { pump, true }, { meter, true }, { pump + "A", false } }, shown));
                Assert.Equal(new[] { "选择采样设备" }, said);
                // Three items matched, and only one of them was shown ticked when the dialog
                // opened.
                Assert.Equal(new[] { false, true, false }, shown);
                // After OK, the text box lists the ticked names joined by commas. The sample's
                // LsSampColInstr rows are exactly the two ticked codes, and the unticked old code
                // is gone.
                Assert.Equal("采样泵,流量计", Ui.Get<TextBox>(form, "txtColInstr").Text);
                Assert.Equal(new[] { pump, meter }, Rows(biz, "LsSampColInstr", guid).Select(r => r["InstrCode"].ToString()).OrderBy(c => c));

                shown.Clear();
                // On reopening, both stored instruments show ticked. Unticking the pump leaves
                // only the meter in the table, the text box and the grid's ColInstrCode column,
                // while sub-sample "1" stays untouched.
                Ui.Answering(() => Ui.Click(form, "btnColInstr"), Tick(new Dictionary<string, bool> { { pump, false }, { meter, true } }, shown));
                Assert.Equal(new[] { true, true }, shown);
                Assert.Equal("流量计", Ui.Get<TextBox>(form, "txtColInstr").Text);
                Assert.Equal(meter, Rows(biz, "LsSampColInstr", guid).Single()["InstrCode"]);
                Assert.Equal(meter, Column(form, "ColInstrCode")[1]);
                Assert.Empty(Rows(biz, "LsSampColInstr", GuidOf(acceptID, "1")));
            }
            finally
            {
                form.Dispose();
                // The two LsInstr rows are removed even when an assertion fails, so later tests do
                // not see them in the instrument list.
                DbHelper.Execute("delete from \"LsInstr\" where \"InstrCode\" in (@p0, @p1)", pump, meter);
            }
        }
    }
}
