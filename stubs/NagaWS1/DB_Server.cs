// Stand-in for the SQL Server / PostgreSQL databases behind NagaWS1: runs the program's selects
// and wr_GenSQLStatement batches on PostgreSQL through Npgsql.
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;
using wr_DBNAGA1;

namespace NagaWS1
{
    public class DB_MIS1 : DB_Server
    {
        public DB_MIS1() : base("mis1") { }
    }

    public class DB_FIN01 : DB_Server
    {
        public DB_FIN01() : base("fin01") { }
    }

    public class DB_Server
    {
        private string cConnect;

        public DB_Server(string cDatabase)
        {
            string cPort = Environment.GetEnvironmentVariable("PGPORT") ?? "55432";
            this.cConnect = "Host=127.0.0.1;Port=" + cPort + ";Username=postgres;Database=" + cDatabase
                + ";Search Path=mis,public;Pooling=true";
        }

        public string Run(string cMethod, ArrayList aPara)
        {
            switch (cMethod)
            {
                case "SQLSelectSchema":
                    return this.SQLSelectSchema(aPara[0].ToString(), aPara.Count > 1 ? (ArrayList)aPara[1] : new ArrayList());
                case "SQLExecuteRun":
                    return this.SQLExecuteRun(aPara[0].ToString(), false);
                case "SQLExecuteRun2":
                    return this.SQLExecuteRun(aPara[0].ToString(), true);
                default:
                    return "Error: no method " + cMethod;
            }
        }

        private static string Translate(string cStmt)
        {
            return Regex.Replace(cStmt, @"^\s*delete\s+(?!from\b)", "delete from ", RegexOptions.IgnoreCase);
        }

        private static void Bind(NpgsqlCommand mCmd, string cName, object oValue)
        {
            NpgsqlParameter mPara = new NpgsqlParameter(cName, oValue ?? DBNull.Value);
            if (oValue is string)
                mPara.NpgsqlDbType = NpgsqlDbType.Unknown;
            mCmd.Parameters.Add(mPara);
        }

        private string SQLSelectSchema(string cStmt, ArrayList aValues)
        {
            try
            {
                using (NpgsqlConnection mConn = new NpgsqlConnection(this.cConnect))
                {
                    mConn.Open();
                    NpgsqlCommand mCmd = new NpgsqlCommand(Translate(cStmt), mConn);
                    for (int i = 0; i < aValues.Count; i++)
                        Bind(mCmd, "p" + i, aValues[i]);
                    DataSet mDs = new DataSet("NewDataSet");
                    new NpgsqlDataAdapter(mCmd).Fill(mDs, "Table");
                    StringWriter wSchema = new StringWriter();
                    StringWriter wData = new StringWriter();
                    mDs.WriteXmlSchema(wSchema);
                    mDs.WriteXml(wData);
                    return new wr_ArrayParameter(new ArrayList { wSchema.ToString(), wData.ToString() }).Serialization();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("SQL error: " + ex.Message + Environment.NewLine + "  in: " + cStmt);
                return "0";
            }
        }

        /// <summary>
        /// Runs a wr_GenSQLStatement batch in one transaction; the reply is the rows affected
        /// (with ",key" for SQLExecuteRun2), or 0 after a rollback.
        /// </summary>
        private string SQLExecuteRun(string cBatch, bool lWithKey)
        {
            ArrayList aBatch = new wr_ArrayParameter().Deserialization(cBatch).getObject();
            ArrayList aRunning = (ArrayList)aBatch[0];
            ArrayList aStatements = (ArrayList)aBatch[1];
            string cKey = "";
            string cStmt = "";
            int nCount = 0;
            try
            {
                using (NpgsqlConnection mConn = new NpgsqlConnection(this.cConnect))
                {
                    mConn.Open();
                    using (NpgsqlTransaction mTrans = mConn.BeginTransaction())
                    {
                        if (aRunning.Count >= 6)
                        {
                            cStmt = aRunning[1].ToString();
                            object oCounter;
                            using (NpgsqlDataReader rRead = new NpgsqlCommand(Translate(cStmt), mConn, mTrans).ExecuteReader())
                            {
                                if (!rRead.Read())
                                    throw new Exception("no running-number row");
                                oCounter = rRead.GetValue((int)aRunning[3]);
                            }
                            cStmt = aRunning[2].ToString();
                            new NpgsqlCommand(Translate(cStmt), mConn, mTrans).ExecuteNonQuery();
                            long nNext = (long)Convert.ToDecimal(oCounter, CultureInfo.InvariantCulture) + (int)aRunning[5];
                            cKey = aRunning[0].ToString().Replace("$0", nNext.ToString().PadLeft((int)aRunning[4], '0'));
                        }
                        foreach (ArrayList aStmt in aStatements)
                        {
                            NpgsqlCommand mCmd = this.BuildCommand(aStmt, cKey, mConn, mTrans);
                            cStmt = mCmd.CommandText;
                            nCount += Math.Max(0, mCmd.ExecuteNonQuery());
                        }
                        mTrans.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("SQL error, batch rolled back: " + ex.Message + Environment.NewLine + "  in: " + cStmt);
                return lWithKey ? "0," : "0";
            }
            return lWithKey ? nCount + "," + cKey : nCount.ToString();
        }

        private NpgsqlCommand BuildCommand(ArrayList aStmt, string cKey, NpgsqlConnection mConn, NpgsqlTransaction mTrans)
        {
            string cKind = aStmt[0].ToString();
            ArrayList aFields = (ArrayList)aStmt[3];
            ArrayList aValues = (ArrayList)aStmt[4];
            NpgsqlCommand mCmd = new NpgsqlCommand("", mConn, mTrans);
            string cList = "";
            string cParas = "";
            for (int i = 0; i < aFields.Count; i++)
            {
                object oValue = aValues[i];
                if (oValue is string && (oValue.Equals("$0") || oValue.Equals("'$0'")))
                    oValue = cKey;
                Bind(mCmd, "p" + i, oValue);
                cList += (i > 0 ? ", " : "") + aFields[i] + (cKind == "U" ? " = @p" + i : "");
                cParas += (i > 0 ? ", " : "") + "@p" + i;
            }
            if (cKind == "I")
                mCmd.CommandText = "insert into " + aStmt[1] + " (" + cList + ") values (" + cParas + ")";
            else if (cKind == "U")
                mCmd.CommandText = "update " + aStmt[1] + " set " + cList + " where " + aStmt[2];
            else
                mCmd.CommandText = Translate(aStmt[1].ToString());
            return mCmd;
        }
    }
}
