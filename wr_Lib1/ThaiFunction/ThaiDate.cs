/*
 * Holds one Gregorian date and converts it to and from Buddhist-era text by subtracting or adding
 * 543 to the year. Parsing goes through TryParseThai, and the held date is replaced only when the
 * text is a valid dd/MM/yyyy; otherwise the previous date, today by default, stays. Every output
 * method reads the held date, using Format for numeric patterns or the month-name table for the
 * long form.
 */
using System;
using System.Globalization;

namespace wr_Lib1.ThaiFunction
{
    /// <summary>
    /// A date written in the Buddhist era (year + 543) as Thai documents write it.
    /// </summary>
    public class ThaiDate
    {
        /// <summary>
        /// Indexed by month minus one, so January is index 0 in getThaiMonth.
        /// </summary>
        private static string[] aMonth = { "มกราคม", "กุมภาพันธ์", "มีนาคม", "เมษายน", "พฤษภาคม", "มิถุนายน",
            "กรกฎาคม", "สิงหาคม", "กันยายน", "ตุลาคม", "พฤศจิกายน", "ธันวาคม" };
        /// <summary>
        /// Always a Gregorian date at midnight; the 543-year shift happens only while parsing or
        /// formatting.
        /// </summary>
        private DateTime dDate;

        public ThaiDate()
        {
            this.dDate = DateTime.Today;
        }

        public ThaiDate(string cThaiDate)
        {
            // Set before parsing so that text which fails to parse leaves today's date instead of
            // DateTime.MinValue.
            this.dDate = DateTime.Today;
            this.ConvertThaiToEng(cThaiDate);
        }

        public ThaiDate(DateTime dValue)
        {
            this.dDate = dValue.Date;
        }

        public void setDate(int nDay, int nMonth, int nYear)
        {
            // Takes a Gregorian year, and new DateTime throws on an impossible date, whereas the
            // text path returns false instead.
            this.dDate = new DateTime(nYear, nMonth, nDay);
        }

        /// <summary>
        /// True when the text is a real date written dd/MM/yyyy in the Buddhist era.
        /// </summary>
        public bool CheckThaiDate(string cThaiDate)
        {
            DateTime dValue;
            return this.TryParseThai(cThaiDate, out dValue);
        }

        private bool TryParseThai(string cThaiDate, out DateTime dValue)
        {
            dValue = DateTime.MinValue;
            // Null becomes an empty string, which splits into one part and fails the three-part
            // check.
            string[] aPart = (cThaiDate ?? "").Trim().Split('/');
            int nDay, nMonth, nYear;
            // The year text must be four characters, so "5/1/2567" passes and "5/1/67" fails.
            if (aPart.Length != 3 || !int.TryParse(aPart[0], out nDay) || !int.TryParse(aPart[1], out nMonth)
                || !int.TryParse(aPart[2], out nYear) || aPart[2].Length != 4)
                return false;
            // For example, 2567 becomes 2024.
            nYear -= 543;
            // Checked before constructing so DateTime never throws. DaysInMonth runs only once the
            // month is in range, because || short-circuits. For example, 29/02/2567 (2024) is
            // accepted and 29/02/2566 (2023) is rejected.
            if (nYear < 1 || nMonth < 1 || nMonth > 12 || nDay < 1 || nDay > DateTime.DaysInMonth(nYear, nMonth))
                return false;
            dValue = new DateTime(nYear, nMonth, nDay);
            return true;
        }

        /// <summary>
        /// Reads dd/MM/yyyy (Buddhist era), keeps it as this object's date and returns it.
        /// </summary>
        public DateTime ConvertThaiToEng(string cThaiDate)
        {
            DateTime dValue;
            // On failure the unchanged held date is returned, so CheckThaiDate is the way to learn
            // whether the text was accepted.
            if (this.TryParseThai(cThaiDate, out dValue))
                this.dDate = dValue;
            return this.dDate;
        }

        public string ConvertEngToThai(DateTime dValue)
        {
            // A temporary ThaiDate is used so this object's held date is left unchanged.
            return new ThaiDate(dValue).getThaiDate();
        }

        private string Format(string cPattern)
        {
            // The substituted values are digits, so a later Replace cannot match inside them. For
            // example, 5 March 2024 with "dd/MM/yyyy" gives "05/03/2567".
            return cPattern.Replace("yyyy", (this.dDate.Year + 543).ToString("0000"))
                .Replace("MM", this.dDate.Month.ToString("00"))
                .Replace("dd", this.dDate.Day.ToString("00"));
        }

        public string getThaiDate()
        {
            return this.Format("dd/MM/yyyy");
        }

        public string getSqlDate()
        {
            // The year is Buddhist era here too, for example "2567-03-05".
            return this.Format("yyyy-MM-dd");
        }

        public string getStringThaiDate()
        {
            return this.Format("yyyyMMdd");
        }

        public string getThaiDay()
        {
            // Not zero-padded, so the 5th gives "5".
            return this.dDate.Day.ToString();
        }

        public string getThaiMonth()
        {
            return aMonth[this.dDate.Month - 1];
        }

        public string getThaiYear()
        {
            return (this.dDate.Year + 543).ToString();
        }

        public string getLongThaiDate()
        {
            // Day, month name and Buddhist year separated by spaces, such as "5 มีนาคม 2567".
            return this.getThaiDay() + " " + this.getThaiMonth() + " " + this.getThaiYear();
        }
    }
}
