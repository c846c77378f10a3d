/*
 * Keeps the list of receiving documents for one cut-paid number: their type, document date, number
 * and rv_date2. It loads the list from mis.FA_Buy_RV, lets the user edit it in the grid, writes it
 * back and fills Word templates for printing. setDatas must run before the form loads, because the
 * Load handler queries by the cut-paid number it stores. The grid is the shared working copy. Add
 * and delete change only the grid. Save1 rewrites the database from the grid. Print1 and Print2
 * read the grid's first row and document types. Column 1 of every grid row must begin with a
 * two-character type code, because saving and printing cut it out with Substring(0, 2).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ElreLix
{
    public partial class Form_VCProcurement1_RV : Form
    {
        #region Veriables
        /// <summary>
        /// Status value passed in by setDatas; it defaults to "1" when setDatas is never called.
        /// </summary>
        string cEditStt = "1";
        /// <summary>
        /// Key for every query and statement in this form; it is escaped with SqlText wherever it
        /// goes into SQL text.
        /// </summary>
        string cCutPaidNo = "";
        /// <summary>
        /// Together with cPaidGItem this chooses the print path in bt_Save_Click: "1" and "32"
        /// select Print2, and any other pair selects Print1.
        /// </summary>
        string cProcessType = "";
        string cPaidGItem = "";
        /// <summary>
        /// Text written into the [cRem] placeholder of template 3 by both print methods.
        /// </summary>
        string cRem = "";
        /// <summary>
        /// The three committee-name fields start as runs of spaces, and setDatas keeps those
        /// defaults when it receives an empty string.
        /// </summary>
        string cCR_Name1 = "                                      ";
        string cCR_Name2 = "                                      ";
        string cCR_Name3 = "                                      ";
        #endregion
        public Form_VCProcurement1_RV()
        {
            InitializeComponent();
        }
        /// <summary>
        /// aDatas must hold at least seven entries (indices 0 to 6), or an IndexOutOfRangeException
        /// is thrown. Entries 0 to 3 are copied as given, so a null there ends up in the fields.
        /// SqlText turns a null cut-paid number into "" when building SQL.
        /// </summary>
        public void setDatas(string cStatus, string[] aDatas)
        {
            cEditStt = cStatus;
            cCutPaidNo = aDatas[0];
            cProcessType = aDatas[1];
            cPaidGItem = aDatas[2];
            cRem = aDatas[3];
            // Only a non-empty name replaces the blank default. Passing "" leaves the field as
            // spaces rather than making it empty.
            if (aDatas[4] != "")
            {
                cCR_Name1 = aDatas[4];
            }
            if (aDatas[5] != "")
            {
                cCR_Name2 = aDatas[5];
            }
            if (aDatas[6] != "")
            {
                cCR_Name3 = aDatas[6];
            }
            
        } 
        /// <summary>
        /// Opens the add dialog modally and appends one grid row from what it returns. Nothing is
        /// written to the database until Save is pressed.
        /// </summary>
        private void bt_AddItem_Click(object sender, EventArgs e)
        {
            Form_VCProcurement1_RV_Add f = new Form_VCProcurement1_RV_Add();
            // Starts the dialog with an empty value, then replaces it on the next line when the
            // grid has rows.
            f.setDatas("1", "");
            if (dg_BuyRV.Rows.Count > 0)
            {
                // Passes the first row's rv_date2 (column 4), so a new document can default to the
                // date already used by the list.
                f.setDatas("1", dg_BuyRV.Rows[0].Cells[4].Value.ToString().Trim());
            }
            f.ShowDialog(this);
            string[] aAdd = f.getDatas();
            // Fewer than four returned values means the dialog was closed without adding anything,
            // so no row is added.
            if (aAdd.Length >= 4)
            {
                object[] aItem ={ "",
                        "",
                        "",
                        "",
                        ""};
                // The sequence number continues from the current row count. With 3 rows the new
                // row gets 4, even if an earlier delete left a gap in the shown numbers.
                aItem[0] = dg_BuyRV.Rows.Count + 1;
                // aAdd[0] lands in column 1, which Save1 and the print methods cut with
                // Substring(0, 2). It must therefore start with the two-character type code, as
                // the rows built in the Load handler do ("03, " followed by the name).
                aItem[1] = aAdd[0];//type
                aItem[2] = aAdd[1];//date
                aItem[3] = aAdd[2];//no
                aItem[4] = aAdd[3];
                dg_BuyRV.Rows.Add(aItem); 
            } 
        }
        /// <summary>
        /// Fills the grid from stored rows of mis.FA_Buy_RV for the current cut-paid number. Rows
        /// whose chk is x or X are left out, and the rest are ordered by Item_Count.
        /// </summary>
        private void Form_VCProcurement1_RV_Load(object sender, EventArgs e)
        {
            wr_DBNAGA1.DB_MIS1_WS oMisWs = new wr_DBNAGA1.DB_MIS1_WS();

            // cCutPaidNo has to be set by setDatas before the form is shown, or the query runs
            // with an empty key.
            DataSet dsData = oMisWs.SQLSelect(@"select * from mis.FA_Buy_RV where CutPaid_No = '" + SqlText(cCutPaidNo) + @"' and chk not in('x','X') order by Item_Count");
            if (dsData.Tables.Count > 0 && dsData.Tables[0].Rows.Count > 0)
            {
                string[] aItem ={ "",
                        "",
                        "",
                        "",
                        ""};
                for (int i = 0; i < dsData.Tables[0].Rows.Count; i++)
                {
                    aItem[0] = (i + 1).ToString("0");
                    // Column 1 is built as "code, name". For example, code "03" becomes "03, "
                    // followed by RvName("03"), which lets Save1 recover "03" from the first two
                    // characters. An unknown code gives "code, " with an empty name.
                    aItem[1] = dsData.Tables[0].Rows[i]["rv_type"].ToString().Trim() + ", " + RvName(dsData.Tables[0].Rows[i]["rv_type"].ToString().Trim());
                    aItem[2] = dsData.Tables[0].Rows[i]["rv_date"].ToString().Trim();
                    aItem[3] = dsData.Tables[0].Rows[i]["rv_no"].ToString().Trim();
                    aItem[4] = dsData.Tables[0].Rows[i]["rv_date2"].ToString().Trim();
                    dg_BuyRV.Rows.Add(aItem);
                } 
            }

        }
        /// <summary>
        /// Makes a value usable inside a single-quoted SQL literal by doubling each single quote,
        /// so a'b becomes a''b. A null returns "".
        /// </summary>
        string SqlText(string cValue)
        {
            return cValue == null ? "" : cValue.Replace("'", "''");
        }
        /// <summary>
        /// Maps the two-digit document-type codes "01" to "13" to their display names. The match is
        /// on the exact string, so "1" or " 01" falls to the default.
        /// </summary>
        string RvName(string cKey)
        {
            string cRes = "";
            switch (cKey)
            {
                case "01":
                    cRes = "ใบแจ้งหนี้";
                    break;
                case "02":
                    cRes = "ใบส่งสินค้า";
                    break;
                case "03":
                    cRes = "ใบเสร็จรับเงิน";
                    break;
                case "04":
                    cRes = "บิลเงินสด";
                    break;
                case "05":
                    cRes = "ใบกำกับภาษี";
                    break;
                case "06":
                    cRes = "ใบแจ้งค่าบริการ";
                    break;
                case "07":
                    cRes = "ใบวางบิล";
                    break;
                case "08":
                    cRes = "บิลส่งของ";
                    break;
                case "09":
                    cRes = "ใบส่งงาน";
                    break;
                case "10":
                    cRes = "ใบส่องของ";
                    break;
                case "11":
                    cRes = "หนังสือส่งงาน";
                    break;
                case "12":
                    cRes = "ใบสำคัญรับเงิน";
                    break;
                case "13":
                    cRes = "ใบสำคัญรับสินค้า";
                    break;
                // An unknown code yields an empty name. Both the grid text and the type list in
                // Print1 then get an empty entry.
                default:
                    cRes = "";
                    break;
            }
            return cRes;
        }
        /// <summary>
        /// With rows in the grid, saves them and offers to print. With an empty grid, clears a
        /// previously saved list instead, but only if the head row in mis.FA_ActivityPaid2 still
        /// holds a document type.
        /// </summary>
        private void bt_Save_Click(object sender, EventArgs e)
        {
            wr_DBNAGA1.DB_MIS1_WS oMisWs = new wr_DBNAGA1.DB_MIS1_WS();
            wr_DBNAGA1.wr_GenSQLStatement oGenStat = new wr_DBNAGA1.wr_GenSQLStatement();
            if (dg_BuyRV.Rows.Count > 0)
            {
                if (Save1())
                {
                    MessageBox.Show(this, "บันทึกข้อมูลเรียบร้อยแล้ว", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult d = MessageBox.Show(this, "คุณต้องการพิมพ์ใบตรวจรับหรือไม่?", "แจ้งเตือน", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (d == DialogResult.Yes)
                    {
                        // Process type "1" with item "32" prints templates 2 and 3 through Print2.
                        // Every other combination prints templates 1 and 3 through Print1. Each
                        // template is filled and opened in Word in turn.
                        if (cProcessType == "1" && cPaidGItem == "32")
                        {
                            int[] nFiles = { 2, 3 };
                            for (int i = 0; i < nFiles.Length; i++)
                            {
                                Print2(nFiles[i]);
                            }
                        }
                        else
                        {
                            int[] nFiles = { 1, 3 };
                            for (int i = 0; i < nFiles.Length; i++)
                            {
                                Print1(nFiles[i]);
                            } 
                        } 
                    } 
                }
                else
                {
                    MessageBox.Show(this, "ไม่สามารถบันทึกข้อมูลได้!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Empty grid: the head row decides whether there is anything to clear. If no head
                // row is found, no message is shown at all.
                DataSet dsHead = oMisWs.SQLSelect(@"select * from mis.FA_ActivityPaid2 where CutPaid_No = '" + SqlText(cCutPaidNo) + @"' ");
                if(dsHead.Tables.Count>0 && dsHead.Tables[0].Rows.Count>0)
                {
                    // An empty rv_type1 means no list was saved before, so there is nothing to
                    // clear.
                    if (dsHead.Tables[0].Rows[0]["rv_type1"].ToString().Trim() == "")
                    {
                        MessageBox.Show(this, "ไม่รายการที่ต้องการบันทึก!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // Blanks the four document fields copied into the head row and deletes
                        // every FA_Buy_RV row for this cut-paid number. Both statements are
                        // serialized together and sent in one SQLExecuteRun call.
                        oGenStat.AddField("rv_type1", "");
                        oGenStat.AddField("rv_date1", "");
                        oGenStat.AddField("rv_no1", "");
                        oGenStat.AddField("rv_date2", "");
                        oGenStat.createUpdate(@"mis.FA_ActivityPaid2", @"CutPaid_No = '" + SqlText(cCutPaidNo) + @"' ");
                        oGenStat.AddStatement("delete mis.FA_Buy_RV where CutPaid_No = '" + SqlText(cCutPaidNo) + @"' ");
                        // Success here means SQLExecuteRun returned a value above zero.
                        if (oMisWs.SQLExecuteRun(oGenStat.Serialization()) > 0)
                        {
                            MessageBox.Show(this, "บันทึกข้อมูลเรียบร้อยแล้ว", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(this, "ไม่สามารถบันทึกข้อมูลได้!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    } 
                } 
            }

        }
        /// <summary>
        /// Rewrites the stored list from the grid in a single serialized batch: update the head
        /// row, delete the old items, then insert one row per grid row. Returns true only when
        /// SQLExecuteRun reports a result above zero. Requires at least one grid row, because row 0
        /// is read directly.
        /// </summary>
        bool Save1()
        {
            bool bRes = false;

            wr_DBNAGA1.DB_MIS1_WS oMisWs = new wr_DBNAGA1.DB_MIS1_WS();
            wr_DBNAGA1.wr_GenSQLStatement oGenStat = new wr_DBNAGA1.wr_GenSQLStatement();

            // The head row in mis.FA_ActivityPaid2 keeps a copy of the first document only. Its
            // type is the two-character code, so "01, ..." is stored as "01".
            oGenStat.AddField("rv_type1", dg_BuyRV.Rows[0].Cells[1].Value.ToString().Trim().Substring(0,2));
            oGenStat.AddField("rv_date1", dg_BuyRV.Rows[0].Cells[2].Value.ToString().Trim());
            oGenStat.AddField("rv_no1", dg_BuyRV.Rows[0].Cells[3].Value.ToString().Trim());
            oGenStat.AddField("rv_date2", dg_BuyRV.Rows[0].Cells[4].Value.ToString().Trim());
            // Fields are added right before each createUpdate or createInsert call, so every
            // statement in the batch is built from the fields that precede it.
            oGenStat.createUpdate(@"mis.FA_ActivityPaid2", @"CutPaid_No = '" + SqlText(cCutPaidNo) + @"' "); 
            // Deleting all existing rows before the inserts makes the save a full replacement.
            // Rows removed from the grid disappear from the table, and nothing is duplicated.
            oGenStat.AddStatement("delete mis.FA_Buy_RV where CutPaid_No = '" + SqlText(cCutPaidNo) + @"' ");

            for (int i = 0; i < dg_BuyRV.Rows.Count; i++)
            {
                oGenStat.AddField("CutPaid_No", cCutPaidNo);
                // Item_Count is renumbered 1 to n from the grid order, whatever sequence numbers
                // the grid shows after deletions. The Load handler orders by this value.
                oGenStat.AddField("Item_Count", (i+1).ToString("0"));
                oGenStat.AddField("rv_type", dg_BuyRV.Rows[i].Cells[1].Value.ToString().Trim().Substring(0,2));
                oGenStat.AddField("rv_date", dg_BuyRV.Rows[i].Cells[2].Value.ToString().Trim());
                oGenStat.AddField("rv_no", dg_BuyRV.Rows[i].Cells[3].Value.ToString().Trim());
                oGenStat.AddField("rv_date2", dg_BuyRV.Rows[i].Cells[4].Value.ToString().Trim());
                // chk is written as a space, so the saved rows pass the Load handler's filter that
                // excludes x and X.
                oGenStat.AddField("chk", " ");
                oGenStat.createInsert(@"mis.FA_Buy_RV");
            }
            if (oMisWs.SQLExecuteRun(oGenStat.Serialization()) > 0)
            {
                bRes = true;
            }
            return bRes;
        }
        /// <summary>
        /// Fills template rv0{nFile}.doc with the purchase data and shows it in Word. nFile 1 is
        /// the item list with a two-row committee table; any other value is treated as template 3.
        /// The save button is disabled while the template is filled, so Save cannot start again.
        /// </summary>
        void Print1(int nFile)
        {
            bt_Save.Enabled = false; 
            wr_DBNAGA1.DB_MIS1_WS oMisWs = new wr_DBNAGA1.DB_MIS1_WS();
            // Joins every purchase item of this cut-paid number with its purchase order (ignoring
            // PO rows marked x or X), supplier, purchase head (for the logged-on FA_Id), activity
            // head and unit name. Missing POs become ' ' through isnull. Each result row is one
            // item, and the head-level columns repeat on every row.
            string cSql = @"
select a.*,b.unit_name from
(select a.*,b.Vat_Amount from
(select a.*,b.VAT_Rate,b.FA_Id,b.Buy_Name1 from
(select a.*,b.supp_name,b.supp_address from 
(select a.*,isnull(b.PO_No,' ') as PO_No,isnull(b.PO_Date,' ') as PO_Date from mis.FA_Buy_Item a 
left join mis.FA_PO_Head b on a.CutPaid_No=b.CutPaid_No and b.chk not in ('x','X')) a
left join mis.gf_Supplier b on a.Supp_Id=b.tax_no) a
left join (select * from mis.FA_buy_head where FA_Id='" + SqlText(LogonDatas.cFAId) + @"') b on a.CutPaid_No=b.CutPaid_No) a
left join mis.FA_ActivityPaid2 b on a.CutPaid_No=b.CutPaid_No ) a
left join mis.gf_Unit b on a.unit_id=b.unit_id
where a.CutPaid_No = '" + SqlText(cCutPaidNo) + "' and a.FA_Id='" + SqlText(LogonDatas.cFAId) + @"'";
            DataSet dsData = oMisWs.SQLSelect(cSql);
            if (dsData.Tables.Count > 0 && dsData.Tables[0].Rows.Count > 0)
            {
                double[] nTotal = new double[1];
                double[] v = new double[1];
                //คัดต้น
                Naga_OfficeLib1.Naga_File oFile = new Naga_OfficeLib1.Naga_File();
                // Works on a copy so the template stays unchanged. For nFile 1, rv01.doc is copied
                // over rv01_p.doc, and the copy is what gets opened and filled.
                oFile.CopyFile(LogonDatas.cReportPath + "rv0" + nFile + ".doc", LogonDatas.cReportPath + "rv0" + nFile + "_p.doc", true, true);
                Naga_OfficeLib1.msOffice.msWord msWord1 = new Naga_OfficeLib1.msOffice.msWord();
                //เปิดไฟล์ใน word
                if (msWord1.Open(LogonDatas.cReportPath + "rv0" + nFile + "_p.doc"))
                {
                    // The date printed at the top comes from the grid's first row, column 4
                    // (rv_date2), converted to a Thai day, month and Buddhist-era year.
                    wr_Lib1.ThaiFunction.ThaiDate oDate = new wr_Lib1.ThaiFunction.ThaiDate(dg_BuyRV.Rows[0].Cells[4].Value.ToString().Trim());
                    msWord1.Replace("[cName]", LogonDatas.cUserDep_Name);
                    msWord1.Replace("[cday]", oDate.getThaiDay() + " เดือน " + oDate.getThaiMonth() + " พ.ศ. " + oDate.getThaiYear());
                    msWord1.Replace("[cName1]", dsData.Tables[0].Rows[0]["supp_name"].ToString().Trim());
                    msWord1.Replace("[cAddress]", dsData.Tables[0].Rows[0]["supp_address"].ToString().Trim());
                    msWord1.Replace("[cTaxNo]", dsData.Tables[0].Rows[0]["supp_id"].ToString().Trim());
                    msWord1.Replace("[cPoNo1]", dsData.Tables[0].Rows[0]["PO_No"].ToString().Trim());
                    // The PO date goes through ChkThaiDate. When there is no PO, the isnull in the
                    // query makes it ' ', which is trimmed to "" first.
                    msWord1.Replace("[cPODate1]", new ChkThaiDate().thaiDate(dsData.Tables[0].Rows[0]["PO_Date"].ToString().Trim()));
                    msWord1.Replace("[bg_name]", "กองทุน");
                    string cBill = "";
                    string cRv1 = "";
                    // "##" can never equal a two-character type code, so the first grid row always
                    // adds its type name.
                    string cLastType = "##";
                    for (int i = 0; i < dg_BuyRV.Rows.Count; i++)
                    {
                        cBill = cBill + " เล่มที่/เลขที่ " + dg_BuyRV.Rows[i].Cells[3].Value.ToString().Trim() + " วันที่ " + dg_BuyRV.Rows[i].Cells[2].Value.ToString().Trim() + ",";
                        // A type name is added only when the code differs from the previous row's
                        // code. Consecutive repeats collapse, but later ones do not: codes 01, 01,
                        // 02, 01 give name01/name02/name01/.
                        if (dg_BuyRV.Rows[i].Cells[1].Value.ToString().Substring(0, 2).Trim() != cLastType)
                        {
                            cRv1 = cRv1 + RvName(dg_BuyRV.Rows[i].Cells[1].Value.ToString().Substring(0, 2).Trim()) + "/";
                            cLastType = dg_BuyRV.Rows[i].Cells[1].Value.ToString().Substring(0, 2).Trim();
                        }
                    }
                    //หากมีรายการมากกว่า 8 รายการ ให้เพิ่มแถว ไปเรื่อยๆตามจำนวนรายการที่หายไป
                    // Only template 1 lists the items, in table 1; table 1 of template 3 is the
                    // committee.
                    if (nFile == 1 && dsData.Tables[0].Rows.Count > 8)
                    {
                        // The item table in template 1 has room for 8 items, with rows starting at
                        // 2. Extra rows are inserted for the overflow, so 11 items insert 3 rows.
                        msWord1.InsertTableRows(1, 2, 1, dsData.Tables[0].Rows.Count - 8);
                    }
                    if (nFile == 1)
                    {
                        // Row 2 is the first item row of table 1. Each item fills columns 1 to 6:
                        // sequence, item, unit, quantity, price and total, with the numbers
                        // formatted as N2.
                        int n = 2;
                        if (dsData.Tables[0].Rows.Count > 0)
                        {
                            for (int i = 0; i < dsData.Tables[0].Rows.Count; i++)
                            {
                                msWord1.SetTableCell(1, n, 1, (i + 1).ToString());
                                msWord1.SetTableCell(1, n, 2, dsData.Tables[0].Rows[i]["Item"].ToString().Trim());
                                msWord1.SetTableCell(1, n, 3, dsData.Tables[0].Rows[i]["unit_name"].ToString().Trim());
                                msWord1.SetTableCell(1, n, 4, new Val(dsData.Tables[0].Rows[i]["Num"].ToString().Trim()).getDouble().ToString("N2"));
                                msWord1.SetTableCell(1, n, 5, new Val(dsData.Tables[0].Rows[i]["Price"].ToString().Trim()).getDouble().ToString("N2"));
                                msWord1.SetTableCell(1, n, 6, new Val(dsData.Tables[0].Rows[i]["Total_Amt"].ToString().Trim()).getDouble().ToString("N2"));
                                n++;
                            }
                        }

                        n = 1;
                        string cHead = "";
                        string cSqlCR = "";
                        cSqlCR = @"select CR_Id,CR_Name,Item_Count from mis.FA_Buy_CRList where CutPaid_No = '" + SqlText(cCutPaidNo) + @"' order by Item_Count ";
                        DataSet dsCR = oMisWs.SQLSelect(cSqlCR);
                        if (dsCR.Tables.Count > 0 && dsCR.Tables[0].Rows.Count > 0)
                        {
                            //insert row
                            if (dsCR.Tables[0].Rows.Count > 2)
                            {
                                // Template 1's committee table (table 2) already has two rows, so
                                // only the members beyond two get new rows. Five members insert
                                // three.
                                msWord1.InsertTableRows(2, 2, 1, dsCR.Tables[0].Rows.Count - 2);
                            }
                            for (int i = 0; i < dsCR.Tables[0].Rows.Count; i++)
                            {
                                if (i == 0)
                                {
                                    cHead = "ลงชื่อ................................................ประธานกรรมการ";
                                }
                                else
                                {
                                    cHead = "ลงชื่อ................................................กรรมการ";
                                }
                                // The first member from mis.FA_Buy_CRList (lowest Item_Count) is
                                // signed as chairman, and the rest as members. The name goes in
                                // parentheses on a second line below the signature line.
                                msWord1.SetTableCell(2, n, 1, cHead + @"
         (" + dsCR.Tables[0].Rows[i]["CR_Name"].ToString().Trim() + ")");
                                n++;
                            }
                        }
                       
                    }
                    else
                    {
                        // Template 3 path: fills the remark, then puts the committee in table 1,
                        // which starts with one row.
                        msWord1.Replace("[cRem]", cRem);
                        msWord1.Replace("[cName1]", dsData.Tables[0].Rows[0]["supp_name"].ToString().Trim());

                        int n = 1;
                        string cHead = "";
                        string cSqlCR = "";
                        cSqlCR = @"select CR_Id,CR_Name,Item_Count from mis.FA_Buy_CRList where CutPaid_No = '" + SqlText(cCutPaidNo) + @"' order by Item_Count ";
                        DataSet dsCR = oMisWs.SQLSelect(cSqlCR);
                        if (dsCR.Tables.Count > 0 && dsCR.Tables[0].Rows.Count > 0)
                        {
                            //insert row
                            if (dsCR.Tables[0].Rows.Count > 1)
                            {
                                // Table 1 here holds one row, so a committee of four inserts three
                                // rows.
                                msWord1.InsertTableRows(1, 1, 1, dsCR.Tables[0].Rows.Count - 1);
                            }
                            for (int i = 0; i < dsCR.Tables[0].Rows.Count; i++)
                            {
                                if (i == 0)
                                {
                                    cHead = "ลงชื่อ................................................ประธานกรรมการ";
                                }
                                else
                                {
                                    cHead = "ลงชื่อ................................................กรรมการ";
                                }
                                msWord1.SetTableCell(1, n, 1, cHead + @"
         (" + dsCR.Tables[0].Rows[i]["CR_Name"].ToString().Trim() + ")");
                                n++;
                            }
                        }
                    }

                    for (int i = 0; i < dsData.Tables[0].Rows.Count; i++)
                    {
                        v[0] = Convert.ToDouble(dsData.Tables[0].Rows[i]["Total_Amt"].ToString().Trim());
                        nTotal[0] = nTotal[0] + v[0];
                    }
                    // VAT is added only when the first row's VAT_Rate is exactly 7. For example,
                    // items of 1000 and 500 with Vat_Amount 105 give 1605, printed as 1,605.00 and
                    // in Baht words.
                    if (Convert.ToDouble(dsData.Tables[0].Rows[0]["VAT_Rate"].ToString().Trim()) == 7)
                    {
                        nTotal[0] = nTotal[0] + Convert.ToDouble(dsData.Tables[0].Rows[0]["Vat_Amount"].ToString().Trim());
                    }
                    // Both lists were built with a trailing separator that is cut off here. Either
                    // list would be empty only with an empty grid, which bt_Save_Click never
                    // passes to printing.
                    msWord1.Replace("[bill1]", cBill.Substring(0, cBill.Length - 1));
                    msWord1.Replace("[cRvType]", cRv1.Substring(0, cRv1.Length - 1));
                    msWord1.Replace("[cVAT]", dsData.Tables[0].Rows[0]["VAT_Rate"].ToString().Trim());
                    msWord1.Replace("[tax_amount]", new Val(dsData.Tables[0].Rows[0]["Vat_Amount"].ToString().Trim()).getDouble().ToString("N2"));
                    msWord1.Replace("[cTotal]", new wr_Lib1.ThaiFunction.BahtText().getBahtText(nTotal[0]));
                    msWord1.Replace("[Total]", nTotal[0].ToString("N2"));
                    msWord1.Replace("[v_name1]", dsData.Tables[0].Rows[0]["Buy_Name1"].ToString().Trim());
                    msWord1.Replace("[v_name1]", dsData.Tables[0].Rows[0]["Buy_Name1"].ToString().Trim());
                    msWord1.Replace("[v_name1]", dsData.Tables[0].Rows[0]["Buy_Name1"].ToString().Trim());
                    // dsData is reused for the signer lookup: the first operator in a fixed
                    // department whose position contains the given text. If none is found,
                    // [cHName] is left in the document as is.
                    dsData = oMisWs.SQLSelect("select user_name from mis.gf_Operator where user_department ='01000' and user_position like '%หัวหน้า%'");
                    if (dsData.Tables.Count > 0 && dsData.Tables[0].Rows.Count > 0)
                    {
                        msWord1.Replace("[cHName]", dsData.Tables[0].Rows[0]["user_name"].ToString().Trim());
                    }
                }
                // Leaves Word open and visible with the filled copy, so the user can print or edit
                // it. The save button is enabled again afterwards.
                msWord1.SetVisible(true);
                bt_Save.Enabled = true;
            }
            else
            {
                // No item rows were found for this cut-paid number and FA_Id. The button is
                // re-enabled and no document is opened.
                bt_Save.Enabled = true;
                MessageBox.Show(this, "ไม่พบข้อมูล", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Print path for process type "1" with item "32", running the same item query as Print1.
        /// It fills only head-level placeholders and the committee table, with no item table or
        /// document list; template 3 also gets the remark.
        /// </summary>
        void Print2(int nFile)
        {
            bt_Save.Enabled = false;
            wr_DBNAGA1.DB_MIS1_WS oMisWs = new wr_DBNAGA1.DB_MIS1_WS();
            string cSql = @"
select a.*,b.unit_name from
(select a.*,b.Vat_Amount from
(select a.*,b.VAT_Rate,b.FA_Id,b.Buy_Name1 from
(select a.*,b.supp_name,b.supp_address from 
(select a.*,isnull(b.PO_No,' ') as PO_No,isnull(b.PO_Date,' ') as PO_Date from mis.FA_Buy_Item a 
left join mis.FA_PO_Head b on a.CutPaid_No=b.CutPaid_No and b.chk not in ('x','X')) a
left join mis.gf_Supplier b on a.Supp_Id=b.tax_no) a
left join (select * from mis.FA_buy_head where FA_Id='" + SqlText(LogonDatas.cFAId) + @"') b on a.CutPaid_No=b.CutPaid_No) a
left join mis.FA_ActivityPaid2 b on a.CutPaid_No=b.CutPaid_No ) a
left join mis.gf_Unit b on a.unit_id=b.unit_id
where a.CutPaid_No = '" + SqlText(cCutPaidNo) + "' and a.FA_Id='" + SqlText(LogonDatas.cFAId) + @"'";
            DataSet dsData = oMisWs.SQLSelect(cSql);
            if (dsData.Tables.Count > 0 && dsData.Tables[0].Rows.Count > 0)
            {
                double[] nTotal = new double[1];
                double[] v = new double[1];
                //คัดต้น
                Naga_OfficeLib1.Naga_File oFile = new Naga_OfficeLib1.Naga_File();
                oFile.CopyFile(LogonDatas.cReportPath + "rv0" + nFile + ".doc", LogonDatas.cReportPath + "rv0" + nFile + "_p.doc", true, true);
                Naga_OfficeLib1.msOffice.msWord msWord1 = new Naga_OfficeLib1.msOffice.msWord();
                //เปิดไฟล์ใน word
                if (msWord1.Open(LogonDatas.cReportPath + "rv0" + nFile + "_p.doc"))
                {
                    // As in Print1, the header date is taken from the grid's first row, column 4.
                    wr_Lib1.ThaiFunction.ThaiDate oDate = new wr_Lib1.ThaiFunction.ThaiDate(dg_BuyRV.Rows[0].Cells[4].Value.ToString().Trim());
                    msWord1.Replace("[cName]", LogonDatas.cUserDep_Name);
                    msWord1.Replace("[cday]", oDate.getThaiDay() + " เดือน " + oDate.getThaiMonth() + " พ.ศ. " + oDate.getThaiYear());
                    msWord1.Replace("[cPoNo1]", dsData.Tables[0].Rows[0]["PO_No"].ToString().Trim());
                    msWord1.Replace("[cPODate1]", new ChkThaiDate().thaiDate(dsData.Tables[0].Rows[0]["PO_Date"].ToString().Trim()));
                    msWord1.Replace("[bg_name]", "กองทุน");
                    msWord1.Replace("[cName1]", dsData.Tables[0].Rows[0]["supp_name"].ToString().Trim());

                    // The total is computed the same way as in Print1: the Total_Amt sum plus
                    // Vat_Amount when VAT_Rate is 7.
                    for (int i = 0; i < dsData.Tables[0].Rows.Count; i++)
                    {
                        v[0] = Convert.ToDouble(dsData.Tables[0].Rows[i]["Total_Amt"].ToString().Trim());
                        nTotal[0] = nTotal[0] + v[0];
                    }
                    if (Convert.ToDouble(dsData.Tables[0].Rows[0]["VAT_Rate"].ToString().Trim()) == 7)
                    {
                        nTotal[0] = nTotal[0] + Convert.ToDouble(dsData.Tables[0].Rows[0]["Vat_Amount"].ToString().Trim());
                    }
                    // Template 3 gets the remark, totals and a committee list starting from one
                    // table row. Template 2 gets totals and a two-column committee table.
                    if (nFile == 3)
                    {
                        msWord1.Replace("[cRem]", cRem);
                        msWord1.Replace("[cName1]", dsData.Tables[0].Rows[0]["supp_name"].ToString().Trim());
                        msWord1.Replace("[cTotal]", new wr_Lib1.ThaiFunction.BahtText().getBahtText(nTotal[0]));
                        msWord1.Replace("[Total]", nTotal[0].ToString("N2"));
                        int n = 1;
                        string cHead = "";
                        string cSqlCR = "";
                        cSqlCR = @"select CR_Id,CR_Name,Item_Count from mis.FA_Buy_CRList where CutPaid_No = '" + SqlText(cCutPaidNo) + @"' order by Item_Count ";
                        DataSet dsCR = oMisWs.SQLSelect(cSqlCR);
                        if (dsCR.Tables.Count > 0 && dsCR.Tables[0].Rows.Count > 0)
                        {
                            //insert row
                            if (dsCR.Tables[0].Rows.Count > 1)
                            {
                                msWord1.InsertTableRows(1, 1, 1, dsCR.Tables[0].Rows.Count - 1);
                            }
                            for (int i = 0; i < dsCR.Tables[0].Rows.Count; i++)
                            {
                                // Each member is written inside its own try/catch. A failed cell
                                // write skips the rest of that iteration, including n++, so the
                                // next member is written to the same row.
                                try
                                {
                                    if (i == 0)
                                    {
                                        cHead = "ลงชื่อ................................................ประธานกรรมการ";

                                    }
                                    else
                                    {
                                        cHead = "ลงชื่อ................................................กรรมการ";
                                    }
                                    msWord1.SetTableCell(1, n, 1, cHead + @"
         (" + dsCR.Tables[0].Rows[i]["CR_Name"].ToString().Trim() + ")");
                                    n++;
                                }
                                catch
                                {
                                }

                            }
                        }
                        
                    }
                    else
                    {
                        msWord1.Replace("[cTotal]", new wr_Lib1.ThaiFunction.BahtText().getBahtText(nTotal[0]));
                        msWord1.Replace("[Total]", nTotal[0].ToString("N2"));
                        int n = 1;
                        string cHead = "";
                        string cSqlCR = "";
                        cSqlCR = @"select CR_Id,CR_Name,Item_Count from mis.FA_Buy_CRList where CutPaid_No = '" + SqlText(cCutPaidNo) + @"' order by Item_Count ";
                        DataSet dsCR = oMisWs.SQLSelect(cSqlCR);
                        if (dsCR.Tables.Count > 0 && dsCR.Tables[0].Rows.Count > 0)
                        {
                            //insert row
                            if (dsCR.Tables[0].Rows.Count > 1)
                            {
                                msWord1.InsertTableRows(1, 1, 1, dsCR.Tables[0].Rows.Count - 1);
                            }
                            for (int i = 0; i < dsCR.Tables[0].Rows.Count; i++)
                            {
                                try
                                {
                                    if (i == 0)
                                    {
                                        cHead = "ลงชื่อ................................................ประธานกรรมการ";
                                        // Template 2, column 2: for the first three members, a
                                        // blank member signature line is written into rows 1 to 3
                                        // next to the named signatures in column 1.
                                        msWord1.SetTableCell(1, 1,2, "ลงชื่อ................................................กรรมการ  \r\n         (..............................................)");

                                    }
                                    else
                                    {
                                        cHead = "ลงชื่อ................................................กรรมการ";
                                    }
                                    if (i == 1)
                                    {
                                        msWord1.SetTableCell(1, 2, 2, "ลงชื่อ................................................กรรมการ  \r\n         (..............................................)");
                                    }
                                    if (i == 2)
                                    {
                                        msWord1.SetTableCell(1, 3, 2, "ลงชื่อ................................................กรรมการ  \r\n         (..............................................)");
                                    }
                                    msWord1.SetTableCell(1, n, 1, cHead + @"
         (" + dsCR.Tables[0].Rows[i]["CR_Name"].ToString().Trim() + ")");
                                    n++;
                                }
                                catch
                                {
                                }

                            }
                        }
                       
                    }
                    msWord1.SetVisible(true);
                }
                // Runs whether or not Word opened the copy, so the save button is never left
                // disabled after data was found.
                bt_Save.Enabled = true;
            }
            else
            {
                bt_Save.Enabled = true;
                MessageBox.Show(this, "ไม่พบข้อมูล", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Removes the selected row from the grid only. The database changes when Save rewrites the
        /// list. The remaining rows keep their shown sequence numbers, and Save1 renumbers
        /// Item_Count.
        /// </summary>
        private void bt_DelRV_Click(object sender, EventArgs e)
        {
            wr_DBNAGA1.DB_MIS1_WS oMisWs = new wr_DBNAGA1.DB_MIS1_WS();
            wr_DBNAGA1.wr_GenSQLStatement oGenStat = new wr_DBNAGA1.wr_GenSQLStatement();
            if (dg_BuyRV.Rows.Count > 0)
            {
                DialogResult d = MessageBox.Show(this, "คุณต้องการลบข้อมูลหรือไม่?", "แจ้งเตือน", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (d == DialogResult.Yes)
                {
                    MessageBox.Show(this, "ลบข้อมูลเรียบร้อยแล้ว", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // With full-row selection, SelectedRows[0] is the highlighted row.
                    dg_BuyRV.Rows.Remove(dg_BuyRV.SelectedRows[0]);
                } 
            }
            else
            {
                // Empty grid: there is nothing to remove, so only a warning is shown.
                MessageBox.Show(this, "ไม่มีรายการที่จะลบ!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

    }
}
