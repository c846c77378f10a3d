/*
 * Drives Form_MainMenu through its login dialog, its menu and its version check with no person at
 * the screen. ModalDriver hands each modal form to the OnDialog callback, and the tests post their
 * answers onto that form's message loop with BeginInvoke. The texts collected in
 * ModalDriver.Messages are what the tests assert on. AnswerLogin must set the callback before any
 * action that opens the login dialog, and Start pairs it with creating and showing the menu. Items
 * flattens the menu strip into its leaf items so that one test can click every one of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ElreLix.Tests
{
    public class MainMenuTests
    {
        /// <summary>
        /// Window title prefix: after each login, including one made through Log Off, the title is
        /// this text followed by the logged-in user's name.
        /// </summary>
        private const string cTitle = "โปรแกรมระบบบริหารบัญชีกองทุน Version 1.0, ปีงบประมาณ 2565, Login by ";

        /// <summary>
        /// Answers the login dialog as a user would: fills it and presses Login, or Close when
        /// cUser is null.
        /// </summary>
        private static void AnswerLogin(ModalDriver mDriver, string cUser, string cPassword)
        {
            // The answer is posted with BeginInvoke so that it runs from the dialog's own message
            // loop, not inside the OnDialog callback itself.
            mDriver.OnDialog = oForm => oForm.BeginInvoke((Action)(() =>
            {
                // Any modal form other than the login dialog is closed unanswered, so only the
                // login is ever filled in.
                if (!(oForm is FormLogin))
                {
                    oForm.Close();
                    return;
                }
                // A null user means cancelling. The first test uses it to show that closing the
                // login at Log Off hides the menu.
                if (cUser == null)
                {
                    Priv.Get<Button>(oForm, "bt_close").PerformClick();
                    return;
                }
                Priv.Get<TextBox>(oForm, "txt_user").Text = cUser;
                Priv.Get<TextBox>(oForm, "txt_password").Text = cPassword;
                Priv.Get<Button>(oForm, "bt_login").PerformClick();
            }));
        }

        /// <summary>
        /// AnswerLogin has to come before Show, because the tests expect the login to have run by
        /// the time Show returns: the welcome text is already in Messages.
        /// </summary>
        private static Form_MainMenu Start(ModalDriver mDriver, string cUser, string cPassword)
        {
            AnswerLogin(mDriver, cUser, cPassword);
            Form_MainMenu oMenu = new Form_MainMenu();
            oMenu.Show();
            return oMenu;
        }

        /// <summary>
        /// Walks the menu depth first and in menu order. It yields only items that have no
        /// drop-down children, so headings that just open submenus are not counted. Separators and
        /// other non-menu strip items fail the as-cast and are skipped.
        /// </summary>
        private static IEnumerable<ToolStripMenuItem> Items(ToolStripItemCollection aItems)
        {
            foreach (ToolStripItem oItem in aItems)
            {
                ToolStripMenuItem oMenuItem = oItem as ToolStripMenuItem;
                if (oMenuItem == null)
                    continue;
                if (oMenuItem.DropDownItems.Count > 0)
                    foreach (ToolStripMenuItem oSub in Items(oMenuItem.DropDownItems))
                        yield return oSub;
                else
                    yield return oMenuItem;
            }
        }

        [Fact]
        public void Start_LogsInWelcomesAndTitlesTheWindow_AndLogOffChangesUser()
        {
            using (ModalDriver mDriver = new ModalDriver())
            {
                // The login dialog has already been answered here, and its welcome message is the
                // only one recorded.
                Form_MainMenu oMenu = Start(mDriver, Seed.cUserId, Seed.cPassword);
                Assert.Equal(new[] { "ยินดีต้อนรับ " + Seed.cUserName }, mDriver.Messages);
                Assert.Equal(cTitle + Seed.cUserName, oMenu.Text);
                Assert.True(oMenu.Visible);

                // Cleared so that the next assertion sees only what Log Off produces.
                mDriver.Messages.Clear();
                // Log Off opens the login again. Answering it as the second seeded user switches
                // the title, the welcome and LogonDatas.cUserId.
                AnswerLogin(mDriver, Seed.cUser2Id, Seed.cPassword2);
                Priv.Get<ToolStripMenuItem>(oMenu, "logOffToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "ยินดีต้อนรับ " + Seed.cUser2Name }, mDriver.Messages);
                Assert.Equal(cTitle + Seed.cUser2Name, oMenu.Text);
                Assert.Equal(Seed.cUser2Id, LogonDatas.cUserId);

                // Closing the login at Log Off ends with the menu hidden.
                AnswerLogin(mDriver, null, null);
                Priv.Get<ToolStripMenuItem>(oMenu, "logOffToolStripMenuItem").PerformClick();
                Assert.False(oMenu.Visible);
            }
        }

        [Fact]
        public void Start_WrongLoginThenCancelClosesTheProgram()
        {
            using (ModalDriver mDriver = new ModalDriver())
            {
                // Both clicks run in one posted action. The wrong password adds the error text to
                // Messages and leaves the dialog in place for the Close click, which ends the
                // program and hides the menu.
                mDriver.OnDialog = oForm => oForm.BeginInvoke((Action)(() =>
                {
                    Priv.Get<TextBox>(oForm, "txt_user").Text = Seed.cUserId;
                    Priv.Get<TextBox>(oForm, "txt_password").Text = "wrong";
                    Priv.Get<Button>(oForm, "bt_login").PerformClick();
                    Priv.Get<Button>(oForm, "bt_close").PerformClick();
                }));
                Form_MainMenu oMenu = new Form_MainMenu();
                oMenu.Show();
                Assert.Equal(new[] { "คุณใส่ รหัสผู้ใช้ หรือ รหัสผ่าน ไม่ถูกต้อง!" }, mDriver.Messages);
                Assert.False(oMenu.Visible);
            }
        }

        [Fact]
        public void EveryMenuItemOpensItsScreenOrSaysItIsNotOpenYet()
        {
            using (ModalDriver mDriver = new ModalDriver())
            {
                Form_MainMenu oMenu = Start(mDriver, Seed.cUserId, Seed.cPassword);
                List<string> aOpened = new List<string>();
                // From here on, every dialog an item opens is recorded by type name and closed
                // from its own loop, so each PerformClick returns.
                mDriver.OnDialog = oForm => { aOpened.Add(oForm.GetType().Name); oForm.BeginInvoke((Action)oForm.Close); };
                // These items exit, log off or are clicked on their own at the end, so the loop
                // leaves them out by their text.
                string[] aSkip = { "ออกจากโปรแกรม", "Log Off", "ปรับปรุงโปรแกรมล่าสุด" };
                int nItems = 0;
                foreach (ToolStripMenuItem oItem in Items(Priv.Get<MenuStrip>(oMenu, "menuStrip1").Items).Where(o => !aSkip.Contains(o.Text)))
                {
                    mDriver.Messages.Clear();
                    int nOpened = aOpened.Count;
                    oItem.PerformClick();
                    // An item passes if it opened exactly one dialog or if its only message is the
                    // not-yet-available text. The item's text is the failure message.
                    Assert.True(aOpened.Count == nOpened + 1 || mDriver.Messages.SequenceEqual(new[] { "ยังไม่เปิดใช้งาน!" }), oItem.Text);
                    nItems++;
                }
                // The names are sorted ordinally so that the check does not depend on menu order.
                // There are thirteen screens.
                Assert.Equal(new[] { "FormReport_Book1", "FormReport_Book2", "FormReport_Book3", "FormReport_GLBook1", "FormReport_GLBook2",
                    "FormReport_GLBook3", "Form_Activity1_Add", "Form_GLBook1_Find", "Form_PostPay1_List", "Form_PostRevenue1_List",
                    "Form_Project1_List", "Form_VCProcurement1_List", "Form_VCRequestPay2_List" }, aOpened.OrderBy(c => c, StringComparer.Ordinal));
                // There are 71 leaf items once the three skipped texts are removed.
                Assert.Equal(71, nItems);

                // The update item keeps the menu visible, while the exit item hides it.
                Priv.Get<ToolStripMenuItem>(oMenu, "ปรบปรงโปรแกรมลาสดToolStripMenuItem").PerformClick();
                Assert.True(oMenu.Visible);
                Priv.Get<ToolStripMenuItem>(oMenu, "ออกจากโปรแกรมToolStripMenuItem1").PerformClick();
                Assert.False(oMenu.Visible);
            }
        }

        [Fact]
        public void Start_WithAVersionNotInTheDatabaseShowsTheDownloadMessageAndCloses()
        {
            string cVersion = ProjectDatas.cSoftwareVersion;
            // A version with no row in the database makes Start show one message and hide the
            // menu. The original value is restored in finally, because the field is shared by
            // every test.
            ProjectDatas.cSoftwareVersion = "9.999";
            try
            {
                using (ModalDriver mDriver = new ModalDriver())
                {
                    Form_MainMenu oMenu = Start(mDriver, Seed.cUserId, Seed.cPassword);
                    Assert.Single(mDriver.Messages);
                    Assert.StartsWith("โปรแกรมมีการปรับปรุงใหม่กรุณา DownLoad", mDriver.Messages[0]);
                    Assert.False(oMenu.Visible);
                }
            }
            finally
            {
                ProjectDatas.cSoftwareVersion = cVersion;
                // Application.Exit leaves a quit message that would end the next dialog at once.
                Application.DoEvents();
            }
        }
    }
}
