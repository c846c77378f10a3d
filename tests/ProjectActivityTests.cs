/*
 * Drives the project list and activity forms against the database and checks both the saved rows
 * in mis.FA_Project and mis.FA_Activity and what the grids and totals show. Form handlers are
 * invoked by name through Priv. A ModalDriver answers message boxes, records their texts and runs
 * a callback on each find or create dialog that opens. Helpers build on each other:
 * OpenProjectList and AddProject make NewProject, OpenActivities selects the budget type and
 * project rows, and WithCreate with FillActivity fills and confirms the activity create dialog.
 * Each test starts and ends with Cleanup.
 */
using System;
using System.Data;
using System.Windows.Forms;
using wr_DBNAGA1;
using Xunit;

namespace ElreLix.Tests
{
    /// <summary>
    /// Projects and activities (issue 6). The tests log in with a budget year of their own (2501),
    /// so their projects are 0101T### and their activities start with them; both are removed
    /// before and after each test.
    /// </summary>
    public class ProjectActivityTests : IDisposable
    {
        public ProjectActivityTests()
        {
            Seed.Login();
            // Assigned after Seed.Login, so this budget year is the one in effect while the test
            // runs.
            LogonDatas.cBudgetYear = "2501";
            // Clearing here as well as in Dispose removes rows left by an earlier run that stopped
            // partway, so the numbering asserted in the tests starts fresh.
            Cleanup();
        }

        public void Dispose()
        {
            Cleanup();
            // Logging in again after Cleanup means the shared logon state no longer carries the
            // 2501 year once this test class is finished.
            Seed.Login();
        }

        private static void Cleanup()
        {
            wr_GenSQLStatement objSQL = new wr_GenSQLStatement();
            // Activities go first because their ids begin with the project id. Deleting a project
            // in the form only marks it with Chk 'X' and leaves the row, so these statements are
            // what actually remove the rows.
            objSQL.AddStatement("delete from mis.FA_Activity where Act_Id like '0101%'");
            objSQL.AddStatement("delete from mis.FA_Project where Project_Id like '0101%' and FA_Id='01'");
            new DB_MIS1_WS().SQLExecuteRun(objSQL.Serialization());
        }

        private static DataTable Rows(string cSql, params object[] aValues)
        {
            // Parameters are bound in order to @p0, @p1 and so on. Only the first table of the
            // result is returned, and callers that index Rows[0] throw when the query finds
            // nothing.
            return new DB_MIS1_WS().SQLSelect(cSql, aValues).Tables[0];
        }

        private static DataGridView Grid(Form frm, string cName)
        {
            return Priv.Get<DataGridView>(frm, cName);
        }

        /// <summary>Makes the row whose first cell is cKey the selected one, as a click does.</summary>
        private static void Pick(DataGridView dg, string cKey)
        {
            foreach (DataGridViewRow oRow in dg.Rows)
            {
                // The key is compared against the trimmed first cell, since ids read back from the
                // grid can carry padding.
                if (oRow.Cells[0].Value.ToString().Trim() == cKey)
                {
                    // Setting CurrentCell first and then selecting only this row means a handler
                    // sees the same row whether it reads CurrentCell or the selected rows.
                    dg.CurrentCell = oRow.Cells[0];
                    dg.ClearSelection();
                    oRow.Selected = true;
                    return;
                }
            }
            throw new Exception(cKey + " not in " + dg.Name);
        }

        private static void ClickRow(Form frm, string cGrid, string cHandler, string cKey)
        {
            DataGridView dg = Grid(frm, cGrid);
            Pick(dg, cKey);
            // The synthetic event is a single left click at column 0 on the picked row, so the
            // handler gets the same row index a real click would give.
            Priv.Call(frm, cHandler, dg, new DataGridViewCellMouseEventArgs(0, dg.CurrentCell.RowIndex, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        }

        private static string FirstBudgetType()
        {
            // This is the lowest budget type id under fund 01. An empty table would throw here
            // instead of returning an id.
            return Rows("select BudgetType_Id from mis.FA_BudgetType where FA_Id = @p0 order by BudgetType_Id", "01").Rows[0][0].ToString().Trim();
        }

        /// <summary>Adds a project through Form_Project1_List and returns its id.</summary>
        private static string AddProject(Form_Project1_List frm, string cName)
        {
            using (ModalDriver d = new ModalDriver())
            {
                Priv.Get<TextBox>(frm, "txt_Project_Name").Text = cName;
                Priv.Click(frm, "bt_Project_Add_Click");
                // The add must raise exactly one message, and it must start with the saved text
                // followed by the project id.
                Assert.Single(d.Messages);
                Assert.StartsWith("บันทึกข้อมูลเรียบร้อยแล้ว รหัสโครงการ ", d.Messages[0]);
                // The id is everything after the last space. With budget type 1 the message ends
                // in 01011001, and that is the value returned.
                return d.Messages[0].Substring(d.Messages[0].LastIndexOf(' ') + 1);
            }
        }

        private static Form_Project1_List OpenProjectList()
        {
            Form_Project1_List frm = new Form_Project1_List();
            frm.Show();
            // A budget type row has to be clicked before a project can be added, because the new
            // project is created under that type.
            ClickRow(frm, "dg_BudgetType", "dg_BudgetType_CellMouseClick", FirstBudgetType());
            return frm;
        }

        /// <summary>
        /// Fills Form_Activity1_Create as a user does: name, budget 1,000.00 split over four
        /// quarters, remark, and the department and fund (cFund) chosen in their find dialogs.
        /// </summary>
        private static void FillActivity(Form_Activity1_Create frm, ModalDriver d, string cName, string cFund = "01")
        {
            Priv.Get<TextBox>(frm, "txt_Activity_Name").Text = cName;
            // With the even-split box checked, 1,000.00 becomes 250.00 per quarter, which is the
            // Plan_Amt4 value the first test reads back.
            Priv.Get<TextBox>(frm, "txt_Budget_Amt").Text = "1,000.00";
            Priv.Get<CheckBox>(frm, "cb_Avg_Plan_Amt").Checked = true;
            Priv.Get<TextBox>(frm, "txt_Remark").Text = "ทดสอบ";
            // Both find dialogs list their rows in a grid named dg_Dep. The fund dialog picks
            // cFund and the department dialog picks 02000. BeginInvoke delays the pick and the OK
            // until the dialog's modal loop is pumping messages.
            d.OnDialog = f => f.BeginInvoke(new Action(() => { Pick(Grid(f, "dg_Dep"), f is Form_Find_Fund ? cFund : "02000"); Priv.Click(f, "bt_OK_Click"); }));
            Priv.Click(frm, "bt_Find_Dep_Click");
            Priv.Click(frm, "bt_Find_Fund_Click");
        }

        /// <summary>Opens Form_Activity1_Add on the project, as the menu and two clicks do.</summary>
        private static Form_Activity1_Add OpenActivities(string cProject_Id)
        {
            Form_Activity1_Add frm = new Form_Activity1_Add();
            frm.Show();
            // Character 4 of a project id is its budget type, so 01011001 selects type 1 before
            // its project row is clicked.
            ClickRow(frm, "dg_BudgetType", "dg_BudgetType_CellMouseClick", cProject_Id.Substring(4, 1));
            ClickRow(frm, "dg_Project", "dg_Project_CellMouseClick", cProject_Id);
            return frm;
        }

        /// <summary>Presses a button of Form_Activity1_Add and works the Form_Activity1_Create it opens.</summary>
        private static ModalDriver WithCreate(Form_Activity1_Add frm, string cHandler, Action<Form_Activity1_Create, ModalDriver> aFill)
        {
            ModalDriver d = new ModalDriver();
            // FillActivity replaces d.OnDialog with its find-dialog handler. Clearing it before OK
            // means any window opened by the save is not handed to that handler.
            d.OnDialog = f => f.BeginInvoke(new Action(() => { aFill((Form_Activity1_Create)f, d); d.OnDialog = null; Priv.Click(f, "bt_OK_Click"); }));
            Priv.Click(frm, cHandler);
            // The driver is disposed before it is returned, and callers only read its Messages
            // afterwards.
            d.Dispose();
            return d;
        }

        private static string NewProject()
        {
            // The project list form is disposed once the project is added, and only the new id is
            // kept.
            using (Form_Project1_List frm = OpenProjectList())
                return AddProject(frm, "โครงการกิจกรรม");
        }

        [Fact]
        public void ActivityAdd_AddsEditsAndDeletesActivities()
        {
            string cProject_Id = NewProject();
            // The activity id suffix is taken as the first row of mis.PaidSubType, with no
            // ordering.
            string cPaidSubType = Rows("select PaidSubType_Id from mis.PaidSubType").Rows[0][0].ToString().Trim();
            using (Form_Activity1_Add frm = OpenActivities(cProject_Id))
            {
                ModalDriver d = WithCreate(frm, "bt_Activity_Add_Click", (f, d1) => FillActivity(f, d1, "กิจกรรมที่หนึ่ง"));
                Assert.Equal(new[] { "บันทึกข้อมูลเรียบร้อยแล้ว" }, d.Messages);
                WithCreate(frm, "bt_Activity_Add_Click", (f, d1) => FillActivity(f, d1, "กิจกรรมที่สอง"));

                // Activity ids are the project id, a two-digit running number and the paid
                // subtype, so the first one ends in 01 and the second in 02.
                string cAct1 = cProject_Id + "01" + cPaidSubType;
                DataTable dt = Rows("select * from mis.FA_Activity where Project_Id = @p0 order by Act_Id", cProject_Id);
                Assert.Equal(new[] { cAct1, cProject_Id + "02" + cPaidSubType }, new[] { dt.Rows[0]["Act_Id"].ToString().Trim(), dt.Rows[1]["Act_Id"].ToString().Trim() });
                Assert.Equal("02000", dt.Rows[0]["Dep_Id"].ToString().Trim());
                // Twelve 1s in ScheduleMonth, one per month, are what a new activity saves here.
                Assert.Equal("111111111111", dt.Rows[0]["ScheduleMonth"].ToString());
                Assert.Equal(250m, (decimal)dt.Rows[0]["Plan_Amt4"]);
                // The project total is the sum of its activities. Two activities of 1,000.00 give
                // 2,000.00, and after deleting one it falls back to 1,000.00 at the end of this
                // test.
                Assert.Equal("2,000.00", Priv.Get<TextBox>(frm, "txt_Budget_Amt").Text);

                Pick(Grid(frm, "dg_Activity"), cAct1);
                WithCreate(frm, "bt_Activity_Edit_Click", (f, d1) => Priv.Get<TextBox>(f, "txt_Activity_Name").Text = "กิจกรรมที่หนึ่ง แก้ไข");
                Assert.Equal("กิจกรรมที่หนึ่ง แก้ไข", Rows("select Act_Name from mis.FA_Activity where Act_Id = @p0", cAct1).Rows[0][0].ToString().Trim());

                Pick(Grid(frm, "dg_Activity"), cAct1);
                using (ModalDriver d2 = new ModalDriver { Answer = DialogResult.Yes })
                {
                    Priv.Click(frm, "bt_Activity_Delete_Click");
                    // Answer = Yes accepts the confirmation, so both the question and the done
                    // message are recorded.
                    Assert.Equal(new[] { "ต้องการลบข้อมูลหรือไม่?", "ลบข้อมูลเรียบร้อยแล้ว" }, d2.Messages);
                }
                Assert.Equal(0, Rows("select * from mis.FA_Activity where Act_Id = @p0", cAct1).Rows.Count);
                Assert.Equal("1,000.00", Priv.Get<TextBox>(frm, "txt_Budget_Amt").Text);
            }
        }

        [Fact]
        public void ActivityAdd_ProposesTheNextFreeIdRefusesATakenOneAndKeepsActivitiesInUse()
        {
            string cProject_Id = NewProject();
            using (Form_Activity1_Add frm = OpenActivities(cProject_Id))
            {
                WithCreate(frm, "bt_Activity_Add_Click", (f, d1) => FillActivity(f, d1, "หนึ่ง"));
                WithCreate(frm, "bt_Activity_Add_Click", (f, d1) => FillActivity(f, d1, "สอง"));
                // The first grid row is used instead of a computed id, so this test does not
                // depend on the paid subtype.
                string cAct1 = Grid(frm, "dg_Activity").Rows[0].Cells[0].Value.ToString();
                Pick(Grid(frm, "dg_Activity"), cAct1);
                WithCreate(frm, "bt_Activity_Edit_Click", (f, d1) => Priv.Get<TextBox>(f, "txt_Activity_Name").Text = "หนึ่ง แก้ไข");

                string cProposed = null;
                using (ModalDriver d = new ModalDriver())
                {
                    // The proposed id is read before anything is typed. The dialog is then forced
                    // to the taken id 02. Because a refused OK leaves the dialog open, it is
                    // closed here so that Priv.Click returns.
                    d.OnDialog = f => f.BeginInvoke(new Action(() =>
                    {
                        cProposed = Priv.Get<TextBox>(f, "txt_Activity_Id2").Text;
                        FillActivity((Form_Activity1_Create)f, d, "สาม");
                        d.OnDialog = null;
                        Priv.Get<TextBox>(f, "txt_Activity_Id2").Text = "02";
                        Priv.Click(f, "bt_OK_Click");
                        f.Close();
                    }));
                    Priv.Click(frm, "bt_Activity_Add_Click");
                    Assert.Equal(new[] { "รหัสกิจกรรมซ้ำ กรุณาใส่เลขใหม่อีกครั้ง!" }, d.Messages);
                }
                // With 01 and 02 taken, the next free number offered is 03.
                Assert.Equal("03", cProposed);
                Assert.Equal(2, Rows("select * from mis.FA_Activity where Project_Id = @p0", cProject_Id).Rows.Count);

                wr_GenSQLStatement objSQL = new wr_GenSQLStatement();
                // Setting a paid amount directly in the table marks the activity as in use, which
                // is what the refused delete below depends on.
                objSQL.AddField("Paid_Amt", 100.0);
                objSQL.createUpdate("mis.FA_Activity", "Act_Id = '" + cAct1 + "'");
                new DB_MIS1_WS().SQLExecuteRun(objSQL.Serialization());
                Pick(Grid(frm, "dg_Activity"), cAct1);
                using (ModalDriver d = new ModalDriver { Answer = DialogResult.Yes })
                {
                    Priv.Click(frm, "bt_Activity_Delete_Click");
                    Assert.Equal(new[] { "ลบข้อมูลไม่ได้เนื่องจากรหัสกิจกรรมนี้มีการใช้งาน" }, d.Messages);
                }
                Assert.Equal(2, Rows("select * from mis.FA_Activity where Project_Id = @p0", cProject_Id).Rows.Count);
                // The refused delete leaves both activities in place, so the total stays at
                // 2,000.00.
                Assert.Equal("2,000.00", Priv.Get<TextBox>(frm, "txt_Budget_Amt").Text);
            }
        }

        private static Form_Activity1_Create OpenCreate(ModalDriver d)
        {
            Form_Activity1_Create frm = new Form_Activity1_Create();
            // Project id 01011999 carries the 0101 prefix, so any row saved from this form is
            // removed by Cleanup.
            frm.setDatas("1", new[] { "01011999", "โครงการ", "0", "" });
            frm.Show();
            FillActivity(frm, d, "กิจกรรม");
            return frm;
        }

        /// <summary>
        /// Each case breaks one field of an otherwise complete form. A Plan_Amt4 of 0.00 leaves the
        /// quarters at 750.00 against a 1,000.00 budget.
        /// </summary>
        [Theory]
        [InlineData("txt_Activity_Name", "", "กรุณาเลือก ชื่อกิจกรรม")]
        [InlineData("txt_Remark", "", "กรุณาใส่ หมายเหตุ")]
        [InlineData("txt_Dep_Id", "", "กรุณาเลือก หน่วยงานรับผิดชอบ")]
        [InlineData("txt_FA_Id", "", "กรุณาเลือก กองทุน")]
        [InlineData("txt_Plan_Amt4", "0.00", "กรุณาใส่ จำนวนเงินแผนไตรมาส ให้ถูกต้อง")]
        [InlineData("txt_Budget_Amt", "", "กรุณาใส่ จำนวนงบประมาณ")]
        public void ActivityCreate_RefusesAMissingFieldWithItsMessage(string cField, string cValue, string cMessage)
        {
            using (ModalDriver d = new ModalDriver())
            using (Form_Activity1_Create frm = OpenCreate(d))
            {
                Priv.Get<TextBox>(frm, cField).Text = cValue;
                Priv.Click(frm, "bt_OK_Click");
                Assert.Equal(new[] { cMessage }, d.Messages);
                Assert.True(frm.Visible);
            }
            Assert.Equal(0, Rows("select * from mis.FA_Activity where Act_Id like '01011999%'").Rows.Count);
        }

        [Fact]
        public void ActivityCreate_QuarterAmountsWithCentsAddingUpToTheBudgetAreSaved()
        {
            using (ModalDriver d = new ModalDriver())
            using (Form_Activity1_Create frm = OpenCreate(d))
            {
                // 250.10 three times is 750.30, and adding 100.15 gives exactly 850.45, so the
                // cents add up to the budget.
                Priv.Get<TextBox>(frm, "txt_Budget_Amt").Text = "850.45";
                Priv.Get<TextBox>(frm, "txt_Plan_Amt1").Text = "250.10";
                Priv.Get<TextBox>(frm, "txt_Plan_Amt2").Text = "250.10";
                Priv.Get<TextBox>(frm, "txt_Plan_Amt3").Text = "250.10";
                Priv.Get<TextBox>(frm, "txt_Plan_Amt4").Text = "100.15";
                Priv.Click(frm, "bt_OK_Click");
                Assert.Equal(new[] { "บันทึกข้อมูลเรียบร้อยแล้ว" }, d.Messages);
            }
            Assert.Equal(850.45m, (decimal)Rows("select Budget_Amt from mis.FA_Activity where Act_Id like '01011999%'").Rows[0][0]);
        }

        [Fact]
        public void Activity_SavesTheChosenFundOnAddAndEdit_AndAnEditKeepsTheSubType()
        {
            string cProject_Id = NewProject();
            using (Form_Activity1_Add frm = OpenActivities(cProject_Id))
            {
                // The sub type is typed into the combo as "1, ย่อย", and only the 1 is expected in
                // BudgetSubType.
                WithCreate(frm, "bt_Activity_Add_Click", (f, d1) => { FillActivity(f, d1, "หนึ่ง"); Priv.Get<ComboBox>(f, "cbb_BudgetSubType_Id_And_Name").Text = "1, ย่อย"; });
                WithCreate(frm, "bt_Activity_Add_Click", (f, d1) => FillActivity(f, d1, "สอง", "02"));
                DataTable dt = Rows("select Act_Name, FA_Id, BudgetSubType from mis.FA_Activity where Project_Id = @p0 order by Act_Id", cProject_Id);
                Assert.Equal(new[] { "01", "1", "02" }, new[] { dt.Rows[0]["FA_Id"].ToString(), dt.Rows[0]["BudgetSubType"].ToString(), dt.Rows[1]["FA_Id"].ToString() });

                string cAct1 = Grid(frm, "dg_Activity").Rows[0].Cells[0].Value.ToString();
                Pick(Grid(frm, "dg_Activity"), cAct1);
                // Editing only the remark must keep the sub type set at creation.
                WithCreate(frm, "bt_Activity_Edit_Click", (f, d1) => Priv.Get<TextBox>(f, "txt_Remark").Text = "แก้ไข");
                Assert.Equal("1", Rows("select BudgetSubType from mis.FA_Activity where Act_Id = @p0", cAct1).Rows[0][0].ToString());

                Pick(Grid(frm, "dg_Activity"), cAct1);
                WithCreate(frm, "bt_Activity_Edit_Click", (f, d1) =>
                {
                    // This callback replaces the one FillActivity would install, and only the fund
                    // dialog is opened, so this edit changes nothing but the fund.
                    d1.OnDialog = g => g.BeginInvoke(new Action(() => { Pick(Grid(g, "dg_Dep"), "02"); Priv.Click(g, "bt_OK_Click"); }));
                    Priv.Click(f, "bt_Find_Fund_Click");
                });
                Assert.Equal("02", Rows("select FA_Id from mis.FA_Activity where Act_Id = @p0", cAct1).Rows[0][0].ToString());
            }
        }

        [Fact]
        public void ActivityAdd_ABudgetTypeWithoutProjectsListsNoneOfThePreviousTypes()
        {
            string cProject_Id = NewProject();
            // A second budget type under fund 01 is needed, because Rows[0] throws if there is
            // none.
            string cOther = Rows("select BudgetType_Id from mis.FA_BudgetType where FA_Id = '01' and BudgetType_Id <> @p0 order by BudgetType_Id", cProject_Id.Substring(4, 1)).Rows[0][0].ToString().Trim();
            using (Form_Activity1_Add frm = OpenActivities(cProject_Id))
            {
                WithCreate(frm, "bt_Activity_Add_Click", (f, d1) => FillActivity(f, d1, "หนึ่ง"));
                Assert.Equal(1, Grid(frm, "dg_Activity").Rows.Count);
                ClickRow(frm, "dg_BudgetType", "dg_BudgetType_CellMouseClick", cOther);
                // After switching to a type with no projects, the project and activity grids must
                // be empty and the total must read 0.00, with nothing left over from the previous
                // type.
                Assert.Equal(new[] { 0, 0 }, new[] { Grid(frm, "dg_Project").Rows.Count, Grid(frm, "dg_Activity").Rows.Count });
                Assert.Equal("0.00", Priv.Get<TextBox>(frm, "txt_Budget_Amt").Text);
            }
        }

        [Fact]
        public void FindDialogs_ClosedWithoutChoosingLeaveTheFieldsAsTheyWere()
        {
            using (ModalDriver d = new ModalDriver())
            using (Form_Activity1_Create frm = OpenCreate(d))
            {
                // These values come from the find dialogs answered inside OpenCreate.
                Assert.Equal("02000", frm.txt_Dep_Id.Text);
                Assert.Equal("01", frm.txt_FA_Id.Text);
                string cDep_Name = frm.lb_Dep_Name.Text;
                string cFund_Name = frm.lb_Fund_Name.Text;
                Assert.Equal(Rows("select FA_Name from mis.FA_FundAccount where FA_Id = '01'").Rows[0][0].ToString().Trim(), cFund_Name);

                // Cancel is pressed after a different row has been picked, which shows that the
                // pick alone changes nothing.
                d.OnDialog = f => f.BeginInvoke(new Action(() => { Pick(Grid(f, "dg_Dep"), f is Form_Find_Fund ? "02" : "01000"); Priv.Click(f, "bt_Cancel_Click"); }));
                Priv.Click(frm, "bt_Find_Dep_Click");
                Priv.Click(frm, "bt_Find_Fund_Click");
                // The second round closes each dialog without any button, which must leave the
                // fields just as Cancel does.
                d.OnDialog = f => f.BeginInvoke(new Action(() => f.Close()));
                Priv.Click(frm, "bt_Find_Dep_Click");
                Priv.Click(frm, "bt_Find_Fund_Click");

                Assert.Equal(new[] { "02000", cDep_Name, "01", cFund_Name }, new[] { frm.txt_Dep_Id.Text, frm.lb_Dep_Name.Text, frm.txt_FA_Id.Text, frm.lb_Fund_Name.Text });
            }
        }

        [Fact]
        public void ProjectList_AddsRenamesAndDeletesProjects()
        {
            string cType = FirstBudgetType();
            using (Form_Project1_List frm = OpenProjectList())
            {
                string cId = AddProject(frm, "โครงการทดสอบ");
                // A first project id is 0101, the budget type and 001, for example 01011001 under
                // type 1.
                Assert.Equal("0101" + cType + "001", cId);
                Assert.Equal("โครงการทดสอบ", Rows("select Project_Name from mis.FA_Project where Project_Id = @p0 and FA_Id = '01'", cId).Rows[0][0].ToString().Trim());

                Pick(Grid(frm, "dg_Project"), cId);
                Priv.Get<TextBox>(frm, "txt_Project_Name").Text = "โครงการทดสอบ ปรับปรุง";
                using (ModalDriver d = new ModalDriver())
                {
                    Priv.Click(frm, "bt_Project_Edit_Click");
                    Assert.Equal(new[] { "บันทึกข้อมูลเรียบร้อยแล้ว" }, d.Messages);
                }
                Assert.Equal("โครงการทดสอบ ปรับปรุง", Rows("select Project_Name from mis.FA_Project where Project_Id = @p0", cId).Rows[0][0].ToString().Trim());

                Pick(Grid(frm, "dg_Project"), cId);
                using (ModalDriver d = new ModalDriver { Answer = DialogResult.Yes })
                {
                    Priv.Click(frm, "bt_Project_Delete_Click");
                    Assert.Equal(new[] { "ต้องการลบข้อมูลหรือไม่?", "ลบข้อมูลเรียบร้อยแล้ว" }, d.Messages);
                }
                // Delete keeps the row and sets Chk to X. The grid then no longer lists the
                // project.
                Assert.Equal("X", Rows("select Chk from mis.FA_Project where Project_Id = @p0", cId).Rows[0][0].ToString().Trim());
                Assert.Equal(0, Grid(frm, "dg_Project").Rows.Count);
            }
        }

        [Fact]
        public void ProjectList_IdsRunOnWithoutReuseAndAnEmptyNameIsRefused()
        {
            using (Form_Project1_List frm = OpenProjectList())
            {
                string cId1 = AddProject(frm, "ก");
                Pick(Grid(frm, "dg_Project"), cId1);
                using (ModalDriver d = new ModalDriver { Answer = DialogResult.Yes })
                    Priv.Click(frm, "bt_Project_Delete_Click");
                // The deleted project still holds 001, so the next id continues at 002 instead of
                // reusing it.
                string cId2 = AddProject(frm, "ข");
                Assert.Equal(8, cId2.Length);
                // The first five characters are 0101 and the budget type, and the last three are
                // the running number.
                Assert.Equal(cId1.Substring(0, 5) + "002", cId2);

                // A name of a single space is refused like an empty one.
                Priv.Get<TextBox>(frm, "txt_Project_Name").Text = " ";
                using (ModalDriver d = new ModalDriver())
                {
                    Priv.Click(frm, "bt_Project_Add_Click");
                    Assert.Equal(new[] { "กรุณาใส่ ชื่อโครงการ" }, d.Messages);
                }
                // Two rows remain: the project marked as deleted and the live one.
                Assert.Equal(2, Rows("select * from mis.FA_Project where Project_Id like '0101%'").Rows.Count);
            }
        }
    }
}
