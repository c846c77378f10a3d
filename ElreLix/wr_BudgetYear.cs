/*
 * Works out the fiscal year for a date given as dd/MM/yyyy text. The year runs from 1 October to
 * 30 September, so months 10 to 12 belong to the following year's number. Start and stop dates
 * come back in the same text form, and the Str variants reorder them to yyyyMMdd through
 * GetStringThaiDate.
 */
using System;

namespace ElreLix
{
    public class wr_BudgetYear
    {
        /// <summary>
        /// Reads fixed character positions, so the input must follow the dd/MM/yyyy layout exactly;
        /// a shorter string makes Substring throw, and this method has no catch.
        /// </summary>
        public string GetStringThaiDate(string cDateX)
        {
            string cDateNew = cDateX.Substring(6, 4) + cDateX.Substring(3, 2) + cDateX.Substring(0, 2);
            return cDateNew;
        }

        public string GetStartDateStr(string cDateX)
        {
            string cDate = GetStringThaiDate(GetStartDate(cDateX));
            return cDate;
        }

        /// <summary>
        /// For month 11 the start is 01/10 of the same year; for month 3 it is 01/10 of the
        /// previous year. A month outside 10 to 12, even 00 or 13, is treated like January to
        /// September.
        /// </summary>
        public string GetStartDate(string cDateX)
        {
            string cDate = "01/10/2560";
            // A Substring or Parse failure is swallowed, and the hard-coded default comes back
            // instead of an error.
            try
            {
                int nMonth = int.Parse(cDateX.Substring(3,2));
                int nYear = int.Parse(cDateX.Substring(6, 4));
                if (nMonth > 9 && nMonth <= 12)
                {
                    cDate = "01/10/" + cDateX.Substring(6, 4);
                }
                else
                {
                    nYear = nYear - 1;
                    cDate = "01/10/"+ nYear.ToString("0000");
                }
            }
            catch
            {
            }
            return cDate;
        }

        public string GetStopDateStr(string cDateX)
        {
            string cDate = GetStringThaiDate(GetStopDate(cDateX));
            return cDate;
        }
        /// <summary>
        /// Mirrors GetStartDate: months 10 to 12 end on 30/09 of the next year, and other months on
        /// 30/09 of the same year.
        /// </summary>
        public string GetStopDate(string cDateX)
        {
            string cDate = "30/09/2560";
            try
            {
                int nMonth = Int16.Parse(cDateX.Substring(3, 2));
                int nYear = int.Parse(cDateX.Substring(6, 4));
                if (nMonth > 9 && nMonth <= 12)
                {
                    nYear = nYear + 1;
                    cDate = "30/09/" + nYear.ToString("0000");
                }
                else
                {
                    cDate = "30/09/" + cDateX.Substring(6, 4);
                }
            }
            catch
            {
            }

            return cDate;
        }

        /// <summary>
        /// Month 11 of year N gives N+1 and month 3 gives N; bad input returns the fixed default.
        /// </summary>
        public string GetYear(string cDateX)
        {
            string cYear = "2564";
            try
            {
                int nMonth = Int16.Parse(cDateX.Substring(3, 2));
                int nYear = int.Parse(cDateX.Substring(6, 4));
                if (nMonth > 9 && nMonth <= 12)
                {
                    nYear  = nYear + 1;
                    cYear = nYear.ToString("0000");
                }
                else
                {
                    cYear = cDateX.Substring(6, 4);
                }
            }
            catch
            {
            }

            return cYear;
        }
    }
}
