/*
 * Checks the data path that DB_MIS1_WS and DB_FIN01_WS take to the database: plain and
 * parameterised selects, a batch built with wr_GenSQLStatement that draws a running number, and a
 * batch that fails. The running-number test first resets the counter row for year 2599 and deletes
 * the rows keyed 99TT, so it expects the same keys on every run.
 */
using System.Data;
using wr_DBNAGA1;
using Xunit;

namespace ElreLix.Tests
{
    public class DataPathTests
    {
        private DB_MIS1_WS mDb = new DB_MIS1_WS();

        [Fact]
        public void SQLSelect_ReturnsRowsWithThaiTextIntact()
        {
            // FA_Name is compared with LogonDatas.cFA_Name, so the Thai text must come back
            // unchanged.
            DataSet ds = this.mDb.SQLSelect("select * from mis.FA_FundAccount where FA_Id='01'");
            Assert.Single(ds.Tables[0].Rows);
            Assert.Equal("01", ds.Tables[0].Rows[0]["FA_Id"].ToString().Trim());
            Assert.Equal(LogonDatas.cFA_Name, ds.Tables[0].Rows[0]["FA_Name"].ToString().Trim());

            // The extra argument is bound to @p0.
            ds = this.mDb.SQLSelect("select FA_Name from mis.FA_FundAccount where FA_Id=@p0", "01");
            Assert.Equal(LogonDatas.cFA_Name, ds.Tables[0].Rows[0][0].ToString().Trim());
        }

        private string SaveReceipt(string cDescription)
        {
            wr_GenSQLStatement sCmd = new wr_GenSQLStatement();
            // With Run_No1 reset to 7, the key built from 99TT$0 comes out as 99TT000007, and the
            // update moves the counter on, so the next batch gets 99TT000008.
            sCmd.setRunning("99TT$0", "select * from mis.RunNo2 where Budget_Year='2599' and Run_Id='TT' ",
                "update mis.RunNo2 set Run_No1=Run_No1+1 where Budget_Year='2599' and Run_Id='TT' ", 3, 6, 0);
            // $0 stands for the drawn key; it is quoted here but not in the items, and the test
            // expects head and items under the same PSBook_No.
            sCmd.AddField("PSBook_No", "'$0'");
            sCmd.AddField("Budget_Year", "2599");
            sCmd.AddField("PSBook_Description", cDescription);
            sCmd.AddField("DR_Amount", 150.25);
            sCmd.createInsert("mis.GL_RBook1_Head");
            for (int i = 1; i <= 2; i++)
            {
                sCmd.AddField("PSBook_No", "$0");
                sCmd.AddField("PSBook_Count", i);
                // 75.125 is passed as text; the test later reads it back as 75.13.
                sCmd.AddField("CR_Amount", (object)"75.125");
                sCmd.createInsert("mis.GL_RBook1_Item");
            }
            // The result holds the statement count and the key, e.g. 3,99TT000007 for one head and
            // two items.
            return this.mDb.SQLExecuteRun2(sCmd.Serialization());
        }

        [Fact]
        public void RunningBatch_InsertsUnderOneKeyAndNextBatchGetsNextKey()
        {
            wr_GenSQLStatement sReset = new wr_GenSQLStatement();
            // Clearing earlier rows and seeding Run_No1 at 7 fixes the keys; the count is only
            // checked as at least 1, since the deletes may match nothing.
            sReset.AddStatement("delete mis.RunNo2 where Budget_Year='2599'");
            sReset.AddStatement("delete from mis.GL_RBook1_Item where PSBook_No like '99TT%'");
            sReset.AddStatement("delete from mis.GL_RBook1_Head where PSBook_No like '99TT%'");
            sReset.AddField("Budget_Year", "2599");
            sReset.AddField("Run_Id", "TT");
            sReset.AddField("Run_No1", 7);
            sReset.createInsert("mis.RunNo2");
            Assert.True(this.mDb.SQLExecuteRun(sReset.Serialization()) >= 1);

            Assert.Equal("3,99TT000007", this.SaveReceipt("รับเงินครั้งแรก"));
            Assert.Equal("3,99TT000008", this.SaveReceipt("รับเงินครั้งที่สอง"));

            DataTable dt = this.mDb.SQLSelect("select * from mis.GL_RBook1_Item where PSBook_No='99TT000007' order by PSBook_Count").Tables[0];
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal(75.13m, (decimal)dt.Rows[1]["CR_Amount"]);
            Assert.Equal("รับเงินครั้งแรก", this.mDb.SQLSelect("select PSBook_Description from mis.GL_RBook1_Head where PSBook_No='99TT000007'").Tables[0].Rows[0][0].ToString().Trim());
        }

        [Fact]
        public void FailingStatement_RollsBackTheWholeBatch()
        {
            wr_GenSQLStatement sCmd = new wr_GenSQLStatement();
            sCmd.AddField("PSBook_No", "99XX000001");
            sCmd.createInsert("mis.GL_RBook1_Head");
            sCmd.AddStatement("update mis.NoSuchTable set a=1");
            // One failing statement makes the run report 0, and SQLExecuteRun2 gives 0 with an
            // empty key; the head insert before it must not remain.
            Assert.Equal(0, this.mDb.SQLExecuteRun(sCmd.Serialization()));
            Assert.Equal("0,", this.mDb.SQLExecuteRun2(sCmd.Serialization()));
            Assert.Empty(this.mDb.SQLSelect("select * from mis.GL_RBook1_Head where PSBook_No='99XX000001'").Tables[0].Rows);
        }

        [Fact]
        public void Fin01_DataSetSelectReadsTheBillingDatabase()
        {
            // The billing table bill_head is read through DB_FIN01_WS rather than DB_MIS1_WS.
            DataSet ds = new DB_FIN01_WS().DataSetSelect("select * from bill_head");
            Assert.NotEmpty(ds.Tables[0].Rows);
        }
    }
}
