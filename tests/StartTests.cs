/*
 * Drives the converter's main window through reflection with xUnit. The program's non-public entry
 * point is started with or without an archive argument. A private link handler is invoked
 * directly, the save dialog's FileOk handler is fired with chosen names, and the output format
 * radio buttons are toggled. Controls are reached by field name through the Get helper, and
 * handlers through Call. Dialogs collects the kinds of message boxes raised while its action runs.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RarToAnyConverter.Tests
{
    public class StartTests : FormTest
    {
        [Theory]
        [InlineData(null, 0)]
        [InlineData("Rar.rar", 3)]
        public void Main_OpensTheWindow_AndTheArchiveGiven(String archive, int topNodes)
        {
            // With no archive, Main gets an empty array rather than null; otherwise the archive
            // name is joined to TestData.
            String[] args = archive == null ? new String[0] : new[] { System.IO.Path.Combine(TestData, archive) };
            frmMain shown = null;
            // Main blocks in the message loop until the window closes, so the checks run from this
            // timer on the same thread. Once the window is visible, the tree and the default Zip
            // choice are checked, and Close ends the loop so Invoke returns.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    shown = Application.OpenForms.OfType<frmMain>().FirstOrDefault();
                    if (shown != null && shown.Visible)
                    {
                        Assert.Equal(topNodes, Get<TreeView>(shown, "tvFileContents").Nodes.Count);
                        Assert.True(Get<RadioButton>(shown, "rdoOutputZip").Checked);
                        shown.Close();
                    }
                };
                timer.Start();
                typeof(frmMain).Assembly.GetType("RarToAnyConverter.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new Object[] { args });
            }
            // shown is still null if the timer never found the window.
            Assert.NotNull(shown);
        }

        [Fact]
        public void WebLink_HandsTheMakersPageToTheSystem()
        {
            frmMain form = new frmMain();
            MethodInfo clicked = form.GetType().GetMethod("linkLabel1_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance);
            // No browser is installed here, so the shell's open of the page fails.
            Exception opened = Assert.Throws<TargetInvocationException>(() => clicked.Invoke(form, new Object[] { form, null })).InnerException;
            Assert.IsType<System.ComponentModel.Win32Exception>(opened);
            Assert.Contains("Process.StartWithShellExecuteEx", opened.StackTrace);
        }

        [Theory]
        [InlineData("/out/a.7z", "rdoOutput7Zip", "/out/a.7z")]
        [InlineData("/out/a.tar.gz", "rdoOutputTarGz", "/out/a.tar.gz")]
        [InlineData("/out/a.exe", "rdoOutputSFX", "/out/a.exe")]
        [InlineData("/out/a.tgz", "rdoOutputZip", "/out/a.zip")]
        public void SelectFile_ExtensionPicksTheFormat(String fileName, String radio, String output)
        {
            frmMain form = new frmMain();
            // Zip is cleared first so the test proves the handler picks the radio itself. The
            // a.tgz case shows an unlisted extension falling back to Zip, with the name rewritten
            // to .zip.
            Get<RadioButton>(form, "rdoOutputZip").Checked = false;
            Get<SaveFileDialog>(form, "dlgSaveFile").FileName = fileName;
            form.GetType().GetMethod("dlgSaveFile_FileOk", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new Object[] { form, new System.ComponentModel.CancelEventArgs() });
            Assert.True(Get<RadioButton>(form, radio).Checked);
            Assert.Equal(output, Get<TextBox>(form, "txtOutputFile").Text);
        }

        [Fact]
        public void FormatRadios_RewriteTheExtension_AndTarGzTakesThePasswordAway()
        {
            frmMain form = new frmMain();
            form.Show();
            TextBox output = Get<TextBox>(form, "txtOutputFile");
            CheckBox addPassword = Get<CheckBox>(form, "chkAddPassword");
            TextBox password = Get<TextBox>(form, "txtOutputPassword");
            output.Text = "/out/my.data.zip";

            addPassword.Checked = true;
            Assert.True(password.Enabled);
            Get<RadioButton>(form, "rdoOutputTarGz").Checked = true;
            Assert.Equal("/out/my.data.tar.gz", output.Text);
            Assert.False(addPassword.Checked);
            Assert.False(password.Enabled);
            // Ticking the box while Tar.gz is chosen raises exactly one Info dialog, and the click
            // handler unticks it again.
            Assert.Equal(new[] { "Info" }, Dialogs(() => { addPassword.Checked = true; Call(form, "chkAddPassword_Click"); }));
            Assert.False(addPassword.Checked);

            Get<RadioButton>(form, "rdoOutput7Zip").Checked = true;
            // The inner dot of my.data survives: only the format extension is swapped.
            Assert.Equal("/out/my.data.7z", output.Text);
            Get<RadioButton>(form, "rdoOutputSFX").Checked = true;
            Assert.Equal("/out/my.data.exe", output.Text);
            Get<RadioButton>(form, "rdoOutputTarGz").Checked = true;
            Get<RadioButton>(form, "rdoOutputZip").Checked = true;
            Assert.Equal("/out/my.data.zip", output.Text);
            // A name with no extension simply gains the chosen one.
            output.Text = "/out/mine";
            Get<RadioButton>(form, "rdoOutput7Zip").Checked = true;
            Assert.Equal("/out/mine.7z", output.Text);
        }
    }
}
