/*
 * Writes a money amount in Thai words. getBahtText rounds to whole satang and reads baht and
 * satang separately. ReadNumber splits off millions recursively, and ReadGroup reads the part
 * below one million digit by digit, applying the Thai rules for one, ten and twenty.
 */
using System;

namespace wr_Lib1.ThaiFunction
{
    /// <summary>
    /// An amount of money in Thai words, as written on Thai financial documents.
    /// </summary>
    public class BahtText
    {
        private static string[] aDigit = { "", "หนึ่ง", "สอง", "สาม", "สี่", "ห้า", "หก", "เจ็ด", "แปด", "เก้า" };
        private static string[] aPlace = { "", "สิบ", "ร้อย", "พัน", "หมื่น", "แสน" };

        public string getBahtText(double nAmount)
        {
            // Rounds to cents, away from zero, before splitting. For example, 1250.50 gives 125050
            // cents, which is 1250 baht and 50 satang. A negative sign appears only as the ลบ
            // prefix.
            long nCents = (long)Math.Round(Math.Abs(nAmount) * 100, MidpointRounding.AwayFromZero);
            long nBaht = nCents / 100;
            long nSatang = nCents % 100;
            string cText = nAmount < 0 ? "ลบ" : "";
            // An amount that rounds to zero returns here, so it gets no negative prefix.
            if (nBaht == 0 && nSatang == 0)
                return "ศูนย์บาทถ้วน";
            if (nBaht > 0)
                cText += this.ReadNumber(nBaht) + "บาท";
            // Whole amounts end in ถ้วน. When there are satang but no baht, as for 0.75, only the
            // satang part is written.
            if (nSatang == 0)
                cText += "ถ้วน";
            else
                cText += this.ReadNumber(nSatang) + "สตางค์";
            return cText;
        }

        /// <summary>
        /// Reads a whole number; every six digits above the first six repeat ล้าน.
        /// </summary>
        private string ReadNumber(long nValue)
        {
            if (nValue >= 1000000)
                return this.ReadNumber(nValue / 1000000) + "ล้าน" + this.ReadGroup(nValue % 1000000, true);
            return this.ReadGroup(nValue, false);
        }

        private string ReadGroup(long nValue, bool lHasHigher)
        {
            string cText = "";
            string cDigits = nValue.ToString();
            int nLen = cDigits.Length;
            for (int i = 0; i < nLen; i++)
            {
                int nDigit = cDigits[i] - '0';
                // nPos counts places from the right. Values here are always below one million, so
                // nPos stays within aPlace.
                int nPos = nLen - i - 1;
                if (nDigit == 0)
                    continue;
                // A trailing 1 reads เอ็ด after any higher digit, so 21 gives ยี่สิบเอ็ด, while 1
                // alone gives หนึ่ง.
                if (nPos == 0 && nDigit == 1 && (nLen > 1 || lHasHigher))
                    cText += "เอ็ด";
                else if (nPos == 1 && nDigit == 1)
                    cText += "สิบ";
                else if (nPos == 1 && nDigit == 2)
                    cText += "ยี่สิบ";
                else
                    cText += aDigit[nDigit] + aPlace[nPos];
            }
            return cText;
        }
    }
}
