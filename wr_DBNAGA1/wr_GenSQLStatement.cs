using System;
using System.Collections;

namespace wr_DBNAGA1
{
    /// <summary>
    /// Builds a batch of statements that the server runs in order as one transaction. Field values
    /// travel as values and are bound by the server as @p0, @p1... in the order they were added
    /// for the next statement (an update's where or a raw statement may name them); a value of
    /// exactly $0 or '$0' is replaced by the running key that setRunning asks for.
    /// </summary>
    public class wr_GenSQLStatement
    {
        private ArrayList aRunning = new ArrayList();
        private ArrayList aStatements = new ArrayList();
        private ArrayList aFields = new ArrayList();
        private ArrayList aValues = new ArrayList();

        public void AddField(string cField, string cValue)
        {
            this.aFields.Add(cField);
            this.aValues.Add(cValue);
        }

        public void AddField(string cField, double nValue)
        {
            this.aFields.Add(cField);
            this.aValues.Add(nValue);
        }

        public void AddField(string cField, int nValue)
        {
            this.aFields.Add(cField);
            this.aValues.Add(nValue);
        }

        public void AddField(string cField, object oValue)
        {
            if (oValue == null || oValue is DBNull)
                oValue = null;
            else if (!(oValue is string || oValue is int || oValue is double || oValue is decimal || oValue is bool))
                oValue = oValue.ToString();
            this.aFields.Add(cField);
            this.aValues.Add(oValue);
        }

        public void createInsert(string cTable)
        {
            this.AddStatement("I", cTable, "");
        }

        public void createUpdate(string cTable, string cWhere)
        {
            this.AddStatement("U", cTable, cWhere);
        }

        public void AddStatement(string cStmt)
        {
            this.AddStatement("S", cStmt, "");
        }

        private void AddStatement(string cKind, string cText, string cWhere)
        {
            this.aStatements.Add(new ArrayList { cKind, cText, cWhere, this.aFields, this.aValues });
            this.aFields = new ArrayList();
            this.aValues = new ArrayList();
        }

        /// <summary>
        /// The key is cPattern with $0 replaced by the counter (column nCol of the first row of
        /// cSelect) plus nAdd, padded with zeros to nWidth digits; cUpdate advances the counter.
        /// </summary>
        public void setRunning(string cPattern, string cSelect, string cUpdate, int nCol, int nWidth, int nAdd)
        {
            this.aRunning = new ArrayList { cPattern, cSelect, cUpdate, nCol, nWidth, nAdd };
        }

        public string Serialization()
        {
            return new wr_ArrayParameter(new ArrayList { this.aRunning, this.aStatements }).Serialization();
        }
    }
}
