/*
 * General helpers: a date separator swap, number parsing that falls back to zero, a one-line
 * counter file, and Thai-aware length counting and line splitting that do not count the combining
 * vowel and tone marks. Val keeps a number as a string with commas stripped, and Str keeps an int
 * and double pair. Both format whatever value they hold, so every overload that takes an argument
 * first stores it and then formats that stored value.
 */
using System;
using System.Collections;
using System.IO;

namespace ElreLix
{
    public class Naga_Function
    {
        /// <summary>
        /// Tries '/' before '-'. A 10-character dd/mm/yyyy becomes yyyy-mm-dd and the reverse also
        /// works, a 10-character string with neither separator is returned unchanged, and any other
        /// length gives an empty string.
        /// </summary>
        public string ConvDate(string cDate)
        {
            string cReturn = "";
            if (cDate.Trim().Length == 10)
            {
                string[] cDate1 = cDate.Split('/');
                if (cDate1.Length >= 3)
                    cReturn = cDate1[2] + "-" + cDate1[1] + "-" + cDate1[0];
                else
                {
                    cDate1 = cDate.Split('-');
                    if (cDate1.Length >= 3)
                        cReturn = cDate1[2] + "/" + cDate1[1] + "/" + cDate1[0];
                    else
                        cReturn = cDate;
                }
            }
            return cReturn;
        }
        /// <summary>
        /// Commas are removed, so 1,234.50 gives 1234.5; null or unparsable text gives 0 because
        /// every exception is caught.
        /// </summary>
        public double getDouble(string cData)
        {
            double nReturn = 0;
            try
            { nReturn = double.Parse(cData.Trim().Replace(",", "")); }
            catch { }
            return nReturn;
        }
        /// <summary>
        /// 1,234 gives 1234, but 12.5 fails int.Parse and gives 0.
        /// </summary>
        public int getInt(string cData)
        {
            int nReturn = 0;
            try { nReturn = int.Parse(cData.Trim().Replace(",", "")); }
            catch { }
            return nReturn;
        }


        /// <summary>
        /// Returns the trimmed first line of the file, or 00001 when the file is missing or reading
        /// fails; an empty file makes ReadLine return null, and the resulting exception also yields
        /// 00001.
        /// </summary>
        public string ReadNo1(string cFile)
        {
            string cReturn = "00001";
            if (File.Exists(cFile))
            {
                try
                {
                    using (StreamReader objReader = new StreamReader(@cFile))
                        cReturn = objReader.ReadLine().Trim();
                }
                catch {}
            }
            return cReturn;
        }
        /// <summary>
        /// Overwrites the file with cNo as its only line and returns cNo, or returns an empty
        /// string if the write fails.
        /// </summary>
        public string WriteNo1(string cFile, string cNo)
        {
            string cReturn = cNo;
            try
            {
                using (StreamWriter SWO = new StreamWriter(@cFile))
                    SWO.WriteLine(cNo);
            }
            catch { cReturn = ""; }
            return cReturn;
        }
        
        /// <summary>
        /// Counts characters after removing every combining mark in the list, so a consonant
        /// followed by an upper vowel such as กี counts as 1 instead of 2.
        /// </summary>
        public int ThaiLength(string cValue)
        {
            int nReturn = 0;
            // Each entry is the base letter อ plus one mark; only the second character, the mark,
            // is used.
            string[] aThai = {"อุ","อู",  "อึ", "อั", "อ๊","อี","อํ", "อ้","อ็","อ๋", "อ่", "อิ",  "อื", "อ์", "อฺ"};
            string cStr = cValue.Trim();
            for (var nRow = 0; nRow < aThai.Length; nRow++)
                cStr = cStr.Replace(aThai[nRow].Substring(1,1), "");
            nReturn = cStr.Length;
            return nReturn;
        }
        /// <summary>
        /// Splits cValue into pieces of about nNum counted characters, where marks do not count,
        /// and prefers to break before a space, a comma or a leading vowel. For example, with nNum
        /// 10 and the text abcdefgh ijkl, the space arrives when 8 characters are counted; 10 minus
        /// 8 is within 5, so abcdefgh is stored and the rest becomes the second piece, " ijkl".
        /// </summary>
        public ArrayList ThaiAText(string cValue, int nNum)
        {
            ArrayList aList1 = new ArrayList();
            string[] aThai = { "อุ", "อู", "อึ", "อั", "อ๊", "อี", "อํ", "อ้", "อ็", "อ๋", "อ่", "อิ", "อื", "อ์", "อฺ" };
            string cThai = "";
            string cLine = " เโแไใ,";
            int nPos = -1;
            int nLen = 0;
            string cStr1 = "";
            string cStr2 = "";
            for (var nRow = 0; nRow < aThai.Length; nRow++)
                cThai += aThai[nRow].Substring(1, 1);
            for (int nRow = 0; nRow < cValue.Length; nRow++)
            {
                cStr1 = cValue.Substring(nRow, 1);
                if (cLine.IndexOf(cStr1) >= 0)
                {
                    nPos = nRow;
                    // A break character closes the current piece early only when the piece is
                    // within 5 counted characters of nNum; the break character then starts the
                    // next piece.
                    if (nNum - nLen <= 5)
                    {
                        aList1.Add(cStr2);
                        cStr2 = "";
                        nLen = 0;
                    }
                }
                // Marks are appended to the piece but not counted, so they stay attached to the
                // letter they follow.
                if (cThai.IndexOf(cStr1) < 0) nLen++;
                cStr2 += cStr1;
                if (nLen >= nNum)
                {
                    cStr1 = "-";
                    if (nRow < cValue.Length-1) cStr1 = cValue.Substring(nRow + 1, 1);
                    // Once nNum is reached, the piece is closed if the next character is a break
                    // character, or forcibly once it runs 5 or more counted characters past nNum;
                    // a last character is followed by a dash, which counts as neither.
                    if ((cThai.IndexOf(cStr1) < 0 && cLine.IndexOf(cStr1) >= 0) || nLen - nNum >= 5)
                    {
                        aList1.Add(cStr2);
                        cStr2 = "";
                        nLen = 0;
                    }
                }
            }
            // Whatever remains after the loop becomes the last piece.
            if (cStr2.Length > 0) aList1.Add(cStr2);
            return aList1;
        }
    }

    //ใช้สำหรับแปลงหน่วย
    public class Val
    {
        /// <summary>
        /// Holds the last value set, trimmed and with commas removed; starts as 0.
        /// </summary>
        private string cNum;
        public Val() { cNum = "0"; }
        public Val(string cData)
        { cNum = cData.Trim().Replace(",", ""); }
        public void setValue(string cData) { cNum = cData.Trim().Replace(",", ""); }

        public double getDouble(string cData)
        {
            setValue(cData);
            return getDouble();
        }
        /// <summary>
        /// Parses the stored string, giving 0 when it is not a number.
        /// </summary>
        public double getDouble() 
        {
            double nResult = 0;
            try
            { nResult = double.Parse(cNum); }
            catch
            { nResult = 0; }
            return nResult;
        }
        public int getInt(string cData)
        {
            setValue(cData);
            return getInt();
        }
        public int getInt()
        {
            int nResult = 0;
            // Parses as a double and then truncates toward zero, so 12.9 gives 12 and -3.7 gives
            // -3.
            try
            { nResult = (int)double.Parse(cNum); }
            catch
            { nResult = 0; }
            return nResult;
        }

        public string getDoubleVString(string cData)
        {
            setValue( cData);
            return getDoubleString();
        }
        public string getDoubleString()
        {
            // For example, 1234567.891 gives 1,234,567.89.
            return getDouble().ToString("#,###,###,##0.00").Trim();
        }
        public string getDoubleVString(string cData, string cFormat)
        {
            setValue(cData);
            return getDoubleString(cFormat);
        }
        public string getDoubleString(string cFormat)
        {
            return getDouble().ToString(cFormat).Trim();
        }

        public string getIntVString(string cData)
        {
            setValue(cData);
            return getIntString();
        }
        public string getIntString()
        {
            // Rounds rather than truncates, unlike getInt: 12.7 gives 13.
            return getDouble().ToString("0").Trim();
        }
        public string getIntVStringV2(string cData)
        {
            setValue(cData);
            return getIntString2();
        }
        public string getIntString2()
        {
            // Same rounding with group separators, so 1234567.6 gives 1,234,568.
            return getDouble().ToString("#,###,###,##0").Trim();
        }
        public string getIntString(string cFormat)
        {
            return getDouble().ToString(cFormat).Trim();
        }

    }
    public class Str
    {
        /// <summary>
        /// Both fields are always set together; the double setters truncate into nNumI, so
        /// setValue(2.75) stores 2 and 2.75.
        /// </summary>
        int nNumI = 0;
        double nNumD = 0;
        public Str()
        {
           nNumI =0;
           nNumD =0;
        }
        public Str(int nNum)
        {
            nNumI = nNum;
            nNumD = nNum;
        }
        public Str(double nNum)
        {
            nNumI = (int)nNum;
            nNumD = nNum;
        }
        public void setValue(int nNum)
        {
            nNumI = nNum;
            nNumD = nNum;
        }
        public void setValue(double nNum)
        {
            nNumI = (int)nNum;
            nNumD = nNum;
        }
        public string getDoubleString(double nNum)
        {
            setValue(nNum);
            return getDoubleString();
        }
        public string getDoubleString()
        {
            return nNumD.ToString("#,###,###,##0.00").Trim();
        }
        public string getIntString(int nNum)
        {
            setValue(nNum);
            return getIntString();
        }
        public string getIntString()
        {
            // Uses the truncated int, so a value set from 2.75 prints 2, unlike Val.getIntString,
            // which rounds.
            return nNumI.ToString("0").Trim();
        }
        public string getIntString2(int nNum)
        {
            setValue(nNum);
            return getIntString2();
        }
        public string getIntString2()
        {
            return nNumI.ToString("#,###,###,##0").Trim();
        }

    }
}
