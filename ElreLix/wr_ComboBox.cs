/*
 * Fills and reads WinForms combo boxes whose item text begins with a key code. Items come from
 * arrays, ArrayLists or the first table of a DataSet, optionally after clearing the list. Lookups
 * then match or cut that leading key by length, so items must be added and queried with the same
 * key length.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace ElreLix
{
    public class wr_ComboBox
    {
        public wr_ComboBox()
        {
            
        }

        public void AddItems(ComboBox comboBox, string cData)
        {
            comboBox.Items.Add(cData);
        }

        /// <summary>
        /// With lClear false the new items are appended after the existing ones, and duplicates are
        /// kept.
        /// </summary>
        public void AddItems(ComboBox comboBox, string[] aData, bool lClear)
        {
            if (lClear == true)
            {
                comboBox.Items.Clear();
            }
            AddItems(comboBox, aData);
        }

        public void AddItems(ComboBox comboBox, string[] aData )
        {
            for (int i = 0; i < aData.Length;i++)
            {
                comboBox.Items.Add(aData[i]);
            }
        }

        public void AddItems(ComboBox comboBox, ArrayList aData, bool lClear)
        {
            if (lClear == true)
            {
                comboBox.Items.Clear();
            }
            AddItems(comboBox, aData);
        }

        /// <summary>
        /// Each element is stored as its ToString text, so later lookups compare strings, not the
        /// original objects.
        /// </summary>
        public void AddItems(ComboBox comboBox, ArrayList aData)
        {
            for (int i = 0; i < aData.Count; i++)
            {
                comboBox.Items.Add(aData[i].ToString());
            }
        }

        public void AddItemsFromDataSet(ComboBox comboBox, DataSet dataSet, bool lClear)
        {
            if (lClear == true)
            {
                comboBox.Items.Clear();
            }
            AddItemsFromDataSet(comboBox, dataSet);
        }

        /// <summary>
        /// Joins every column of each row in the first table with single spaces and trims the ends,
        /// so a row ("01", "Sales") becomes "01 Sales" with the key first. A DataSet with no tables
        /// makes Tables[0] throw.
        /// </summary>
        public void AddItemsFromDataSet(ComboBox comboBox, DataSet dataSet)
        {
            for (int b = 0; b < dataSet.Tables[0].Rows.Count; b++)
            {
                string cData = "";
                for (int i = 0; i < dataSet.Tables[0].Rows[b].ItemArray.Length; i++)
                {
                    // A DBNull column turns into an empty string, which leaves a double space
                    // inside the text; Trim removes spaces only at the ends.
                    cData = cData + dataSet.Tables[0].Rows[b][i].ToString() + " ";
                }
                comboBox.Items.Add(cData.Trim());
            }
        }

        public void AddItemsFromDataSet(ComboBox comboBox, DataSet dataSet, string[] aField, bool lClear)
        {
            if (lClear == true)
            {
                comboBox.Items.Clear();
            }
            AddItemsFromDataSet(comboBox, dataSet, aField);
        }

        /// <summary>
        /// Takes only the named columns, in the order of aField, so {"Name","Id"} puts the name
        /// first; a name missing from the table makes the row indexer throw.
        /// </summary>
        public void AddItemsFromDataSet(ComboBox comboBox, DataSet dataSet, string[] aField)
        {
            for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
            {
                string cData = "";
                for (int j = 0; j < aField.Length; j++)
                {
                    string cField = aField[j];
                    cData = cData + dataSet.Tables[0].Rows[i][cField].ToString() + " ";
                }
                comboBox.Items.Add(cData.Trim());
            }
        }

        /// <summary>
        /// Sets Text to the first item that starts with cKey. If nothing matches, the text stays as
        /// it was; an item shorter than cKey makes Substring throw.
        /// </summary>
        public void setValue (ComboBox comboBox, string cKey)
        {
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                string cData = comboBox.Items[i].ToString();
                if (cData.Substring(0,cKey.Length).Equals(cKey))
                {
                    comboBox.Text = cData;
                    return;
                }
            }
        }

        public void setValue(ComboBox comboBox, int index)
        {
            if (index >= 0 && index < comboBox.Items.Count)
            {
                string cData = comboBox.Items[index].ToString();
                comboBox.Text = cData;
            }
        }

        /// <summary>
        /// Returns the first keyLength characters of the current text. Text that is blank after
        /// trimming gives "", and text shorter than keyLength throws.
        /// </summary>
        public string getValue(ComboBox comboBox, int keyLength)
        {
            string cData = "";
            if (comboBox.Text.Trim().Length > 0)
            {
                cData = comboBox.Text.Substring(0, keyLength);
            } 
            return cData;
        }

        /// <summary>
        /// An index outside the list gives an empty string instead of throwing.
        /// </summary>
        public string getValueByIndex(ComboBox comboBox, int index)
        {
            string cData = "";
            if (index >= 0 && index < comboBox.Items.Count)
            {
                cData = comboBox.Items[index].ToString();
            } 
            return cData;
        }

        /// <summary>
        /// Cuts every item down to its key, so "01 Sales" and "02 Stock" with keyLength 2 give
        /// {"01","02"}; an item shorter than keyLength throws.
        /// </summary>
        public string[] getAllValue(ComboBox comboBox, int keyLength)
        {
            string[] aData = new string[0];
             
            if (comboBox.Items.Count > 0 )
            {
                aData = new string[comboBox.Items.Count];
                for (int i = 0; i < comboBox.Items.Count; i++)
                {
                    aData[i] = comboBox.Items[i].ToString().Substring(0, keyLength);
                }
            }
            return aData;
        }

        public string[] getAllValue(ComboBox comboBox)
        {
            string[] aData = new string[0];

            if (comboBox.Items.Count > 0)
            {
                aData = new string[comboBox.Items.Count];
                for (int i = 0; i < comboBox.Items.Count; i++)
                {
                    aData[i] = comboBox.Items[i].ToString();
                }

            }
            return aData;
        }
        /// <summary>
        /// Removes every item that starts with cKey.
        /// </summary>
        public void DeleteItems(ComboBox comboBox, string cKey)
        {
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                string cData = comboBox.Items[i].ToString();
                if (cData.Substring(0, cKey.Length).Equals(cKey))
                {
                    comboBox.Items.RemoveAt(i);
                    // Stepping back after RemoveAt makes the next pass check the item that moved
                    // into the freed slot, so two matches in a row are both removed.
                    i--;
                }
            }
        }

        public void DeleteAllItems(ComboBox comboBox)
        {
            comboBox.Items.Clear();
        }
    }
}
