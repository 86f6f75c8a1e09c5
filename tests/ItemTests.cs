/*
 * Tests the test-item tree "trlSampItem" of a stored acceptance, driving FrmMultiSampleInputDist
 * through its buttons, context menu and dialogs. Each test builds a category with Cat, creates an
 * acceptance of that category with Accept and opens it on the sub-samples' page with Open. Tree,
 * All and Node then read item rows back from the TreeList by "ItemCode". Cat is created before the
 * acceptance so the category's rows exist when the form loads, and it is disposed after the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALSALIO.SampleInputsEx.App;
using ALSALIO.USampleInputsEx;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace SampleInputsEx.Tests
{
    /// <summary>The test items of a sub-sample in the tree trlSampItem.</summary>
    public class ItemTests
    {
        /// <summary>
        /// A category whose standard prescribes 铅 and 镉 (both under 重金属), and 菌落总数 outside it. 铅 has the
        /// default method 原子吸收法 (M1) and may use ICP-MS (M2); 镉 may use only M2 and has no default method;
        /// 重金属 has the default method M2.
        /// </summary>
        private class Cat : IDisposable
        {
            /// <summary>
            /// Each Cat gets fresh codes, so tests never share rows. The tests sort codes by their
            /// first character and expect A (铅), B (镉), D (菌落总数), P (重金属), which relies on each id
            /// starting with the letter passed here.
            /// </summary>
            public readonly string ID = Data.Id("C"), Heavy = Data.Id("P"), Lead = Data.Id("A"), Cadmium = Data.Id("B"), Germs = Data.Id("D");
            /// <summary>
            /// Next's upper bound is exclusive, so M1 is at most 1999999999 and M2 = M1 + 1 still
            /// fits in an int.
            /// </summary>
            public readonly int M1 = new Random().Next(1000000, 2000000000), M2;

            public Cat()
            {
                M2 = M1 + 1;
                // Parent '0' marks a root item, so 重金属 and 菌落总数 are roots and 铅 and 镉 sit under
                // 重金属; the last column is the item's own department, which a test expects when the
                // method link names none.
                DbHelper.Execute("insert into \"LsItem\" values (@p0, '0', '重金属', null), (@p1, @p0, '铅', '理化室'), " +
                    "(@p2, @p0, '镉', '理化室'), (@p3, '0', '菌落总数', '微生物室')", Heavy, Lead, Cadmium, Germs);
                DbHelper.Execute("insert into \"LsMethod\" values (@p0, '原子吸收法', 'GB 5009.12', '食品中铅的测定', true, true), " +
                    "(@p1, 'ICP-MS', 'GB 5009.268', '多元素测定', false, true)", M1, M2);
                // Parameters map as @p0 category, @p1 铅, @p2 镉, @p3 M1, @p4 M2, @p5 重金属. The 铅/M1
                // row carries the values the tests read back: "0.2", "K01" and "理化一室"; 铅/M2 gives
                // "0.3" and 镉/M2 gives "0.1" with no department.
                DbHelper.Execute("insert into \"LsMethodLink\" values (@p0, @p5, @p4, true, null, null, null, null, null), " +
                    "(@p0, @p1, @p3, true, 'GB 2762', '0.2', 'mg/kg', 'K01', '理化一室'), " +
                    "(@p0, @p1, @p4, false, 'GB 2762', '0.3', 'mg/kg', 'K02', null), (@p0, @p2, @p4, false, 'GB 2762', '0.1', 'mg/kg', null, null)",
                    ID, Lead, Cadmium, M1, M2, Heavy);
                // Only 铅 and 镉 are standard items; 重金属 reaches the tree only as their parent and
                // 菌落总数 not at all, which gives the three nodes the tests expect.
                DbHelper.Execute("insert into \"LsCateStdItem\" values (@p0, @p1), (@p0, @p2)", ID, Lead, Cadmium);
            }

            /// <summary>Takes the rows out again: the item dialog lists every item of LsItem.</summary>
            public void Dispose()
            {
                // LsItemModel is cleared by category because the template test stores one for this
                // category; link rows go before the methods and items they point to.
                foreach (string table in new[] { "LsMethodLink", "LsCateStdItem", "LsItemModel" })
                    DbHelper.Execute("delete from \"" + table + "\" where \"CateID\" = @p0", ID);
                DbHelper.Execute("delete from \"LsMethod\" where \"MethodID\" in (@p0, @p1)", M1, M2);
                DbHelper.Execute("delete from \"LsItem\" where \"ItemCode\" in (@p0, @p1, @p2, @p3)", Heavy, Lead, Cadmium, Germs);
            }
        }

        /// <summary>
        /// Returns the id of a stored acceptance of one sample "大米" in the given category, under a
        /// fresh delegation name.
        /// </summary>
        private static string Accept(string cateID) { return Data.Acceptance(Data.Id("委托"), "大米", cateID); }

        /// <summary>A stored acceptance, opened on the sub-samples' page.</summary>
        private static FrmMultiSampleInputDist Open(string acceptID)
        {
            FrmMultiSampleInputDist form = Ui.Open(acceptID);
            // Index 1 is the sub-samples' page that holds the tree; Pump lets the form handle the
            // page change before the tree is read.
            Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
            Ui.Pump();
            return form;
        }

        private static TreeList Tree(Form form) { return Ui.Get<TreeList>(form, "trlSampItem"); }
        /// <summary>
        /// Flattens only two levels, each root followed by its direct children, which is as deep as
        /// Cat's items go.
        /// </summary>
        private static TreeListNode[] All(Form form) { return Tree(form).Nodes.SelectMany(n => n.Nodes.Prepend(n)).ToArray(); }
        /// <summary>
        /// Returns null when no node has that code, which is how the delete test sees an item gone.
        /// </summary>
        private static TreeListNode Node(Form form, string code) { return All(form).FirstOrDefault(n => n["ItemCode"].ToString() == code); }
        private static string Count(Form form) { return Ui.Get<Label>(form, "lblItemCount").Text; }

        private static void ClickStateImage(Form form, TreeListNode node)
        {
            TreeList t = Tree(form);
            // Scans every point of the tree, row by row (with a width of 200, i = 450 is (50, 2)),
            // for the first one whose hit info is that node's check-state image; First throws if
            // the node is not drawn. Raising OnMouseDown there acts as a left click.
            Point p = Enumerable.Range(0, t.Width * t.Height).Select(i => new Point(i % t.Width, i / t.Width))
                .First(q => t.CalcHitInfo(q).Node == node && t.CalcHitInfo(q).HitInfoType == HitInfoType.StateImage);
            Ui.Raise(t, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
        }

        /// <summary>
        /// The form keeps a node's check state in its Tag; a null Tag counts as unchecked.
        /// </summary>
        private static CheckState State(TreeListNode node) { return node.Tag == null ? CheckState.Unchecked : (CheckState)node.Tag; }

        /// <summary>Chooses the row of that method in the method dialog and presses OK (Cancel when it is not offered).</summary>
        private static Action<Form> ChooseMethod(int methodID)
        {
            // Matching goes by MethodID through Convert.ToInt32, so the column's numeric type does
            // not matter. Cancel leaves the items as they were, which shows a method the dialog
            // does not offer for them.
            return f =>
            {
                DataGridView grid = Ui.Get<DataGridView>(f, "dgMethod");
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Convert.ToInt32(((DataRowView)r.DataBoundItem)["MethodID"]) == methodID);
                if (row != null) grid.CurrentCell = row.Cells[0];
                Ui.Click(f, row != null ? "btnOK" : "btnCancel");
            };
        }

        [Fact]
        public void ByStandardPutsTheItemsUnderTheirParentWithTheirDefaultMethod()
        {
            using (var cat = new Cat())
            using (var form = Open(Accept(cat.ID)))
            {
                // Nothing is fetched before the category field is left.
                Assert.Equal(0, Tree(form).AllNodesCount);
                Ui.Get<Control>(form, "txtSampCate").Focus();      // leaving the category fetches them (SampCateToStdProd)
                Ui.Pump();
                // Moving focus to the tree is what takes it off txtSampCate.
                Tree(form).Focus();
                Ui.Pump();
                // 重金属, 铅 and 镉: the two standard items plus their shared parent.
                Assert.Equal(3, Tree(form).AllNodesCount);
                Ui.Click(form, "btnFetchItemByStd");                // again: no item comes twice
                Assert.Equal(1, Tree(form).Nodes.Count);
                Assert.Equal(new[] { cat.Lead, cat.Cadmium }, Node(form, cat.Heavy).Nodes.Select(n => n["ItemCode"].ToString()).OrderBy(c => c[0]));
                TreeListNode lead = Node(form, cat.Lead);
                // These come from the 铅/M1 link row, whose default flag picks M1 over M2.
                Assert.Equal("原子吸收法", lead["MethodName"]);
                Assert.Equal("0.2", lead["GBValue"]);
                Assert.Equal("理化一室", lead["DeptName"]);
                Assert.Equal(true, lead["IsCANL"]);
                TreeListNode cadmium = Node(form, cat.Cadmium);   // no default method: none, and its own department
                Assert.Equal(DBNull.Value, cadmium["MethodID"]);
                Assert.Equal("理化室", cadmium["DeptName"]);
                // The count includes the parent node, so it is 3 for two standard items.
                Assert.Equal("项目的数量为：3", Count(form));
            }
        }

        [Fact]
        public void ACategoryWithoutStandardItemsAddsNone()
        {
            // A fresh category code has no standard items; the fetch then shows no message and
            // adds nothing.
            string cateID = Data.Id("C");
            using (var form = Open(Accept(cateID)))
            {
                var said = Ui.Answering(() => Ui.Click(form, "btnFetchItemByStd"));
                Assert.Empty(said);
                Assert.Equal(0, Tree(form).AllNodesCount);
            }
        }

        [Fact]
        public void EditItemsAddsTheTickedWithTheirMethodsAndDropsTheUntickedButKeepsNeededParents()
        {
            using (var cat = new Cat())
            using (var form = Open(Accept(cat.ID)))
            {
                Ui.Click(form, "btnFetchItemByStd");
                // Cancelling the item dialog leaves the tree as it was; the said list holds the
                // dialog's caption.
                var said = Ui.Answering(() => Ui.Click(form, "btnEditItem"), Ui.Cancel);
                Assert.Equal(new[] { "选择检测项目" }, said);
                Assert.Equal(3, Tree(form).AllNodesCount);

                bool leadTicked = false, germsTicked = true;                 // (asserts in a dialog's answer would leave it open)
                Ui.Answering(() => Ui.Click(form, "btnEditItem"), f =>
                {
                    TreeView tv = Ui.Get<TreeView>(f, "tvItem");
                    // The dialog opens with the tree's items ticked and the rest not, which the
                    // two flags record.
                    leadTicked = tv.Nodes.Find(cat.Lead, true)[0].Checked;
                    germsTicked = tv.Nodes.Find(cat.Germs, true)[0].Checked;
                    tv.Nodes.Find(cat.Heavy, true)[0].Checked = false;     // the parent of 铅, which stays ticked
                    tv.Nodes.Find(cat.Cadmium, true)[0].Checked = false;
                    tv.Nodes.Find(cat.Germs, true)[0].Checked = true;
                    Ui.Click(f, "btnOK");
                });
                Assert.True(leadTicked);
                Assert.False(germsTicked);
                // 镉 is gone, 菌落总数 is added and 重金属 stays because 铅 still hangs under it.
                Assert.Equal(new[] { cat.Lead, cat.Germs, cat.Heavy }, All(form).Select(n => n["ItemCode"].ToString()).OrderBy(c => c[0]));
                // An item added by hand takes the department of its LsItem row.
                Assert.Equal("微生物室", Node(form, cat.Germs)["DeptName"]);
                Assert.Equal("原子吸收法", Node(form, cat.Lead)["MethodName"]);
                Assert.Equal("项目的数量为：3", Count(form));
            }
        }

        [Fact]
        public void ATemplateSavedFromOneSampleFillsAnother()
        {
            using (var cat = new Cat())
            {
                string name = Data.Id("模板");
                using (var form = Open(Accept(cat.ID)))
                {
                    Ui.Click(form, "btnFetchItemByStd");
                    Form dialog = null;                                    // OK without a name first: asked for one
                    // The OK is posted with BeginInvoke so it runs once the dialog is up; the
                    // second handler answers the message that follows, returns OK, then fills in
                    // the name and presses OK again on the still-open dialog.
                    var said = Ui.Answering(() => Ui.Click(form, "btnSaveModel"),
                        f => { dialog = f; f.BeginInvoke((Action)(() => Ui.Click(f, "btnOK"))); },
                        m =>
                        {
                            m.DialogResult = DialogResult.OK;
                            dialog.BeginInvoke((Action)(() => { Ui.Get<Control>(dialog, "txtModelName").Text = name; Ui.Click(dialog, "btnOK"); }));
                        });
                    // The dialog's caption, then the message asking for a name.
                    Assert.Equal(new[] { "保存项目模板", "请输入模板名称！" }, said);
                }
                // Joins the template head to its details by MId; the parent 重金属 is stored as an
                // item too, so three rows come back.
                DataTable model = DbHelper.Query("select m.\"CateID\", d.\"ItemCode\" from \"LsItemModel\" m join \"LsItemModelDetail\" d using (\"MId\") " +
                    "where m.\"ModelName\" = @p0 order by 2", name);
                Assert.Equal(new[] { cat.Lead, cat.Cadmium, cat.Heavy }, model.Rows.Cast<DataRow>().Select(r => r["ItemCode"].ToString()).OrderBy(c => c[0]));
                Assert.Equal(cat.ID, model.Rows[0]["CateID"]);

                using (var form = Open(Accept(cat.ID)))
                {
                    int shown = 0;
                    // The template dialog shows the chosen template's details in dgDetail once its
                    // row is current.
                    Ui.Answering(() => Ui.Click(form, "btnEditMode"), f =>
                    {
                        DataGridView grid = Ui.Get<DataGridView>(f, "dgModels");
                        DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Cells["ModelName"].Value.ToString() == name);
                        if (row != null) grid.CurrentCell = row.Cells[0];
                        shown = Ui.Get<DataGridView>(f, "dgDetail").Rows.Count;
                        Ui.Click(f, row != null ? "btnOK" : "btnCancel");
                    });
                    Assert.Equal(3, shown);                                  // the template's items
                    // Applying the template rebuilds the tree with the same three items and gives
                    // 铅 its default method.
                    Assert.Equal(3, Tree(form).AllNodesCount);
                    Assert.Equal("原子吸收法", Node(form, cat.Lead)["MethodName"]);
                }
            }
        }

        [Fact]
        public void RefreshKeepsAnAllowedMethodAndGivesTheDefaultToAnItemWithout()
        {
            using (var cat = new Cat())
            {
                string acceptID = Accept(cat.ID);
                // The acceptance has a single sub-sample; its id is needed to store items before
                // the form opens.
                string sampGuID = DbHelper.Scalar("select \"SampGuID\" from \"LsSampPub\" where \"AcceptID\" = @p0", acceptID).ToString();
                // 铅 is stored without a method and 镉 with M2 and a stale "old" limit, so the
                // refresh has one item to fill in and one to keep.
                DbHelper.Execute("insert into \"LsSampItem\" (\"SampGuID\", \"ItemCode\", \"ParentItemCode\", \"ItemName\", \"MethodID\", \"MethodName\", \"GBValue\") " +
                    "values (@p0, @p1, '0', '铅', null, null, null), (@p0, @p2, '0', '镉', @p3, 'ICP-MS', 'old')", sampGuID, cat.Lead, cat.Cadmium, cat.M2);
                using (var form = Open(acceptID))
                {
                    // 铅 gets its default M1 and that link's control number; 镉 keeps M2, which it
                    // may use, but its limit and department are read afresh.
                    Ui.Click(form, "btnRefreshMethodAndStandard");
                    Assert.Equal("原子吸收法", Node(form, cat.Lead)["MethodName"]);
                    Assert.Equal("K01", Node(form, cat.Lead)["ControlNo"]);
                    Assert.Equal("ICP-MS", Node(form, cat.Cadmium)["MethodName"]);
                    Assert.Equal("0.1", Node(form, cat.Cadmium)["GBValue"]);
                    Assert.Equal("理化室", Node(form, cat.Cadmium)["DeptName"]);
                }
            }
        }

        [Fact]
        public void ReselectingTheMethodOfAParentSetsItOnTheItemsUnderIt()
        {
            using (var cat = new Cat())
            using (var form = Open(Accept(cat.ID)))
            {
                Ui.Click(form, "btnFetchItemByStd");
                Tree(form).FocusedNode = Node(form, cat.Heavy);
                string[] suits = null;
                object first = null;
                var said = Ui.Answering(() => Ui.Click(form, "tsmReelectMethod"), f =>
                {
                    DataGridView grid = Ui.Get<DataGridView>(f, "dgMethod");
                    // ItemNames lists the items that may use each method: M1 only 铅, M2 铅, 镉 and
                    // 重金属.
                    suits = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ItemNames"].Value.ToString()).ToArray();
                    first = ((DataRowView)grid.CurrentRow.DataBoundItem)["MethodID"];
                    Ui.Click(f, "btnOK");
                });
                Assert.Equal(new[] { "重选方法" }, said);
                Assert.Equal(new[] { "铅", "铅、镉、重金属" }, suits);
                // The current row starts on the parent's default method, M2.
                Assert.Equal(cat.M2, first);                                     // the parent's method first
                Assert.Equal("ICP-MS", Node(form, cat.Lead)["MethodName"]);
                // Each child gets the limit of its own link with M2: 0.3 for 铅 and 0.1 for 镉.
                Assert.Equal("0.3", Node(form, cat.Lead)["GBValue"]);
                Assert.Equal("ICP-MS", Node(form, cat.Cadmium)["MethodName"]);
                Assert.Equal("0.1", Node(form, cat.Cadmium)["GBValue"]);
            }
        }

        [Fact]
        public void BatchReselectSetsTheMethodOnTheCheckedItemsThatMayUseIt()
        {
            using (var cat = new Cat())
            using (var form = Open(Accept(cat.ID)))
            {
                Ui.Click(form, "btnFetchItemByStd");
                ClickStateImage(form, Node(form, cat.Lead));          // a child: it is not left selected
                // Space on the focused node checks 镉 as well, so both children are checked.
                Tree(form).FocusedNode = Node(form, cat.Cadmium);
                Ui.Raise(Tree(form), "OnKeyDown", new KeyEventArgs(Keys.Space));
                // Neither check leaves a node selected.
                Assert.Null(Tree(form).Selection[0]);
                // M2 may be used by both checked items, so both change.
                Ui.Answering(() => Ui.Click(form, "tsmiMoreReelecMethod"), ChooseMethod(cat.M2));
                Assert.Equal(new object[] { "ICP-MS", "0.3", "ICP-MS" }, new[] { Node(form, cat.Lead)["MethodName"], Node(form, cat.Lead)["GBValue"], Node(form, cat.Cadmium)["MethodName"] });
                // M1 is offered because 铅 may use it; only 铅 takes it.
                Ui.Answering(() => Ui.Click(form, "tsmiMoreReelecMethod"), ChooseMethod(cat.M1));
                Assert.Equal("原子吸收法", Node(form, cat.Lead)["MethodName"]);
                Assert.Equal("ICP-MS", Node(form, cat.Cadmium)["MethodName"]);   // M1 is not a method of 镉
            }
        }

        [Fact]
        public void CheckingAChildReachesItsParentAndDeleteRemovesTheCheckedItems()
        {
            using (var cat = new Cat())
            using (var form = Open(Accept(cat.ID)))
            {
                Ui.Click(form, "btnFetchItemByStd");
                // Checking one of the two children makes the parent indeterminate.
                ClickStateImage(form, Node(form, cat.Lead));
                Assert.Equal(CheckState.Checked, State(Node(form, cat.Lead)));
                Assert.Equal(CheckState.Indeterminate, State(Node(form, cat.Heavy)));
                ClickStateImage(form, Node(form, cat.Lead));         // unchecked again: so is the parent
                Assert.Equal(CheckState.Unchecked, State(Node(form, cat.Heavy)));
                ClickStateImage(form, Node(form, cat.Heavy));        // the parent checks its children
                Assert.Equal(CheckState.Checked, State(Node(form, cat.Cadmium)));
                Tree(form).FocusedNode = Node(form, cat.Lead);
                // Space unchecks 铅 while 镉 stays checked, so the parent is indeterminate again.
                Ui.Raise(Tree(form), "OnKeyDown", new KeyEventArgs(Keys.Space));
                Assert.Equal(CheckState.Indeterminate, State(Node(form, cat.Heavy)));

                // Only the checked 镉 is removed; the indeterminate parent and the unchecked 铅
                // stay, leaving two items.
                Ui.Click(form, "tsmDel");
                Assert.Null(Node(form, cat.Cadmium));
                Assert.Equal(CheckState.Unchecked, State(Node(form, cat.Lead)));
                Assert.Equal("项目的数量为：2", Count(form));
            }
        }
    }
}
