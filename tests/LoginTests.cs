/*
 * Logs in through FormLogin by calling its private load and click handlers, then checks the form
 * result and the static LogonDatas it fills, for the seeded user and for refused entries.
 */
using System.Windows.Forms;
using Xunit;

namespace ElreLix.Tests
{
    public class LoginTests
    {
        private static FormLogin Login(string cUser, string cPassword, ModalDriver mDriver)
        {
            FormLogin myframe = new FormLogin();
            // The form is never shown, so its Load handler is invoked directly before the fields
            // are filled.
            Priv.Call(myframe, "FormLogin_Load", myframe, System.EventArgs.Empty);
            Priv.Get<TextBox>(myframe, "txt_user").Text = cUser;
            Priv.Get<TextBox>(myframe, "txt_password").Text = cPassword;
            Priv.Click(myframe, "bt_login_Click");
            return myframe;
        }

        [Fact]
        public void SeededUser_LogsIn()
        {
            using (ModalDriver mDriver = new ModalDriver())
            {
                FormLogin myframe = Login(Seed.cUserId, Seed.cPassword, mDriver);
                Assert.True(myframe.getResult());
                Assert.Empty(mDriver.Messages);
            }
            // A successful login leaves the user's name, department and fund account in
            // LogonDatas.
            Assert.True(LogonDatas.lChkLogon);
            Assert.Equal(Seed.cUserId, LogonDatas.cUserId);
            Assert.Equal(Seed.cUserName, LogonDatas.cUserName);
            Assert.Equal("01000", LogonDatas.cUserDep);
            Assert.Equal("01", LogonDatas.cFAId);
            Assert.Equal("เงินรายได้และผลประโยชน์จากทรัพย์สิน", LogonDatas.cFA_Name);
        }

        [Theory]
        [InlineData("ADM", "1234")]
        [InlineData("ADMIN", "wrong")]
        public void ShortOrWrongLogin_IsRefused(string cUser, string cPassword)
        {
            using (ModalDriver mDriver = new ModalDriver())
            {
                FormLogin myframe = Login(cUser, cPassword, mDriver);
                Assert.False(myframe.getResult());
                Assert.Equal(new[] { "คุณใส่ รหัสผู้ใช้ หรือ รหัสผ่าน ไม่ถูกต้อง!" }, mDriver.Messages);
            }
            // LogonDatas is static, so this also expects a refused login to leave lChkLogon false
            // after another test has logged in.
            Assert.False(LogonDatas.lChkLogon);
        }
    }
}
