/*
 * Converts a RAR archive into another archive format through a single form. Choosing a file lists
 * its entries into a checkable tree, and Convert extracts the checked entries into a temporary
 * folder, then compresses that folder into the chosen output file. The currentState field and
 * ChangeState decide which controls are enabled and what the status labels show. Every transition
 * first sets the field and then calls ChangeState, going through Invoke when the call may arrive
 * off the UI thread. RarExtractor's Finished event starts the ArchiveCreater, its Finished event
 * deletes the temporary folder, and tmrConvert polls the PercentDone of whichever object matches
 * the state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SevenZip;
using System.IO;
using System.Diagnostics;
using Etier.IconHelper;

namespace RarToAnyConverter
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Set only by unrar_PasswordRequired while the archive is being listed, then passed to
        /// RarExtractor; null means no password was given. ChangeState clears it on Starting and
        /// ArchiveOpenFailed.
        /// </summary>
        String archivePassword = null;

        /// <summary>
        /// Set to true together with archivePassword, and cleared by the same ChangeState resets.
        /// </summary>
        Boolean isPassword = false;

        Boolean isVolume = false;

        /// <summary>
        /// Shared by the tree and the IconListManager: index 0 is the folder image, and file icons
        /// are appended after it. The node image indices built in populateTreeView refer to this
        /// list.
        /// </summary>
        ImageList iconList = new ImageList();

        /// <summary>
        /// Temporary extraction folder of the current run. It is null between runs and is deleted
        /// by archiveCreater_Finished, by the error handler or by btnStop_Click.
        /// </summary>
        String currentOutputFolder = null;

        IconListManager iconListManager;

        /// <summary>
        /// Set when a run starts and read by tmrConvert_Tick and btnStop_Click. ChangeState nulls
        /// it on Starting, ArchiveOpenFailed and ConvertingComplete.
        /// </summary>
        RarExtractor extractor = null;

        ArchiveCreater archiveCreater = null;

        /// <summary>
        /// Selects the branch of ChangeState, tmrConvert_Tick and btnStop_Click. Assign it before
        /// calling ChangeState.
        /// </summary>
        States currentState = States.Starting;

        /// <summary>
        /// Lets extractor and creator callbacks run ChangeState on the UI thread through Invoke.
        /// </summary>
        private delegate void ChangeStateCallBack();

        /// <summary>
        /// ChangeState has branches for most values. OpeningArchive, CleaningUp and Finished match
        /// none, so setting them leaves the controls as they are.
        /// </summary>
        private enum States
        {
            Starting,
            OpeningArchive,
            ArchiveOpenFailed,
            ArchiveOpenSuccess,
            Extracting,
            ExtractingComplete,
            ExtractStopping,
            Converting,
            ConvertingComplete,
            ConvertStopping,
            CleaningUp,
            Finished
        };


        /// <summary>
        /// The image list is configured before it is attached to the tree. folder.png must sit next
        /// to the executable, or Image.FromFile throws and the form cannot be built.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            iconList.ColorDepth = ColorDepth.Depth32Bit;
            iconList.ImageSize = new Size(16, 16);
            // The manager appends file icons to this same list, so their indices follow the folder
            // image.
            iconListManager = new IconListManager(iconList, IconReader.IconSize.Small);

            Image img = Image.FromFile(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "folder.png"));
            // Added first, so it gets index 0, which populateTreeView uses for every folder node.
            iconList.Images.Add(img);

            tvFileContents.ImageList = iconList;
        }

        /// <summary>
        /// Same setup as the default constructor, then it opens the given path at once instead of
        /// waiting for the open dialog and tmrOpenFile.
        /// </summary>
        public frmMain(String cmdFile)
        {
            InitializeComponent();
            iconList.ColorDepth = ColorDepth.Depth32Bit;
            iconList.ImageSize = new Size(16, 16);
            iconListManager = new IconListManager(iconList, IconReader.IconSize.Small);

            Image img = Image.FromFile(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "folder.png"));
            iconList.Images.Add(img);

            tvFileContents.ImageList = iconList;

            txtSourceFile.Text = cmdFile;
            try
            {
                // Listing can prompt for a password and can throw. Any exception goes to the
                // catch, which moves to ArchiveOpenFailed and clears the source path.
                populateTreeView();
                currentState = States.ArchiveOpenSuccess;

                ChangeState();

                // Default output is the source path with its last extension swapped for ".zip",
                // e.g. "C:\x\data.rar" becomes "C:\x\data.zip"; a name with no extension gets ".zip".
                txtOutputFile.Text = Path.ChangeExtension(txtSourceFile.Text, ".zip");
                // A CheckedChanged event is raised only if Zip was not already checked. Either way
                // the path already ends in ".zip".
                rdoOutputZip.Checked = true;
            }
            catch (Exception)
            {
                MessageBox.Show("Error occured opening selected file. Make sure you entered correct password, if asked, and that archive is not corrupted.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                currentState = States.ArchiveOpenFailed;
                ChangeState();
                return;
            }
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
           
        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            dlgOpenFile.ShowDialog();
        }

        /// <summary>
        /// Lists the archive and rebuilds the tree. Each entry path is split on backslashes, and
        /// each prefix becomes a node keyed by that prefix plus a trailing backslash. A node's Tag
        /// holds the full path of the entry that created it, so a folder node first created by
        /// "docs\a.txt" carries that entry as its Tag.
        /// </summary>
        private void populateTreeView()
        {
            tvFileContents.Nodes.Clear();
            Unrar unrar = new Unrar(txtSourceFile.Text);
            // Handlers are attached before Open, so the password prompt and the missing-volume
            // callback can fire during listing.
            AttachHandlers(unrar);
            
            unrar.Open(Unrar.OpenMode.List);
            String[] fileList;
            try
            {
                // Test runs before ListFiles. If it throws, the finally block still closes the
                // archive and the exception reaches the caller's catch.
                unrar.Test();
                fileList = unrar.ListFiles();
            }
            finally
            {
                unrar.Close();
            }
            TreeNode parentNode = null;
            String nodeKey;
            TreeNode[] currentSearchResult;
            int imageIndex;
            
            // For each entry, the walk starts at the root and descends one path segment at a time.
            foreach (String file in fileList)
            {
                nodeKey = String.Empty;
                String[] path = file.Split('\\');
       
                foreach (String nodeName in path)
                {
                    // Cumulative key: for "docs\a.txt" the keys are "docs\" and then
                    // "docs\a.txt\". The trailing backslash keeps a folder's key apart from a
                    // sibling file that shares its prefix.
                    nodeKey = nodeKey + nodeName + '\\';
                    // Passing true searches every level, so a folder already created by an earlier
                    // entry is found and reused as the parent.
                    currentSearchResult = tvFileContents.Nodes.Find(nodeKey, true);
                    if (currentSearchResult.Length == 0)
                    {
                        // Only the last segment matches file + "\\", so it gets a file icon from
                        // the manager. Every intermediate segment gets the folder image at index
                        // 0.
                        if (nodeKey != file + "\\")
                            imageIndex = 0;
                        else
                            imageIndex = iconListManager.AddFileIcon(nodeName);
                        // A null parent means this is the first missing segment at the root level.
                        if (parentNode == null)
                        {
                            parentNode = tvFileContents.Nodes.Add(nodeKey, nodeName, imageIndex);
                            parentNode.Tag = file;
                            parentNode.Checked = true;
                        }
                        else
                        {
                            parentNode = parentNode.Nodes.Add(nodeKey, nodeName, imageIndex);
                            parentNode.Tag = file;
                            parentNode.Checked = true;
                        }
                    }
                    else 
                        parentNode = currentSearchResult[0];
                }
                // Reset, so the next entry starts again from the root.
                parentNode = null;
            }
        }

        /// <summary>
        /// FileOk fires while the dialog is still open. The timer, at the default 100 ms interval,
        /// defers the slow open until after the dialog has closed and the wait cursor is showing.
        /// </summary>
        private void dlgOpenFile_FileOk(object sender, CancelEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            tmrOpenFile.Enabled = true;
        }

        /// <summary>
        /// Applies the UI for currentState and must run on the UI thread. Starting and
        /// ArchiveOpenFailed both reset everything; ArchiveOpenFailed also clears the source path
        /// and shows a failure message.
        /// </summary>
        private void ChangeState()
        {
            if (currentState == States.Starting)
            {
                archivePassword = null;
                isPassword = false;
                isVolume = false;
                txtOutputFile.Enabled = true;
                rdoOutput7Zip.Enabled = true;
                rdoOutputSFX.Enabled = true;
                rdoOutputTarGz.Enabled = true;
                rdoOutputZip.Enabled = true;
                // The password box follows the checkbox rather than being forced on.
                txtOutputPassword.Enabled = chkAddPassword.Checked;
                chkAddPassword.Enabled = true;
                btnConvert.Enabled = true;
                btnStop.Enabled = false;
                txtSourceFile.Enabled = true;
                btnOpenFile.Enabled = true;
                currentOutputFolder = null;
                extractor = null;
                archiveCreater = null;
                progress.Value = 0;
                lblProgressVal.Text = "";
                lblProgressState.Text = "";
                Cursor = Cursors.Default;
            }
            else 
            if (currentState == States.ArchiveOpenFailed)
            {
                archivePassword = null;
                isPassword = false;
                isVolume = false;
                txtSourceFile.Text = "";
                txtOutputFile.Enabled = true;
                rdoOutput7Zip.Enabled = true;
                rdoOutputSFX.Enabled = true;
                rdoOutputTarGz.Enabled = true;
                rdoOutputZip.Enabled = true;
                txtOutputPassword.Enabled = chkAddPassword.Checked;
                chkAddPassword.Enabled = true;
                btnConvert.Enabled = true;
                btnStop.Enabled = false;
                txtSourceFile.Enabled = true;
                btnOpenFile.Enabled = true;
                currentOutputFolder = null;
                extractor = null;
                archiveCreater = null;
                progress.Value = 0;
                lblProgressVal.Text = "";
                lblProgressState.Text = "Failed to open archive!";
                Cursor = Cursors.Default;
            }
            else
            if (currentState == States.ArchiveOpenSuccess)
            {
                // Only the password box is touched here. The other controls keep whatever state
                // they were in.
                if (!chkAddPassword.Checked)
                {
                    txtOutputPassword.Enabled = false;
                }
                Cursor = Cursors.Default;
            }
            else
            if (currentState == States.Extracting)
            {
                txtOutputFile.Enabled = false;
                rdoOutput7Zip.Enabled = false;
                rdoOutputSFX.Enabled = false;
                rdoOutputTarGz.Enabled = false;
                rdoOutputZip.Enabled = false;
                txtOutputPassword.Enabled = chkAddPassword.Checked;
                chkAddPassword.Enabled = false;
                btnConvert.Enabled = false;
                btnStop.Enabled = true;
                txtSourceFile.Enabled = false;
                btnOpenFile.Enabled = false;
                // Starts the progress poller. Only the stop branch turns it off; after
                // ConvertingComplete it keeps ticking, but each tick matches no state and does
                // nothing.
                tmrConvert.Enabled = true;
                lblProgressState.Text = "Extracting Selected Files...";
            }
            else
            if (currentState == States.ExtractStopping || currentState == States.ConvertStopping)
            {
                txtOutputFile.Enabled = true;
                rdoOutput7Zip.Enabled = true;
                rdoOutputSFX.Enabled = true;
                rdoOutputTarGz.Enabled = true;
                rdoOutputZip.Enabled = true;
                txtOutputPassword.Enabled = chkAddPassword.Checked;
                chkAddPassword.Enabled = true;
                btnConvert.Enabled = true;
                btnStop.Enabled = false;
                txtSourceFile.Enabled = true;
                btnOpenFile.Enabled = true;
                tmrConvert.Enabled = false;
                lblProgressVal.Text = "";
                lblProgressState.Text = "Operation Stopped!";
                progress.Value = 0;
                btnStop.Enabled = false;
            }
            else 
            if (currentState == States.ExtractingComplete)
            {
                // Only the labels change, so the inputs stay locked while compression starts.
                lblProgressVal.Text = "Done!";
                lblProgressState.Text = "Extracting Complete!";
                
            }
            else
            if (currentState == States.Converting)
            {
                lblProgressVal.Text = "";
                lblProgressState.Text = "Converting...";
                
            }
            else
            if (currentState == States.ConvertingComplete)
            {
                // Re-enables the inputs and drops the working objects and folder reference, so the
                // next Convert starts fresh.
                txtOutputFile.Enabled = true;
                rdoOutput7Zip.Enabled = true;
                rdoOutputSFX.Enabled = true;
                rdoOutputTarGz.Enabled = true;
                rdoOutputZip.Enabled = true;
                txtOutputPassword.Enabled = chkAddPassword.Checked;
                chkAddPassword.Enabled = true;
                btnConvert.Enabled = true;
                btnStop.Enabled = false;
                txtSourceFile.Enabled = true;
                btnOpenFile.Enabled = true;
                btnStop.Enabled = false;
                lblProgressVal.Text = "";
                lblProgressState.Text = "Completed Successfully!";
                progress.Value = 0;
                extractor = null;
                archiveCreater = null;
                currentOutputFolder = null;
            }

        }

        /// <summary>
        /// Disables itself first, so it fires once per FileOk. On failure, the ArchiveOpenFailed
        /// branch restores the cursor before the early return.
        /// </summary>
        private void tmrOpenFile_Tick(object sender, EventArgs e)
        {
            tmrOpenFile.Enabled = false;
            // An empty FileName means no file was chosen, so only the cursor is reset.
            if (dlgOpenFile.FileName != String.Empty)
            {
                txtSourceFile.Text = dlgOpenFile.FileName;
                try
                {
                    populateTreeView();
                    currentState = States.ArchiveOpenSuccess;

                    ChangeState();

                    // Same default name rule as the command-line constructor: the last extension
                    // is replaced by ".zip".
                    txtOutputFile.Text = Path.ChangeExtension(txtSourceFile.Text, ".zip");
                    rdoOutputZip.Checked = true;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error occured opening selected file. Make sure you entered correct password, if asked, and that archive is not corrupted.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    currentState = States.ArchiveOpenFailed;
                    ChangeState();
                    return;
                }
            }
            Cursor = Cursors.Default;
        }

        #region Unrar Methods

        private void AttachHandlers(Unrar unrar)
        {
            unrar.ExtractionProgress += unrar_ExtractionProgress;
            unrar.MissingVolume += unrar_MissingVolume;
            unrar.PasswordRequired += unrar_PasswordRequired;
        }
        void unrar_ExtractionProgress(object sender, ExtractionProgressEventArgs e)
        {
        }
        /// <summary>
        /// Throws instead of supplying the missing volume.
        /// </summary>
        void unrar_MissingVolume(object sender, MissingVolumeEventArgs e)
        {
            
            throw new Exception("An archive volume is missing. Please restore the volume and try again!");
           
        }
        /// <summary>
        /// A null Password from the dialog means the user gave none, so the operation is told not
        /// to continue. Otherwise the password is kept for the later extraction.
        /// </summary>
        void unrar_PasswordRequired(object sender, PasswordRequiredEventArgs e)
        {
            frmPassword frm = new frmPassword();
            frm.ShowDialog();
            if (frm.Password == null)
            {
                e.ContinueOperation = false;
            }
            else
            {
                e.Password = frm.Password;
                e.ContinueOperation = true;
                archivePassword = frm.Password;
                isPassword = true;
            }
        }
        #endregion

        private void tvFileContents_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        /// <summary>
        /// Picks the radio button from the chosen suffix, and a newly checked button rewrites the
        /// extension. The match is case-sensitive: "a.7Z" and "a.tgz" both fall to Zip, and if Zip
        /// was not already checked, "a.tgz" becomes "a.zip".
        /// </summary>
        private void dlgSaveFile_FileOk(object sender, CancelEventArgs e)
        {
            txtOutputFile.Text = dlgSaveFile.FileName;

            if (dlgSaveFile.FileName.EndsWith(".7z"))
            {
                rdoOutput7Zip.Checked = true;
            }
            else 
            if (dlgSaveFile.FileName.EndsWith(".tar.gz"))
            {
                rdoOutputTarGz.Checked = true;
            }
            else
            if (dlgSaveFile.FileName.EndsWith(".exe"))
            {
                rdoOutputSFX.Checked = true;
            }
            else
            {
                rdoOutputZip.Checked = true;
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.jalletix.com/");
        }

        /// <summary>
        /// Collects the checked leaf entries, chooses an output name that does not exist yet, and
        /// then starts extraction into a new temporary folder.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            if (txtSourceFile.Text == "" || txtOutputFile.Text == "")
            {
                MessageBox.Show("Please select both source archive and output file before proceeding.", "File Not Selected", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            List<String> fileList = new List<String>();
            // Depth-first walk with a stack: nodes that have children are pushed, and checked
            // leaves contribute their Tag. A folder's own check mark matters only through the
            // AfterCheck cascade to its children.
            Stack<TreeNode> trees = new Stack<TreeNode>();
            foreach (TreeNode node in tvFileContents.Nodes)
            {
                trees.Push(node);
            }
            while (trees.Count > 0) 
            {
                TreeNode parent = trees.Pop();
                foreach (TreeNode node in parent.Nodes)
                {
                    if (node.Nodes.Count > 0)
                    {
                        trees.Push(node);
                    }
                    else 
                    {
                        if (node.Checked)
                        {
                            fileList.Add((String)node.Tag);
                        }
                    }
                }
                // Only reachable for a root node with no children, because non-root leaves are
                // handled in the loop above.
                if (parent.Nodes.Count == 0 && parent.Checked)
                {
                    fileList.Add((String) parent.Tag);
                }
            }

            if (fileList.Count == 0)
            {
                MessageBox.Show("Please select at least one file to extract", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (File.Exists(txtOutputFile.Text))
            {
                int j = 1;
                String path = txtOutputFile.Text;
                String stem = Path.ChangeExtension(path, null);
                String extension = Path.GetExtension(path);
                String newPath = path;

                while (true)
                {
                    // Inserts "-j" before the last extension and keeps it, so "out.zip" becomes
                    // "out-1.zip", then "out-2.zip" until a free name is found. With "a.tar.gz"
                    // the last extension is ".gz", giving "a.tar-1.gz"; "out" becomes "out-1".
                    newPath = stem+"-"+j+extension;
                    if (!File.Exists(newPath))
                    {
                        txtOutputFile.Text = newPath;
                        break;
                    }
                    else { j++; }
                }
            }



            // The state is set and DoEvents runs, so the locked controls repaint before the work
            // starts.
            currentState = States.Extracting;
            ChangeState();
            Application.DoEvents();
            // Each run extracts into its own folder under local app data named by the current tick
            // count, so runs never share temp files; it is deleted after compression, on error or on stop.
            currentOutputFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)+"\\"+Application.ProductName+ "\\temp\\"+DateTime.Now.Ticks;
            // CreateDirectory also creates the missing temp parents under local app data.
            Directory.CreateDirectory(currentOutputFolder);
            if (archivePassword == null)
            {
                extractor = new RarExtractor(txtSourceFile.Text, fileList, currentOutputFolder, null);
            }
            else
            {
                extractor = new RarExtractor(txtSourceFile.Text, fileList, currentOutputFolder, archivePassword);
            }
            // Handlers are attached before Extract is called, so events raised during or right
            // after it reach the form.
            extractor.ExceptionOccured += new ExceptionOccuredHandler(extractor_ExceptionOccured);
            extractor.Finished += new FinishEventHandler(extractor_Finished);

            extractor.Extract();
            
           
        }

        /// <summary>
        /// Chains extraction into compression. The format string defaults to ZIP, and the output
        /// password is used only when the checkbox is on and the box is not empty.
        /// </summary>
        private void extractor_Finished(object sender, EventArgs e)
        {
            currentState = States.ExtractingComplete;
            if (txtSourceFile.InvokeRequired)
            {
                ChangeStateCallBack cb = new ChangeStateCallBack(ChangeState);
                this.Invoke(cb);
            }
            else
            {
                ChangeState();
            }
            Application.DoEvents();
            String type = "ZIP";
            if (rdoOutput7Zip.Checked)
                type = "7Z";
            else
                if (rdoOutputSFX.Checked)
                    type = "SFX";
                else
                    if (rdoOutputTarGz.Checked)
                        type = "TAR.GZ";

            if (chkAddPassword.Checked && txtOutputPassword.Text.Length > 0)
                archiveCreater = new ArchiveCreater(txtOutputFile.Text, currentOutputFolder, type, txtOutputPassword.Text);
            else
                archiveCreater = new ArchiveCreater(txtOutputFile.Text, currentOutputFolder, type, null);

            // Creator errors go to the same handler, which deletes the temporary folder and resets
            // to Starting.
            archiveCreater.ExceptionOccured += new ExceptionOccuredHandler(extractor_ExceptionOccured);
            archiveCreater.Finished += new FinishEventHandler(archiveCreater_Finished);
           

            // Compress is called before the state becomes Converting. Until then, ticks see
            // ExtractingComplete and leave the progress bar alone.
            archiveCreater.Compress();
            currentState = States.Converting;
            if (txtSourceFile.InvokeRequired)
            {
                ChangeStateCallBack cb = new ChangeStateCallBack(ChangeState);
                this.Invoke(cb);
            }
            else
            {
                ChangeState();
            }
        }

        /// <summary>
        /// CleaningUp matches no ChangeState branch. The temporary folder is then deleted
        /// recursively before ConvertingComplete unlocks the form.
        /// </summary>
        private void archiveCreater_Finished(object sender, EventArgs e)
        {
            currentState = States.CleaningUp;
            if (txtSourceFile.InvokeRequired)
            {
                ChangeStateCallBack cb = new ChangeStateCallBack(ChangeState);
                this.Invoke(cb);
            }
            else
            {
                ChangeState();
            }
            Application.DoEvents();
            Directory.Delete(currentOutputFolder, true);

            currentState = States.ConvertingComplete;
            if (txtSourceFile.InvokeRequired)
            {
                ChangeStateCallBack cb = new ChangeStateCallBack(ChangeState);
                this.Invoke(cb);
            }
            else
            {
                ChangeState();
            }
        }

        /// <summary>
        /// Shared by extractor and creator. The message box is shown and the temp folder deleted
        /// before the state is reset to Starting, which clears the working objects and the temp
        /// folder reference.
        /// </summary>
        void extractor_ExceptionOccured(object sender, ExceptionEventArgs e)
        {
            MessageBox.Show("Error occured during operation. Make sure source and target files are accessible and not open in another application.\n\n(Error: " + e.ExceptionData.Message + ")", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            Directory.Delete(currentOutputFolder, true);
            currentState = States.Starting;
            if (txtSourceFile.InvokeRequired)
            {
                ChangeStateCallBack cb = new ChangeStateCallBack(ChangeState);
                this.Invoke(cb);
            }
            else
            {
                ChangeState();
            }
        }

        /// <summary>
        /// Setting a child's Checked raises AfterCheck for that child, so the change cascades
        /// through the whole subtree. Changing a child never updates its parent.
        /// </summary>
        private void tvFileContents_AfterCheck(object sender, TreeViewEventArgs e)
        {
            foreach (TreeNode node in e.Node.Nodes)
            {
                node.Checked = e.Node.Checked;
            }
        }

        /// <summary>
        /// While Tar.gz is selected, any check is undone. Setting Checked to false raises this
        /// handler again, but the value no longer changes, so it stops there.
        /// </summary>
        private void chkAddPassword_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoOutputTarGz.Checked)
            {
                chkAddPassword.Checked = false;
            }
            else
                txtOutputPassword.Enabled = chkAddPassword.Checked;
        }

        /// <summary>
        /// PercentDone goes straight into progress.Value. The bar keeps its default 0 to 100 range,
        /// so values outside it throw.
        /// </summary>
        private void tmrConvert_Tick(object sender, EventArgs e)
        {
            if (currentState == States.Extracting)
            {
                if (extractor != null)
                {
                    lblProgressVal.Text = extractor.PercentDone.ToString() + "%";
                    progress.Value = extractor.PercentDone;
                }
            }
            else
            if (currentState == States.Converting)
            {
                if (archiveCreater != null)
                {
                    lblProgressVal.Text = archiveCreater.PercentDone.ToString() + "%";
                    progress.Value = archiveCreater.PercentDone;
                }
            }
        }

        private void btnOutputFile_Click(object sender, EventArgs e)
        {
            dlgSaveFile.ShowDialog();
        }

        /// <summary>
        /// CheckedChanged also fires on the button being unchecked, so the test on Checked skips
        /// that case. For example, "out.tar.gz" becomes "out.zip".
        /// </summary>
        private void rdoOutputZip_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoOutputZip.Checked && txtOutputFile.Text.Length > 0)
            {
                if (txtOutputFile.Text.EndsWith(".tar.gz"))
                {
                    // ".tar.gz" is a double extension, so its 7 characters are stripped as a
                    // whole; ChangeExtension would leave "name.tar".
                    txtOutputFile.Text = txtOutputFile.Text.Substring(0, txtOutputFile.Text.Length - 7) + ".zip";
                }
                else
                {
                    txtOutputFile.Text = Path.ChangeExtension(txtOutputFile.Text, ".zip");
                }
            }
        }

        private void rdoOutput7Zip_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoOutput7Zip.Checked && txtOutputFile.Text.Length > 0)
            {
                if (txtOutputFile.Text.EndsWith(".tar.gz"))
                {
                    txtOutputFile.Text = txtOutputFile.Text.Substring(0, txtOutputFile.Text.Length - 7) + ".7z";
                }
                else
                    txtOutputFile.Text = Path.ChangeExtension(txtOutputFile.Text, ".7z");
            }
        }

        /// <summary>
        /// For other names, ChangeExtension turns "out.zip" into "out.tar.gz". A name already
        /// ending in ".tar.gz" is rebuilt unchanged.
        /// </summary>
        private void rdoOutputTarGz_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoOutputTarGz.Checked && txtOutputFile.Text.Length > 0)
            {
                if (txtOutputFile.Text.EndsWith(".tar.gz"))
                {
                    txtOutputFile.Text = txtOutputFile.Text.Substring(0, txtOutputFile.Text.Length - 7) + ".tar.gz";
                }
                else
                    txtOutputFile.Text = Path.ChangeExtension(txtOutputFile.Text, ".tar.gz");
            }
            // Runs on every CheckedChanged, both when Tar.gz gains and when it loses the check. So
            // switching to any other format also clears the password option.
            chkAddPassword.Checked = false;
            txtOutputPassword.Enabled = false;
        }

        private void rdoOutputSFX_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoOutputSFX.Checked && txtOutputFile.Text.Length > 0)
            {
                if (txtOutputFile.Text.EndsWith(".tar.gz"))
                {
                    txtOutputFile.Text = txtOutputFile.Text.Substring(0, txtOutputFile.Text.Length - 7) + ".exe";
                }
                else
                    txtOutputFile.Text = Path.ChangeExtension(txtOutputFile.Text, ".exe");
            }
        }

        private void grpSelectRar_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stops the running object, deletes the temporary folder and applies the stop state.
        /// Stopping during conversion also deletes the partial output file. In any other state only
        /// the cursor flickers.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            if (currentState == States.Extracting)
            {
                extractor.StopExtract();
                currentState = States.ExtractStopping;
                Directory.Delete(currentOutputFolder, true);
                ChangeState();
            }
            else
                if (currentState == States.Converting)
                {
                    archiveCreater.StopCompress();
                    currentState = States.ConvertStopping;
                    Directory.Delete(currentOutputFolder, true);
                    File.Delete(txtOutputFile.Text);
                    ChangeState();
                }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Click only shows the message. chkAddPassword_CheckedChanged is what undoes the check.
        /// </summary>
        private void chkAddPassword_Click(object sender, EventArgs e)
        {
            if (rdoOutputTarGz.Checked)
            {
                MessageBox.Show("Archive tar.gz doesn't support password protection", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
