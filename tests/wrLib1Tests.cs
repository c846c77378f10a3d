/*
 * Unit tests of the helper library. They check Thai Buddhist-era dates, amounts read as Thai
 * words, AES encryption layered with compression, and wr_ArrayParameter serialisation. Each is
 * checked either by a round trip or against fixed expected strings.
 */
using System;
using System.Collections;
using wr_DBNAGA1;
using wr_Lib1.Security;
using wr_Lib1.ThaiFunction;
using wr_Lib1.Zip;
using Xunit;

namespace ElreLix.Tests
{
    public class wrLib1Tests
    {
        [Fact]
        public void ThaiDate_ConvertsBothWaysAndFormats()
        {
            // Thai years run 543 ahead of Gregorian ones, so 05/01/2565 is 5 January 2022.
            // getSqlDate and the compact form keep the Thai year.
            ThaiDate mDate = new ThaiDate("05/01/2565");
            Assert.Equal(new DateTime(2022, 1, 5), mDate.ConvertThaiToEng("05/01/2565"));
            Assert.Equal("2565-01-05", mDate.getSqlDate());
            Assert.Equal("25650105", mDate.getStringThaiDate());
            Assert.Equal("5", mDate.getThaiDay());
            Assert.Equal("มกราคม", mDate.getThaiMonth());
            Assert.Equal("2565", mDate.getThaiYear());
            Assert.Equal("5 มกราคม 2565", mDate.getLongThaiDate());
            Assert.Equal("31/12/2564", mDate.ConvertEngToThai(new DateTime(2021, 12, 31)));
            // setDate takes a Gregorian day, month and year, so 2024 is shown as 2567.
            mDate.setDate(29, 2, 2024);
            Assert.Equal("29/02/2567", mDate.getThaiDate());
            Assert.Equal("01/10/2565", new ThaiDate(new DateTime(2022, 10, 1)).getThaiDate());
        }

        [Fact]
        public void ThaiDate_CheckThaiDateRefusesInvalidDates()
        {
            ThaiDate mDate = new ThaiDate();
            // 2567 is 2024, a leap year, so 29 February exists. 2566 is 2023, which has no 29
            // February, and April has only 30 days.
            Assert.True(mDate.CheckThaiDate("29/02/2567"));
            Assert.False(mDate.CheckThaiDate("29/02/2566"));
            Assert.False(mDate.CheckThaiDate("31/04/2565"));
            // Only the day/month/year form with slashes is accepted. An ISO date and empty text
            // are both refused.
            Assert.False(mDate.CheckThaiDate("2565-01-05"));
            Assert.False(mDate.CheckThaiDate(""));
        }

        [Fact]
        public void BahtText_ReadsAmountsAsThaiDocumentsDo()
        {
            BahtText mBaht = new BahtText();
            Assert.Equal("หนึ่งพันสองร้อยห้าสิบบาทห้าสิบสตางค์", mBaht.getBahtText(1250.50));
            Assert.Equal("ยี่สิบเอ็ดบาทถ้วน", mBaht.getBahtText(21));
            Assert.Equal("หนึ่งบาทถ้วน", mBaht.getBahtText(1));
            // A final 1 reads เอ็ด when a higher digit or a higher million group comes before it,
            // as in 11, 101 and 1,000,001. It reads หนึ่ง when it stands alone, as in 1.
            Assert.Equal("สิบเอ็ดบาทถ้วน", mBaht.getBahtText(11));
            Assert.Equal("หนึ่งร้อยเอ็ดบาทถ้วน", mBaht.getBahtText(101));
            Assert.Equal("สองล้านหนึ่งแสนบาทถ้วน", mBaht.getBahtText(2100000));
            Assert.Equal("หนึ่งล้านเอ็ดบาทถ้วน", mBaht.getBahtText(1000001));
            // 10^12 splits off millions twice, giving two ล้าน with empty lower groups.
            Assert.Equal("หนึ่งล้านล้านบาทถ้วน", mBaht.getBahtText(1000000000000));
            Assert.Equal("เจ็ดสิบห้าสตางค์", mBaht.getBahtText(0.75));
        }

        [Fact]
        public void EncryptCompressSerialise_RoundTrip()
        {
            string cKey = new string('\0', 8);
            wr_Encrypt1 mEn = new wr_Encrypt1(cKey);
            wr_Zip1 mZip = new wr_Zip1(cKey);
            // The encryption key is the shared key with CPU appended. Text is compressed before
            // encryption and decompressed after decryption, so the two layers must be undone in
            // reverse order.
            byte[] bKey = mEn.ConvertStringToByteArray(cKey + "CPU");
            string cText = "select * from mis.gf_Operator where user_name='ผู้ใช้ทดสอบ'";
            byte[] bData = mEn.EncryptBin(mZip.CompressString(cText), bKey);
            Assert.Equal(cText, mZip.DecompressString(mEn.DecryptBin(bData, bKey)));
            Assert.Equal(cText, mEn.DecryptBinString(mEn.EncryptBinByte(cText, "CPU"), mEn.ConvertStringToByteArray("CPU")));
            // Decrypting with a different key is expected to throw rather than return bytes.
            Assert.ThrowsAny<Exception>(() => mEn.DecryptBin(bData, mEn.ConvertStringToByteArray("other")));

            wr_ArrayParameter AP1 = new wr_ArrayParameter();
            AP1.Add("ภาษาไทย");
            AP1.Add(12);
            AP1.Add(1250.5);
            AP1.Add(true);
            AP1.Add(new ArrayList { "a", new ArrayList { 1, "b" } });
            ArrayList aBack = AP1.Deserialization(AP1.Serialization()).getObject();
            Assert.Equal("ภาษาไทย", aBack[0]);
            // Assert.Equal compares boxed values with Equals, so these checks also prove that the
            // int, double and bool types survive the round trip.
            Assert.Equal(12, aBack[1]);
            Assert.Equal(1250.5, aBack[2]);
            Assert.Equal(true, aBack[3]);
            // Nested ArrayLists come back nested: element 4 holds a list whose second item is
            // itself a list.
            Assert.Equal("b", ((ArrayList)((ArrayList)aBack[4])[1])[1]);
        }
    }
}
