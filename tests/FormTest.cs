using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RarToAnyConverter.Tests
{
    /// <summary>
    /// Drives frmMain as a user would, on the test's thread: its controls and handlers are reached
    /// by name, and every dialog it opens is answered by a timer.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        public static readonly String TestData = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "shared", "testdata"));

        protected readonly String folder = Path.Combine(Path.GetTempPath(), "RarToAnyConverter.Tests", Guid.NewGuid().ToString());

        protected FormTest()
        {
            Directory.CreateDirectory(folder);
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Directory.Delete(folder, true);
        }

        public static T Get<T>(Object form, String name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void Call(Object form, String name)
        {
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new Object[] { form, EventArgs.Empty });
        }

        /// <summary>
        /// Runs action while a timer answers each dialog: frmPassword gets the password, or is
        /// closed when it is null; a message box is closed. Returns the dialogs' captions.
        /// </summary>
        public static List<String> Dialogs(Action action, String password = null)
        {
            List<String> captions = new List<String>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList())
                    {
                        captions.Add(form.Text);
                        if (form is frmPassword && password != null)
                        {
                            form.Controls.OfType<TextBox>().Single().Text = password;
                            ((Button)form.AcceptButton).PerformClick();
                        }
                        else
                            form.Close();
                    }
                };
                timer.Start();
                action();
            }
            return captions;
        }

        /// <summary>Handles the form's messages until condition holds; returns the dialogs' captions.</summary>
        public static List<String> WaitFor(Func<Boolean> condition)
        {
            DateTime end = DateTime.Now.AddMinutes(1);
            return Dialogs(() =>
            {
                while (!condition())
                {
                    Assert.True(DateTime.Now < end, "timed out");
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            });
        }

        /// <summary>Opens the archive as the path given at start, answering a password prompt.</summary>
        public static frmMain Open(String archive, String password = null)
        {
            frmMain form = null;
            Dialogs(() => form = new frmMain(archive), password);
            form.Show();
            return form;
        }
    }
}
