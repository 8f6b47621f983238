/*
 * Tests conversion through frmMain from start to finish. StartConvert opens a test archive,
 * answering any password prompt with "test", unchecks the jpg\ nodes, chooses the output format
 * and password, and presses Convert. The tests then pump messages until the progress label or the
 * buttons change, and check the result by unpacking it with the 7z command line. They cover each
 * output format, a name that is already taken, a missing selection, a source archive deleted after
 * opening, and stopping.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SharpCompress.Archives.Rar;
using Xunit;

namespace RarToAnyConverter.Tests
{
    public class ConvertTests : FormTest
    {
        /// <summary>Opens the source, unchecks jpg\, picks the format and presses Convert.</summary>
        frmMain StartConvert(String source, String radio, String output, String password)
        {
            // The password "test" is needed to list archives whose headers are encrypted; for
            // other archives no prompt appears.
            frmMain form = Open(Path.Combine(TestData, source), "test");
            // Find with searchAllChildren set matches the key "jpg\" at any depth; unchecking it
            // leaves the files that the first test expects in the output.
            foreach (TreeNode node in Get<TreeView>(form, "tvFileContents").Nodes.Find("jpg\\", true))
                node.Checked = false;
            Get<TextBox>(form, "txtOutputFile").Text = output;
            Get<RadioButton>(form, radio).Checked = true;
            Get<CheckBox>(form, "chkAddPassword").Checked = password != null;
            Get<TextBox>(form, "txtOutputPassword").Text = password;
            Get<Button>(form, "btnConvert").PerformClick();
            return form;
        }

        static String State(frmMain form)
        {
            return Get<Label>(form, "lblProgressState").Text;
        }

        /// <summary>Unpacks with 7z into a new folder, a tar inside a gzip too; null when 7z fails.</summary>
        String Unpack(String archive, String password)
        {
            String target = Path.Combine(folder, Guid.NewGuid().ToString());
            // -p is always passed, empty when password is null.
            ProcessStartInfo info = new ProcessStartInfo("7z", "x -y \"-p" + password + "\" \"-o" + target + "\" \"" + archive + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, RedirectStandardInput = true };
            using (Process process = Process.Start(info))
            {
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    return null;
            }
            String[] tar = Directory.GetFiles(target, "*.tar");
            // For a tar.gz the first pass yields a single .tar, which is unpacked again into a
            // folder of its own.
            return tar.Length == 1 ? Unpack(tar[0], password) : target;
        }

        [Theory]
        [InlineData("Rar.rar", "rdoOutputZip", "out.zip", "secret")]
        [InlineData("Rar5.encrypted_filesOnly.rar", "rdoOutput7Zip", "out.7z", null)]
        [InlineData("Rar.rar", "rdoOutputSFX", "out.exe", "secret")]
        [InlineData("Rar.encrypted_filesAndHeader.rar", "rdoOutputTarGz", "out.tar.gz", null)]
        public void Convert_PacksTheCheckedFiles_AndDeletesTheTempFolder(String source, String radio, String name, String password)
        {
            String output = Path.Combine(folder, name);
            frmMain form = StartConvert(source, radio, output, password);
            // Read right after the click, while the conversion is still running, so the test can
            // check below that this folder is deleted once it completes.
            String tempFolder = Get<String>(form, "currentOutputFolder");
            Assert.True(Directory.Exists(tempFolder));
            Assert.Empty(WaitFor(() => State(form) == "Completed Successfully!"));
            Assert.False(Directory.Exists(tempFolder));

            if (password != null)
                Assert.Null(Unpack(output, "wrong"));
            String unpacked = Unpack(output, password);
            // Substring removes the unpack folder and its separator, giving relative paths that
            // are compared in ordinal order.
            Assert.Equal(new[] { "exe/test.exe", "тест.txt" }, Directory.GetFiles(unpacked, "*", SearchOption.AllDirectories).Select(file => file.Substring(unpacked.Length + 1)).OrderBy(file => file, StringComparer.Ordinal));
            using (RarArchive rar = RarArchive.Open(Path.Combine(TestData, "Rar.rar"), null))
            using (MemoryStream original = new MemoryStream())
            {
                // Every source is compared with the exe inside Rar.rar, so this also checks that
                // the encrypted sources held the same bytes.
                rar.Entries.Single(entry => entry.Key == "exe/test.exe").OpenEntryStream().CopyTo(original);
                Assert.Equal(original.ToArray(), File.ReadAllBytes(Path.Combine(unpacked, "exe", "test.exe")));
            }
        }

        [Theory]
        [InlineData("out.zip", "out-1.zip")]
        [InlineData("out", "out-1")]
        public void Convert_OntoAnExistingFile_WritesMinusOneBeforeTheExtension(String name, String free)
        {
            File.WriteAllText(Path.Combine(folder, name), "taken");
            frmMain form = StartConvert("Rar.rar", "rdoOutputZip", Path.Combine(folder, name), null);
            // The form rewrites the output box before packing: "out.zip" becomes "out-1.zip", and
            // the extensionless "out" becomes "out-1".
            Assert.Equal(Path.Combine(folder, free), Get<TextBox>(form, "txtOutputFile").Text);
            Assert.Empty(WaitFor(() => State(form) == "Completed Successfully!"));
            Assert.True(File.Exists(Path.Combine(folder, free)));
        }

        [Fact]
        public void Convert_WithoutSourceOrCheckedFiles_ShowsItsMessage_AndStartsNothing()
        {
            frmMain form = new frmMain();
            form.Show();
            // With no archive opened, only a "File Not Selected" box may appear.
            Assert.Equal(new[] { "File Not Selected" }, Dialogs(() => Get<Button>(form, "btnConvert").PerformClick()));

            form = Open(Path.Combine(TestData, "Rar.rar"));
            foreach (TreeNode node in Get<TreeView>(form, "tvFileContents").Nodes)
                node.Checked = false;
            // With every top-level node unchecked, the form shows an "Error" box, creates no
            // extractor and leaves the progress label empty.
            Assert.Equal(new[] { "Error" }, Dialogs(() => Get<Button>(form, "btnConvert").PerformClick()));
            Assert.Null(Get<RarExtractor>(form, "extractor"));
            Assert.Equal("", State(form));
        }

        [Fact]
        public void Convert_FromAnArchiveRemovedAfterOpening_ShowsTheError_AndResetsTheForm()
        {
            String source = Path.Combine(folder, "gone.rar");
            File.Copy(Path.Combine(TestData, "Rar.rar"), source);
            frmMain form = Open(source);
            File.Delete(source);
            Get<Button>(form, "btnConvert").PerformClick();
            String tempFolder = Get<String>(form, "currentOutputFolder");
            // WaitFor returns the captions of the dialogs it closed, so exactly one "Error!" box
            // must appear before Convert is enabled again.
            Assert.Equal(new[] { "Error!" }, WaitFor(() => Get<Button>(form, "btnConvert").Enabled));
            Assert.Null(Get<RarExtractor>(form, "extractor"));
            Assert.False(File.Exists(Path.Combine(folder, "gone.zip")));
            Assert.False(Directory.Exists(tempFolder));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Stop_WhileExtractingOrPacking_LeavesNoTempFolderNorOutput(Boolean whilePacking)
        {
            String output = Path.Combine(folder, "large.zip");
            frmMain form = StartConvert("Large.rar", "rdoOutputZip", output, null);
            String tempFolder = Get<String>(form, "currentOutputFolder");
            if (whilePacking)
                Assert.Empty(WaitFor(() => State(form) == "Converting..."));
            Assert.NotEqual("Completed Successfully!", State(form));
            // The assertions that follow run without waiting, so the stopped state must be final
            // by the time the click returns.
            Get<Button>(form, "btnStop").PerformClick();

            Assert.Equal("Operation Stopped!", State(form));
            Assert.False(Directory.Exists(tempFolder));
            Assert.False(File.Exists(output));
            Assert.True(Get<Button>(form, "btnConvert").Enabled);
            // Two more seconds of message pumping check that no late completion or error event
            // overwrites the stopped state.
            DateTime end = DateTime.Now.AddSeconds(2);
            Assert.Empty(WaitFor(() => DateTime.Now > end));
            Assert.Equal("Operation Stopped!", State(form));
        }
    }
}
