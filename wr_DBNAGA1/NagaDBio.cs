/*
 * Turns typed database handles into remote calls. Each small subclass only sets a namespace and
 * class name, and DB_PosgreSQL_WS or DB_SQLServer_WS sends every query or execute as a
 * wr_WS1.Port10 request with three parts: the target "namespace.class", a server method name such
 * as "SQLSelect" or "SQLExecuteSet", and an ArrayList of arguments. Replies come back as strings.
 * DataSet-returning methods decode a reply as a wr_ArrayParameter whose element 0 is an XML schema
 * and whose optional element 1 is XML data, and give an empty DataSet on an error reply, on "0" or
 * on any decode failure. The caching overloads keep an encrypted copy of a reply, keyed by this
 * machine's CPU id, and reuse it for as long as the file exists. wr_ArrayParameter is the unit
 * that is serialised for requests and deserialised from replies.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;

using wr_Lib1.Xml.Serializtion;
using wr_Lib1.Security;
using wr_Lib1;
using wr_DBNAGA1.NagaWS1;

namespace wr_DBNAGA1
{
    /// <summary>
    /// Fixes the remote target to "NagaWS1.DB_REG01", so every inherited call sends that string as
    /// the class argument of Port10; the sibling classes below differ only in the class name they
    /// pass.
    /// </summary>
    public class DB_REG01_WS : DB_PosgreSQL_WS
    {
        public DB_REG01_WS()
        {
            this.setClass("NagaWS1", "DB_REG01");
        }
    }
    public class DB_REG02_WS : DB_PosgreSQL_WS
    {
        public DB_REG02_WS()
        {
            this.setClass("NagaWS1", "DB_REG02");
        }
    }
    public class DB_FIN01_WS : DB_PosgreSQL_WS
    {
        public DB_FIN01_WS()
        {
            this.setClass("NagaWS1", "DB_FIN01");
        }
    }
    public class DB_REG_N1_WS : DB_PosgreSQL_WS
    {
        public DB_REG_N1_WS()
        {
            this.setClass("NagaWS1", "DB_REG_N1");
        }
    }
    public class DB_REG_N3_WS : DB_PosgreSQL_WS
    {
        public DB_REG_N3_WS()
        {
            this.setClass("NagaWS1", "DB_REG_N3");
        }
    }
    public class DB_REG_N4_WS : DB_PosgreSQL_WS
    {
        public DB_REG_N4_WS()
        {
            this.setClass("NagaWS1", "DB_REG_N4");
        }
    }
    public class DB_COTA56_WS : DB_PosgreSQL_WS
    {
        public DB_COTA56_WS()
        {
            this.setClass("NagaWS1", "DB_COTA56");
        }
    }
    public class DB_COTA562_WS : DB_PosgreSQL_WS
    {
        public DB_COTA562_WS()
        {
            this.setClass("NagaWS1", "DB_COTA562");
        }
    }
    public class DB_GRADUATE_WS : DB_PosgreSQL_WS
    {
        public DB_GRADUATE_WS()
        {
            this.setClass("NagaWS1", "DB_GRADUATE");
        }
    }
    public class DB_EDUPSRU1_WS : DB_PosgreSQL_WS
    {
        public DB_EDUPSRU1_WS()
        {
            this.setClass("NagaWS1", "DB_EDUPSRU1");
        }
    }

    /// <summary>
    /// มีกำเนิดจาก การนำข้อมูล DB_xxx ที่ถูกเชื่อมต่อแบบ คุยกับ NagaWS.asmx ซึ่งถูกใช้งาน
    /// "ไม่ต้องถูกประกาศแบบ Static ที่แน่ๆ ทำแบบคลาส DB_REG01_WS : DB_PosgreSQL_WS" แล้วว่าใช้เลย
    /// </summary>
    public class DB_PGXX_WS : DB_PosgreSQL_WS
    {
        /// <summary>
        /// DB_PGXX_WS(DB_REG01) ยิงทะลุเสมอ
        /// </summary>
        /// <param name="cDatabase"></param>
        public DB_PGXX_WS(string cDatabase)
        {
            // cDatabase is used as the class name as given, so any server-side class can be
            // reached without a dedicated subclass; an empty string makes the target "NagaWS1."
            // with nothing after the dot.
            setClass("NagaWS1", cDatabase);
        }
    }

    /// <summary>
    /// Database connection object.
    /// </summary>
    public class DB_PosgreSQL_WS
    {
        /// <summary>
        /// Defaults to "NagaWS1" so an instance built without setClass still has a namespace;
        /// cClass starts empty, so calls made before setClass target "NagaWS1.".
        /// </summary>
        private string cNamespace = "NagaWS1";
        private string cClass = "";

        /// <summary>
        /// Later calls read both fields at call time, so calling this again retargets every
        /// following call on the same instance.
        /// </summary>
        public void setClass(string cNamespaceName, string cClassName)
        {
            this.cNamespace = cNamespaceName;
            this.cClass = cClassName;
        }

        /// <summary>
        /// Returns the reply of the server method "SQLSelect" unchanged, including any text
        /// starting with "Error" produced by wr_WS1, so callers must check it themselves, for
        /// example with wr_WS1.CheckError.
        /// </summary>
        public string SQLSelect(string cSmt)
        {
            wr_WS1 mWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cSmt);
            string cData = mWS.Port10(this.cNamespace + "." + this.cClass, "", "SQLSelect", aPara);

            return cData;
        }


        /// <summary>
        /// Caching overload. When cTmp_File exists, cSmt is not sent at all and the file is
        /// decrypted with a key built from this machine's CPU id. Otherwise the statement runs
        /// remotely and a non-error reply is encrypted into that file. The cache is never refreshed
        /// here; a new result needs the file to be deleted first.
        /// </summary>
        public string SQLSelect(string cSmt, string cTmp_File)
        {
            // The same CPU-id string encrypts on write and decrypts on read, so a cache file is
            // read with the key of the machine doing the reading.
            string cKey = new wr_Lib1.wr_GetHardwareInfo().GetCPUId();
            wr_Encrypt1 mEn = new wr_Encrypt1(new wr_DBNAGA1.AllowDLL().getKey1());
            if (System.IO.File.Exists(cTmp_File))
            {
                byte[] bSmt = new byte[0];
                long nSize = 0;
                // Open or read failures are swallowed and leave bSmt as a zero-length array, which
                // is still passed to DecryptBinString below.
                try
                {
                    using (System.IO.FileStream rFile = new System.IO.FileStream(cTmp_File,
                        System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    {
                        nSize = rFile.Length;
                        bSmt = new byte[nSize];
                        nSize = rFile.Read(bSmt, 0, (int)nSize);
                    }
                }
                catch
                {

                }

                byte[] bKey = mEn.ConvertStringToByteArray(cKey);
                return mEn.DecryptBinString(bSmt, bKey);

            }
            else
            {
                wr_WS1 mWS = new wr_WS1();
                ArrayList aPara = new ArrayList();
                aPara.Add(cSmt);
                string cData = mWS.Port10(this.cNamespace + "." + this.cClass, "", "SQLSelect", aPara);

                // Only replies that CheckError does not flag are cached, so "Error: Can't
                // Connect." is not replayed from disk on the next call.
                if (!mWS.CheckError(cData))
                {
                    try
                    {
                        // A failure to encrypt or write is ignored; the reply is still returned to
                        // the caller, just without a cache file.
                        byte[] bData = mEn.EncryptBinByte(cData, cKey);
                        using (System.IO.FileStream wFile = new System.IO.FileStream(cTmp_File, System.IO.FileMode.Create))
                            wFile.Write(bData, 0, bData.Length);
                    }
                    catch
                    {

                    }
                }

                return cData;
            }

        }

        /// <summary>
        /// Calls "SQLSelectSchema" and rebuilds a DataSet from the reply. For example, a reply
        /// holding only a schema gives tables with no rows, and one holding schema and data gives
        /// filled tables.
        /// </summary>
        public DataSet DataSetSelect(string cSmt)
        {
            DataSet aRS = new DataSet();

            wr_WS1 mWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cSmt);
            string cData = mWS.Port10(this.cNamespace + "." + this.cClass, "", "SQLSelectSchema", aPara);

            if (!mWS.CheckError(cData))
            {
                // A reply of "0", ignoring surrounding whitespace, counts as no result and skips
                // decoding, so the DataSet comes back empty.
                if (!cData.Trim().Equals("0"))
                {
                    try
                    {
                        wr_ArrayParameter AP1 = new wr_ArrayParameter();
                        AP1 = AP1.Deserialization(cData);
                        aPara = AP1.getObject();
                        // The schema is read first so that ReadXml fills the tables and columns it
                        // defines instead of inferring them from the data.
                        aRS.ReadXmlSchema(new System.IO.StringReader(aPara[0].ToString()));

                        if (aPara.Count > 1)
                        {
                            aRS.ReadXml(new System.IO.StringReader(aPara[1].ToString()));
                        }

                    }
                    catch
                    {

                    }
                }

            }

            return aRS;
        }

        /// <summary>
        /// Serialises the whole statement list into one wr_ArrayParameter string, sends it as the
        /// single argument of "SQLSelectSchemaSet", and decodes the reply exactly as the
        /// single-statement overload does.
        /// </summary>
        public DataSet DataSetSelect(ArrayList aStmt)
        {
            DataSet aRS = new DataSet();

            wr_WS1 mWS = new wr_WS1();

            // The wrapper stores the caller's aStmt list itself, not a copy.
            wr_ArrayParameter AP = new wr_ArrayParameter(aStmt);
            string cAP = AP.Serialization();

            ArrayList aPara = new ArrayList();
            aPara.Add(cAP);

            string cData = mWS.Port10(this.cNamespace + "." + this.cClass, "", "SQLSelectSchemaSet", aPara);

            if (!mWS.CheckError(cData))
            {
                if (!cData.Trim().Equals("0"))
                {
                    try
                    {
                        wr_ArrayParameter AP1 = new wr_ArrayParameter();
                        AP1 = AP1.Deserialization(cData);
                        aPara = AP1.getObject();
                        aRS.ReadXmlSchema(new System.IO.StringReader(aPara[0].ToString()));

                        if (aPara.Count > 1)
                        {
                            aRS.ReadXml(new System.IO.StringReader(aPara[1].ToString()));
                        }

                    }
                    catch
                    {

                    }
                }

            }

            return aRS;
        }

        /// <summary>
        /// Returns the raw reply of "SQLSelectRow", error text included.
        /// </summary>
        public string SQLSelectRow(string cSmt)
        {
            wr_WS1 mWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cSmt);
            string cData = mWS.Port10(this.cNamespace + "." + this.cClass, "", "SQLSelectRow", aPara);

            return cData;
        }

        /// <summary>
        /// cField ต้องใส่ เช่น DB_COTA562.SQLSelectRow2(Smtl, "courseno")
        /// </summary>
        /// <param name="cSmt"></param>
        /// <param name="cField"></param>
        /// <returns></returns>
        public string SQLSelectRow2(string cSmt, string cField)
        {
            // The statement and the field name go into the argument list in this order, with cSmt
            // first and cField second.
            wr_WS1 mWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cSmt);
            aPara.Add(cField);
            string cData = mWS.Port10(this.cNamespace + "." + this.cClass, "", "SQLSelectRow2", aPara);

            return cData;
        }

        /// <summary>
        /// Returns the raw reply of "SQLSelectRowSet" with no decoding or error check.
        /// </summary>
        public string SQLSelectRowSet(string cSmt)
        {
            wr_WS1 mWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cSmt);
            string cData = mWS.Port10(this.cNamespace + "." + this.cClass, "", "SQLSelectRowSet", aPara);
            return cData;
        }

        /// <summary>
        /// cField ต้องใส่ เช่น DB_COTA562.SQLSelectRow2(Smtl, "courseno")
        /// </summary>
        /// <param name="cSmt"></param>
        /// <param name="cField"></param>
        /// <returns></returns>
        public string SQLSelectRowSet2(string cSmt, string cField)
        {
            // Same argument order as SQLSelectRow2, statement then field, sent to
            // "SQLSelectRowSet2".
            wr_WS1 mWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cSmt);
            aPara.Add(cField);
            string cData = mWS.Port10(this.cNamespace + "." + this.cClass, "", "SQLSelectRowSet2", aPara);
            return cData;
        }



        /// <summary>
        /// Parses the reply as an int. Any non-numeric reply, including "Error: Can't Connect.", is
        /// caught and gives 0, so a failure looks the same as a genuine reply of "0".
        /// </summary>
        public int SQLExecute(string cSmt)
        {
            int nRet = 0;

            wr_WS1 mWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cSmt);
            string cData = mWS.Port10(this.cNamespace + "." + this.cClass, "", "SQLExecute", aPara);

            try
            {
                nRet = int.Parse(cData);
            }
            catch
            {

            }

            return nRet;
        }


        /// <summary>
        /// Serialises the statement list into one string and sends it to "SQLExecuteSet"; the rule
        /// that any non-numeric reply gives 0 also applies here.
        /// </summary>
        public int SQLExecute(ArrayList aStmt)
        {
            int nRet = 0;

            wr_WS1 mWS = new wr_WS1();
            wr_ArrayParameter AP = new wr_ArrayParameter(aStmt);
            string cAP = AP.Serialization();
            ArrayList aPara = new ArrayList();
            aPara.Add(cAP);
            string cData = mWS.Port10(this.cNamespace + "." + this.cClass, "", "SQLExecuteSet", aPara);

            try
            {
                nRet = int.Parse(cData);
            }
            catch
            {

            }

            return nRet;
        }

        /// <summary>
        /// Adds lChkOk as a boolean second argument after the serialised list; what the flag does
        /// is decided by the server method "SQLExecuteSetT".
        /// </summary>
        public int SQLExecuteT(ArrayList aStmt, bool lChkOk)
        {
            int nRet = 0;

            wr_WS1 mWS = new wr_WS1();
            wr_ArrayParameter AP = new wr_ArrayParameter(aStmt);
            string cAP = AP.Serialization();
            ArrayList aPara = new ArrayList();
            aPara.Add(cAP);
            aPara.Add(lChkOk);

            string cData = mWS.Port10(this.cNamespace + "." + this.cClass, "", "SQLExecuteSetT", aPara);

            try
            {
                nRet = int.Parse(cData);
            }
            catch
            {

            }

            return nRet;
        }

        /// <summary>
        /// Sends xStmt as is to "SQLExecuteRun"; an unparsable reply returns 0.
        /// </summary>
        public int SQLExecuteRun(string xStmt)
        {
            int nRet = 0;

            wr_WS1 mWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(xStmt);
            string cData = mWS.Port10(this.cNamespace + "." + this.cClass, "", "SQLExecuteRun", aPara);

            try
            {
                nRet = int.Parse(cData);
            }
            catch
            {

            }

            return nRet;
        }
        /// <summary>
        /// Same as SQLExecuteRun with lChkOk appended as a second argument for "SQLExecuteRunT".
        /// </summary>
        public int SQLExecuteRunT(string xStmt, bool lChkOk)
        {
            int nRet = 0;

            wr_WS1 mWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(xStmt);
            aPara.Add(lChkOk);
            string cData = mWS.Port10(this.cNamespace + "." + this.cClass, "", "SQLExecuteRunT", aPara);

            try
            {
                nRet = int.Parse(cData);
            }
            catch
            {

            }

            return nRet;
        }


        /// <summary>
        /// Unlike SQLExecuteRun, this returns the reply text, so the caller can see error messages
        /// and non-numeric results.
        /// </summary>
        public string SQLExecuteRun2(string xStmt)
        {
            wr_WS1 mWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(xStmt);
            string cData = mWS.Port10(this.cNamespace + "." + this.cClass, "", "SQLExecuteRun2", aPara);

            return cData;
        }

        /// <summary>
        /// String-returning form of SQLExecuteRunT, with lChkOk sent after the statement.
        /// </summary>
        public string SQLExecuteRun2T(string xStmt, bool lChkOk)
        {
            wr_WS1 mWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(xStmt);
            aPara.Add(lChkOk);
            string cData = mWS.Port10(this.cNamespace + "." + this.cClass, "", "SQLExecuteRun2T", aPara);

            return cData;
        }


    }
}








namespace wr_DBNAGA1
{
    /// <summary>
    /// Targets "NagaWS1.DB_MIS1" through the SQL Server wrapper, whose SQLSelect returns a DataSet
    /// instead of a string.
    /// </summary>
    public class DB_MIS1_WS : DB_SQLServer_WS
    {
        public DB_MIS1_WS()
        {
            this.setClass("NagaWS1", "DB_MIS1");
        }
    }


    public class DB_MIS2_WS : DB_SQLServer_WS
    {
        public DB_MIS2_WS()
        {
            this.setClass("NagaWS1", "DB_MIS2");
        }
    }

    #region ///=========================== Class DB_SQLServer_WS  =================================
    /// <summary>
    /// Keeps its own namespace and class fields, set through setClass just as in DB_PosgreSQL_WS.
    /// Its caching methods store the reply still serialised, so a cache hit and a network reply
    /// pass through the same decoding steps.
    /// </summary>
    public class DB_SQLServer_WS
    {
        private string cNamespace = "NagaWS1";
        private string cClass = "";

        public void setClass(string cNamespaceName, string cClassName)
        {
            this.cNamespace = cNamespaceName;
            this.cClass = cClassName;
        }

        /// <summary>
        /// Sends "SQLSelectSchema" and decodes schema then optional data. An error reply, a "0"
        /// reply or any decode exception leaves the DataSet empty.
        /// </summary>
        public DataSet SQLSelect(string cStmt)
        {
            DataSet aRS = new DataSet();

            wr_WS1 mWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cStmt);
            string cData = mWS.Port10(this.cNamespace + "." + this.cClass, "", "SQLSelectSchema", aPara);

            if (!mWS.CheckError(cData))
            {
                if (!cData.Trim().Equals("0"))
                {
                    try
                    {
                        wr_ArrayParameter AP1 = new wr_ArrayParameter();
                        AP1 = AP1.Deserialization(cData);
                        aPara = AP1.getObject();
                        aRS.ReadXmlSchema(new System.IO.StringReader(aPara[0].ToString()));

                        if (aPara.Count > 1)
                        {
                            aRS.ReadXml(new System.IO.StringReader(aPara[1].ToString()));                            
                        
                        }

                    }
                    catch
                    {

                    }
                }

            }




            return aRS;
        }

        /// <summary>
        /// Select with parameters: @p0, @p1... in cStmt are bound by the server to aValues.
        /// </summary>
        public DataSet SQLSelect(string cStmt, params object[] aValues)
        {
            // The values are copied into a new ArrayList and sent as a second argument after the
            // statement. With no values an empty list is still sent.
            DataSet aRS = new DataSet();

            wr_WS1 mWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cStmt);
            aPara.Add(new ArrayList(aValues));
            string cData = mWS.Port10(this.cNamespace + "." + this.cClass, "", "SQLSelectSchema", aPara);

            // Unlike the one-argument overload, element 1 is read without a count check. A reply
            // carrying only a schema throws inside the try, leaving the schema loaded and no rows.
            if (!mWS.CheckError(cData) && !cData.Trim().Equals("0"))
            {
                try
                {
                    aPara = new wr_ArrayParameter().Deserialization(cData).getObject();
                    aRS.ReadXmlSchema(new System.IO.StringReader(aPara[0].ToString()));
                    aRS.ReadXml(new System.IO.StringReader(aPara[1].ToString()));
                }
                catch
                {

                }
            }

            return aRS;
        }

        /// <summary>
        /// xStmt goes as a single string to "SQLSelectSchemaSet" with no wr_ArrayParameter
        /// wrapping, unlike DataSetSelect(ArrayList) in DB_PosgreSQL_WS.
        /// </summary>
        public DataSet SQLSelectSet(string xStmt)
        {
            DataSet aRS = new DataSet();

            wr_WS1 mWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(xStmt);
            string cData = mWS.Port10(this.cNamespace + "." + this.cClass, "", "SQLSelectSchemaSet", aPara);

            if (!mWS.CheckError(cData))
            {
                if (!cData.Trim().Equals("0"))
                {
                    try
                    {
                        wr_ArrayParameter AP1 = new wr_ArrayParameter();
                        AP1 = AP1.Deserialization(cData);
                        aPara = AP1.getObject();
                        aRS.ReadXmlSchema(new System.IO.StringReader(aPara[0].ToString()));

                        if (aPara.Count > 1)
                        {
                            aRS.ReadXml(new System.IO.StringReader(aPara[1].ToString()));
                        }

                    }
                    catch
                    {

                    }
                }

            }

            return aRS;
        }

        /// <summary>
        /// On a cache hit, cStmt is ignored and the file's decrypted text is decoded like a network
        /// reply. Decode errors are swallowed, and the file stays to be read again on the next
        /// call. On a miss the query runs remotely.
        /// </summary>
        public DataSet SQLSelectTemp(string cStmt, string cTempFile)
        {
            // CPU id used as the encryption key for both writing and reading the cache file.
            string cKey = new wr_Lib1.wr_GetHardwareInfo().GetCPUId();
            DataSet aRS = new DataSet();
            if (File.Exists(cTempFile))
            {
                try
                {
                    string cWord = "";
                    try
                    {
                        byte[] bSmt = new byte[0];
                        FileStream rFile = new FileStream(cTempFile, FileMode.Open, FileAccess.Read);
                        long nSize = rFile.Length;
                        bSmt = new byte[nSize];
                        nSize = rFile.Read(bSmt, 0, (int)nSize);
                        rFile.Close();
                        byte[] bKey = new wr_Encrypt1(new AllowDLL().getKey1()).ConvertStringToByteArray(cKey);                        
                        cWord = new wr_Encrypt1(new AllowDLL().getKey1()).DecryptBinString(bSmt, bKey);

                    }
                    catch
                    {

                    }

                    // cWord stays empty when reading or decrypting fails, so decoding is skipped
                    // and an empty DataSet is returned.
                    if (cWord.Length > 0)
                    {
                        wr_ArrayParameter AP1 = new wr_ArrayParameter();
                        AP1 = AP1.Deserialization(cWord);
                        ArrayList aPara = AP1.getObject();
                        aRS.ReadXmlSchema(new System.IO.StringReader(aPara[0].ToString()));
                        if (aPara.Count > 1)
                        {
                            aRS.ReadXml(new System.IO.StringReader(aPara[1].ToString()));
                        }
                    }

                }
                catch
                {

                }

            }
            else
            {
                wr_WS1 mWS = new wr_WS1();
                ArrayList aPara = new ArrayList();
                aPara.Add(cStmt);
                string cData = mWS.Port10(this.cNamespace + "." + this.cClass, "", "SQLSelectSchema", aPara);

                if (!mWS.CheckError(cData))
                {
                    if (!cData.Trim().Equals("0"))
                    {
                        try
                        {
                            wr_ArrayParameter AP1 = new wr_ArrayParameter();
                            AP1 = AP1.Deserialization(cData);
                            aPara = AP1.getObject();
                            aRS.ReadXmlSchema(new System.IO.StringReader(aPara[0].ToString()));

                            if (aPara.Count > 1)
                            {
                                aRS.ReadXml(new System.IO.StringReader(aPara[1].ToString()));
                            }

                            // The cache is written only after the reply has decoded without
                            // exception, so a reply that fails ReadXmlSchema is never stored.
                            try
                            {
                                byte[] bData = new wr_Encrypt1(new AllowDLL().getKey1()).EncryptBinByte(cData, cKey);
                                using (FileStream mf = new FileStream(cTempFile, FileMode.Create))
                                    mf.Write(bData, 0, bData.Length);
                            }
                            catch
                            {
                                // A partly written cache would be trusted by the next call.
                                File.Delete(cTempFile);

                            }

                        }
                        catch
                        {

                        }
                    }
                }

            }


            return aRS;
        }

        /// <summary>
        /// Same cache flow as SQLSelectTemp, but a miss calls "SQLSelectSchemaSet" with xStmt.
        /// </summary>
        public DataSet SQLSelectSetTemp(string xStmt, string cTempFile)
        {
            string cKey = new wr_Lib1.wr_GetHardwareInfo().GetCPUId();
            DataSet aRS = new DataSet();
            if (File.Exists(cTempFile))
            {
                try
                {
                    string cWord = "";
                    try
                    {
                        byte[] bSmt = new byte[0];
                        FileStream rFile = new FileStream(cTempFile, FileMode.Open, FileAccess.Read);
                        long nSize = rFile.Length;
                        bSmt = new byte[nSize];
                        nSize = rFile.Read(bSmt, 0, (int)nSize);
                        rFile.Close();

                        byte[] bKey = new wr_Encrypt1(new AllowDLL().getKey1()).ConvertStringToByteArray(cKey);
                        cWord = new wr_Encrypt1(new AllowDLL().getKey1()).DecryptBinString(bSmt, bKey);

                    }
                    catch
                    {

                    }

                    if (cWord.Length > 0)
                    {
                        wr_ArrayParameter AP1 = new wr_ArrayParameter();
                        AP1 = AP1.Deserialization(cWord);
                        ArrayList aPara = AP1.getObject();
                        aRS.ReadXmlSchema(new System.IO.StringReader(aPara[0].ToString()));
                        if (aPara.Count > 1)
                        {
                            aRS.ReadXml(new System.IO.StringReader(aPara[1].ToString()));
                        }
                    }

                }
                catch
                {

                }

            }
            else
            {
                wr_WS1 mWS = new wr_WS1();
                ArrayList aPara = new ArrayList();
                aPara.Add(xStmt);
                string cData = mWS.Port10(this.cNamespace + "." + this.cClass, "", "SQLSelectSchemaSet", aPara);

                if (!mWS.CheckError(cData))
                {
                    if (!cData.Trim().Equals("0"))
                    {
                        try
                        {
                            wr_ArrayParameter AP1 = new wr_ArrayParameter();
                            AP1 = AP1.Deserialization(cData);
                            aPara = AP1.getObject();
                            aRS.ReadXmlSchema(new System.IO.StringReader(aPara[0].ToString()));

                            if (aPara.Count > 1)
                            {
                                aRS.ReadXml(new System.IO.StringReader(aPara[1].ToString()));

                            }

                            try
                            {
                                byte[] bData = new wr_Encrypt1(new AllowDLL().getKey1()).EncryptBinByte(cData, cKey);
                                using (FileStream mf = new FileStream(cTempFile, FileMode.Create))
                                    mf.Write(bData, 0, bData.Length);
                            }
                            catch
                            {
                                // A partly written cache would be trusted by the next call.
                                File.Delete(cTempFile);

                            }

                        }
                        catch
                        {

                        }
                    }
                }

            }


            return aRS;
        }


        /// <summary>
        /// Returns the parsed int reply, or 0 when the reply is not a number, including error text.
        /// </summary>
        public int SQLExecute(string cStmt)
        {
            int nRet = 0;

            wr_WS1 mWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(cStmt);
            string cData = mWS.Port10(this.cNamespace + "." + this.cClass, "", "SQLExecute", aPara);

            try
            {
                nRet = int.Parse(cData);
            }
            catch
            {

            }

            return nRet;
        }

        /// <summary>
        /// Sends xStmt as one string to "SQLExecuteSet"; a non-numeric reply gives 0.
        /// </summary>
        public int SQLExecuteSet(string xStmt)
        {
            int nRet = 0;

            wr_WS1 mWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(xStmt);
            string cData = mWS.Port10(this.cNamespace + "." + this.cClass, "", "SQLExecuteSet", aPara);

            try
            {
                nRet = int.Parse(cData);
            }
            catch
            {

            }

            return nRet;

        }

        /// <summary>
        /// Sends xStmt to "SQLExecuteRun"; a non-numeric reply gives 0.
        /// </summary>
        public int SQLExecuteRun(string xStmt)
        {
            int nRet = 0;

            wr_WS1 mWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(xStmt);
            string cData = mWS.Port10(this.cNamespace + "." + this.cClass, "", "SQLExecuteRun", aPara);

            try
            {
                nRet = int.Parse(cData);
            }
            catch
            {

            }

            return nRet;
        }


        /// <summary>
        /// Returns the reply of "SQLExecuteRun2" as text, errors included.
        /// </summary>
        public string SQLExecuteRun2(string xStmt)
        {
            wr_WS1 mWS = new wr_WS1();
            ArrayList aPara = new ArrayList();
            aPara.Add(xStmt);
            string cData = mWS.Port10(this.cNamespace + "." + this.cClass, "", "SQLExecuteRun2", aPara);

            return cData;
        }


    }

    #endregion
}








namespace wr_DBNAGA1
{
    /// <summary>
    /// This list is what every request and reply in this code is serialised to and from.
    /// </summary>
    public class wr_ArrayParameter
    {
        /// <summary>
        /// Public and shared: getObject returns this same instance, and the ArrayList constructor
        /// and setObject adopt the caller's list, so a change through any holder is seen by all of
        /// them.
        /// </summary>
        public ArrayList aPara;

        public wr_ArrayParameter()
        {
            aPara = new ArrayList();
        }

        public wr_ArrayParameter(ArrayList _AList)
        {
            aPara = _AList;
        }

        /// <summary>
        /// Copies the array's elements into a new list, so later changes to the array do not affect
        /// this wrapper.
        /// </summary>
        public wr_ArrayParameter(object[] _AObject)
        {
            aPara = new ArrayList();
            this.setArray(_AObject);
        }



        public void setObject(ArrayList _AList)
        {
            aPara = _AList;
        }

        /// <summary>
        /// Clears first, so the call replaces the contents rather than appending; a null array
        /// throws at Length after the list has already been cleared.
        /// </summary>
        public void setArray(object[] _AObject)
        {
            aPara.Clear();
            for (int i = 0; i < _AObject.Length; i++)
            {
                aPara.Add(_AObject[i]);
            }
        }

        public ArrayList getObject()
        {
            return aPara;
        }

        public object[] getArray()
        {
            return aPara.ToArray();
        }

        public void Add(object _Obj)
        {
            aPara.Add(_Obj);
        }

        public void Clear()
        {
            aPara.Clear();
        }

        /// <summary>
        /// The serialiser is built with getKey1, the same key Deserialization uses.
        /// </summary>
        public string Serialization()
        {
            wr_XmlSerialization mSer = new wr_XmlSerialization(new AllowDLL().getKey1());
            return mSer.SerialString(this);
        }


        /// <summary>
        /// Returns a new object rather than filling this one, which is why callers write AP1 =
        /// AP1.Deserialization(...). A result that is not a wr_ArrayParameter throws
        /// InvalidCastException, and the callers in this code catch it.
        /// </summary>
        public wr_ArrayParameter Deserialization(string xData)
        {
            wr_XmlSerialization mSer = new wr_XmlSerialization(new AllowDLL().getKey1());
            wr_ArrayParameter mPara = (wr_ArrayParameter)mSer.DeserialString(xData, this);
            return mPara;
        }

    }
}
