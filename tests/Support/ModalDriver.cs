/*
 * Lets tests drive WinForms forms that open modal message boxes and dialogs with no one at the
 * screen. ModalDriver starts a 50 ms WinForms timer when it is built. That timer ticks on the UI
 * thread, so its handler still runs inside the message loop of a modal ShowDialog, where it
 * answers or closes each newly shown modal form once. Priv uses reflection to read a form's
 * private fields and call its handler methods, so a test can inspect controls and press buttons.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ElreLix.Tests
{
    /// <summary>
    /// Answers the modal message boxes and dialogs that a form opens while a test drives it: a
    /// WinForms timer records each message box's text and presses Answer, and hands every other
    /// modal form to OnDialog (which must close it).
    /// </summary>
    public class ModalDriver : IDisposable
    {
        /// <summary>
        /// Texts of the answered message boxes, in the order they were found.
        /// </summary>
        public List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        public Action<Form> OnDialog;
        private Timer mTimer = new Timer();
        /// <summary>
        /// Forms already handled. A modal form that stays open across several ticks is not answered
        /// a second time.
        /// </summary>
        private HashSet<Form> aSeen = new HashSet<Form>();

        public ModalDriver()
        {
            this.mTimer.Interval = 50;
            this.mTimer.Tick += this.Tick;
            this.mTimer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            // Copies the open forms into a list first, because closing one changes
            // Application.OpenForms while it is being read.
            foreach (Form oForm in new List<Form>(Application.OpenForms.Cast()))
            {
                // Hidden forms and modeless forms are skipped. A hidden form is not added to
                // aSeen, so a later tick can still handle it once it becomes visible.
                if (this.aSeen.Contains(oForm) || !oForm.Modal || !oForm.Visible)
                    continue;
                this.aSeen.Add(oForm);
                if (oForm.GetType().Name == "MessageBoxForm")
                {
                    // Reads the message from the private field msgbox_text. When the type has no
                    // such field, the caption in Text is recorded instead.
                    FieldInfo fText = oForm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    this.Messages.Add(fText != null ? (string)fText.GetValue(oForm) : oForm.Text);
                    // Setting DialogResult on a form shown with ShowDialog ends its modal loop, so
                    // the box closes with Answer as its result.
                    oForm.DialogResult = this.Answer;
                }
                else if (this.OnDialog != null)
                {
                    this.OnDialog(oForm);
                }
                else
                {
                    // When no OnDialog is set, any other modal form is closed, so its ShowDialog
                    // call returns.
                    oForm.Close();
                }
            }
        }

        public void Dispose()
        {
            this.mTimer.Stop();
            this.mTimer.Dispose();
        }
    }

    static class FormCollectionExtension
    {
        public static IEnumerable<Form> Cast(this FormCollection aForms)
        {
            foreach (Form oForm in aForms)
                yield return oForm;
        }
    }

    /// <summary>
    /// Reaches a form's private controls and handlers by name, as the form's own code does.
    /// </summary>
    public static class Priv
    {
        private const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static T Get<T>(object oForm, string cName)
        {
            // Walks up the base types, because GetField on a derived type does not return a
            // private field declared in a base class.
            for (Type t = oForm.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(cName, Flags);
                if (f != null)
                    return (T)f.GetValue(oForm);
            }
            throw new MissingFieldException(oForm.GetType().Name, cName);
        }

        public static object Call(object oForm, string cMethod, params object[] aArgs)
        {
            for (Type t = oForm.GetType(); t != null; t = t.BaseType)
            {
                // DeclaredOnly makes the most derived declaration win. If one type overloads the
                // name, GetMethod throws AmbiguousMatchException.
                MethodInfo m = t.GetMethod(cMethod, Flags | BindingFlags.DeclaredOnly);
                if (m != null)
                    return m.Invoke(oForm, aArgs);
            }
            throw new MissingMethodException(oForm.GetType().Name, cMethod);
        }

        public static void Click(object oForm, string cHandler)
        {
            // Passes the form as sender and empty EventArgs, which matches the (object, EventArgs)
            // handler signature.
            Call(oForm, cHandler, oForm, EventArgs.Empty);
        }
    }
}
