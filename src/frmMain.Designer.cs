namespace RarToAnyConverter
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.grpSelectRar = new System.Windows.Forms.GroupBox();
            this.btnOpenFile = new System.Windows.Forms.Button();
            this.txtSourceFile = new System.Windows.Forms.TextBox();
            this.lblSelectFile = new System.Windows.Forms.Label();
            this.lblFileContents = new System.Windows.Forms.Label();
            this.tvFileContents = new System.Windows.Forms.TreeView();
            this.tmrOpenFile = new System.Windows.Forms.Timer(this.components);
            this.grpConvert = new System.Windows.Forms.GroupBox();
            this.txtOutputPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.chkAddPassword = new System.Windows.Forms.CheckBox();
            this.rdoOutputTarGz = new System.Windows.Forms.RadioButton();
            this.rdoOutputSFX = new System.Windows.Forms.RadioButton();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.lblProgressState = new System.Windows.Forms.Label();
            this.btnStop = new System.Windows.Forms.Button();
            this.rdoOutputZip = new System.Windows.Forms.RadioButton();
            this.rdoOutput7Zip = new System.Windows.Forms.RadioButton();
            this.lblOutputType = new System.Windows.Forms.Label();
            this.lblProgressVal = new System.Windows.Forms.Label();
            this.lblCompressProgress = new System.Windows.Forms.Label();
            this.progress = new System.Windows.Forms.ProgressBar();
            this.btnConvert = new System.Windows.Forms.Button();
            this.btnOutputFile = new System.Windows.Forms.Button();
            this.txtOutputFile = new System.Windows.Forms.TextBox();
            this.lblOutputFile = new System.Windows.Forms.Label();
            this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.tmrConvert = new System.Windows.Forms.Timer(this.components);
            this.grpSelectRar.SuspendLayout();
            this.grpConvert.SuspendLayout();
            this.SuspendLayout();
            // 
            // dlgOpenFile
            // 
            this.dlgOpenFile.Filter = "RAR Archive|*.rar";
            this.dlgOpenFile.FileOk += new System.ComponentModel.CancelEventHandler(this.dlgOpenFile_FileOk);
            // 
            // grpSelectRar
            // 
            this.grpSelectRar.Controls.Add(this.btnOpenFile);
            this.grpSelectRar.Controls.Add(this.txtSourceFile);
            this.grpSelectRar.Controls.Add(this.lblSelectFile);
            this.grpSelectRar.Location = new System.Drawing.Point(17, 23);
            this.grpSelectRar.Name = "grpSelectRar";
            this.grpSelectRar.Size = new System.Drawing.Size(563, 71);
            this.grpSelectRar.TabIndex = 3;
            this.grpSelectRar.TabStop = false;
            this.grpSelectRar.Text = "RAR Archive";
            this.grpSelectRar.Enter += new System.EventHandler(this.grpSelectRar_Enter);
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Location = new System.Drawing.Point(459, 28);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(90, 22);
            this.btnOpenFile.TabIndex = 5;
            this.btnOpenFile.Text = "Browse...";
            this.btnOpenFile.UseVisualStyleBackColor = true;
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // txtSourceFile
            // 
            this.txtSourceFile.BackColor = System.Drawing.SystemColors.Window;
            this.txtSourceFile.Location = new System.Drawing.Point(121, 29);
            this.txtSourceFile.Name = "txtSourceFile";
            this.txtSourceFile.ReadOnly = true;
            this.txtSourceFile.Size = new System.Drawing.Size(332, 21);
            this.txtSourceFile.TabIndex = 4;
            // 
            // lblSelectFile
            // 
            this.lblSelectFile.AutoSize = true;
            this.lblSelectFile.Location = new System.Drawing.Point(13, 32);
            this.lblSelectFile.Name = "lblSelectFile";
            this.lblSelectFile.Size = new System.Drawing.Size(103, 13);
            this.lblSelectFile.TabIndex = 3;
            this.lblSelectFile.Text = "Select RAR Archive:";
            // 
            // lblFileContents
            // 
            this.lblFileContents.AutoSize = true;
            this.lblFileContents.Location = new System.Drawing.Point(14, 112);
            this.lblFileContents.Name = "lblFileContents";
            this.lblFileContents.Size = new System.Drawing.Size(74, 13);
            this.lblFileContents.TabIndex = 4;
            this.lblFileContents.Text = "File Contents:";
            // 
            // tvFileContents
            // 
            this.tvFileContents.CheckBoxes = true;
            this.tvFileContents.Location = new System.Drawing.Point(17, 128);
            this.tvFileContents.Name = "tvFileContents";
            this.tvFileContents.Size = new System.Drawing.Size(563, 202);
            this.tvFileContents.TabIndex = 5;
            this.tvFileContents.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvFileContents_AfterCheck);
            this.tvFileContents.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvFileContents_AfterSelect);
            // 
            // tmrOpenFile
            // 
            this.tmrOpenFile.Tick += new System.EventHandler(this.tmrOpenFile_Tick);
            // 
            // grpConvert
            // 
            this.grpConvert.Controls.Add(this.txtOutputPassword);
            this.grpConvert.Controls.Add(this.lblPassword);
            this.grpConvert.Controls.Add(this.chkAddPassword);
            this.grpConvert.Controls.Add(this.rdoOutputTarGz);
            this.grpConvert.Controls.Add(this.rdoOutputSFX);
            this.grpConvert.Controls.Add(this.linkLabel1);
            this.grpConvert.Controls.Add(this.lblProgressState);
            this.grpConvert.Controls.Add(this.btnStop);
            this.grpConvert.Controls.Add(this.rdoOutputZip);
            this.grpConvert.Controls.Add(this.rdoOutput7Zip);
            this.grpConvert.Controls.Add(this.lblOutputType);
            this.grpConvert.Controls.Add(this.lblProgressVal);
            this.grpConvert.Controls.Add(this.lblCompressProgress);
            this.grpConvert.Controls.Add(this.progress);
            this.grpConvert.Controls.Add(this.btnConvert);
            this.grpConvert.Controls.Add(this.btnOutputFile);
            this.grpConvert.Controls.Add(this.txtOutputFile);
            this.grpConvert.Controls.Add(this.lblOutputFile);
            this.grpConvert.Location = new System.Drawing.Point(17, 350);
            this.grpConvert.Name = "grpConvert";
            this.grpConvert.Size = new System.Drawing.Size(563, 246);
            this.grpConvert.TabIndex = 6;
            this.grpConvert.TabStop = false;
            this.grpConvert.Text = "Convert";
            // 
            // txtOutputPassword
            // 
            this.txtOutputPassword.Enabled = false;
            this.txtOutputPassword.Location = new System.Drawing.Point(132, 112);
            this.txtOutputPassword.Name = "txtOutputPassword";
            this.txtOutputPassword.Size = new System.Drawing.Size(126, 21);
            this.txtOutputPassword.TabIndex = 40;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(19, 115);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(57, 13);
            this.lblPassword.TabIndex = 39;
            this.lblPassword.Text = "Password:";
            // 
            // chkAddPassword
            // 
            this.chkAddPassword.AutoSize = true;
            this.chkAddPassword.Location = new System.Drawing.Point(278, 114);
            this.chkAddPassword.Name = "chkAddPassword";
            this.chkAddPassword.Size = new System.Drawing.Size(94, 17);
            this.chkAddPassword.TabIndex = 38;
            this.chkAddPassword.Text = "Add Password";
            this.chkAddPassword.UseVisualStyleBackColor = true;
            this.chkAddPassword.CheckedChanged += new System.EventHandler(this.chkAddPassword_CheckedChanged);
            this.chkAddPassword.Click += new System.EventHandler(this.chkAddPassword_Click);
            // 
            // rdoOutputTarGz
            // 
            this.rdoOutputTarGz.AutoSize = true;
            this.rdoOutputTarGz.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoOutputTarGz.Location = new System.Drawing.Point(294, 75);
            this.rdoOutputTarGz.Name = "rdoOutputTarGz";
            this.rdoOutputTarGz.Size = new System.Drawing.Size(56, 17);
            this.rdoOutputTarGz.TabIndex = 36;
            this.rdoOutputTarGz.TabStop = true;
            this.rdoOutputTarGz.Text = "Tar.gz";
            this.rdoOutputTarGz.UseVisualStyleBackColor = true;
            this.rdoOutputTarGz.CheckedChanged += new System.EventHandler(this.rdoOutputTarGz_CheckedChanged);
            // 
            // rdoOutputSFX
            // 
            this.rdoOutputSFX.AutoSize = true;
            this.rdoOutputSFX.Location = new System.Drawing.Point(371, 75);
            this.rdoOutputSFX.Name = "rdoOutputSFX";
            this.rdoOutputSFX.Size = new System.Drawing.Size(95, 17);
            this.rdoOutputSFX.TabIndex = 35;
            this.rdoOutputSFX.TabStop = true;
            this.rdoOutputSFX.Text = "Self Extracting";
            this.rdoOutputSFX.UseVisualStyleBackColor = true;
            this.rdoOutputSFX.CheckedChanged += new System.EventHandler(this.rdoOutputSFX_CheckedChanged);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(18, 211);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(166, 13);
            this.linkLabel1.TabIndex = 34;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "http://www.jalletix.com/";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // lblProgressState
            // 
            this.lblProgressState.AutoSize = true;
            this.lblProgressState.Location = new System.Drawing.Point(78, 152);
            this.lblProgressState.Name = "lblProgressState";
            this.lblProgressState.Size = new System.Drawing.Size(0, 13);
            this.lblProgressState.TabIndex = 32;
            // 
            // btnStop
            // 
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(472, 110);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 31;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // rdoOutputZip
            // 
            this.rdoOutputZip.AutoSize = true;
            this.rdoOutputZip.Checked = true;
            this.rdoOutputZip.Location = new System.Drawing.Point(131, 73);
            this.rdoOutputZip.Name = "rdoOutputZip";
            this.rdoOutputZip.Size = new System.Drawing.Size(39, 17);
            this.rdoOutputZip.TabIndex = 30;
            this.rdoOutputZip.TabStop = true;
            this.rdoOutputZip.Text = "Zip";
            this.rdoOutputZip.UseVisualStyleBackColor = true;
            this.rdoOutputZip.CheckedChanged += new System.EventHandler(this.rdoOutputZip_CheckedChanged);
            // 
            // rdoOutput7Zip
            // 
            this.rdoOutput7Zip.AutoSize = true;
            this.rdoOutput7Zip.Location = new System.Drawing.Point(209, 73);
            this.rdoOutput7Zip.Name = "rdoOutput7Zip";
            this.rdoOutput7Zip.Size = new System.Drawing.Size(49, 17);
            this.rdoOutput7Zip.TabIndex = 29;
            this.rdoOutput7Zip.Text = "7-Zip";
            this.rdoOutput7Zip.UseVisualStyleBackColor = true;
            this.rdoOutput7Zip.CheckedChanged += new System.EventHandler(this.rdoOutput7Zip_CheckedChanged);
            // 
            // lblOutputType
            // 
            this.lblOutputType.AutoSize = true;
            this.lblOutputType.Location = new System.Drawing.Point(18, 75);
            this.lblOutputType.Name = "lblOutputType";
            this.lblOutputType.Size = new System.Drawing.Size(82, 13);
            this.lblOutputType.TabIndex = 27;
            this.lblOutputType.Text = "Output Format:";
            // 
            // lblProgressVal
            // 
            this.lblProgressVal.AutoSize = true;
            this.lblProgressVal.Location = new System.Drawing.Point(518, 156);
            this.lblProgressVal.Name = "lblProgressVal";
            this.lblProgressVal.Size = new System.Drawing.Size(0, 13);
            this.lblProgressVal.TabIndex = 26;
            // 
            // lblCompressProgress
            // 
            this.lblCompressProgress.AutoSize = true;
            this.lblCompressProgress.Location = new System.Drawing.Point(18, 152);
            this.lblCompressProgress.Name = "lblCompressProgress";
            this.lblCompressProgress.Size = new System.Drawing.Size(53, 13);
            this.lblCompressProgress.TabIndex = 25;
            this.lblCompressProgress.Text = "Progress:";
            // 
            // progress
            // 
            this.progress.Location = new System.Drawing.Point(21, 176);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(526, 23);
            this.progress.TabIndex = 24;
            // 
            // btnConvert
            // 
            this.btnConvert.Location = new System.Drawing.Point(385, 110);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(81, 23);
            this.btnConvert.TabIndex = 23;
            this.btnConvert.Text = "Convert";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // btnOutputFile
            // 
            this.btnOutputFile.Location = new System.Drawing.Point(453, 32);
            this.btnOutputFile.Name = "btnOutputFile";
            this.btnOutputFile.Size = new System.Drawing.Size(96, 23);
            this.btnOutputFile.TabIndex = 22;
            this.btnOutputFile.Text = "Select File...";
            this.btnOutputFile.UseVisualStyleBackColor = true;
            this.btnOutputFile.Click += new System.EventHandler(this.btnOutputFile_Click);
            // 
            // txtOutputFile
            // 
            this.txtOutputFile.BackColor = System.Drawing.SystemColors.Window;
            this.txtOutputFile.Location = new System.Drawing.Point(131, 32);
            this.txtOutputFile.Name = "txtOutputFile";
            this.txtOutputFile.ReadOnly = true;
            this.txtOutputFile.Size = new System.Drawing.Size(311, 21);
            this.txtOutputFile.TabIndex = 21;
            // 
            // lblOutputFile
            // 
            this.lblOutputFile.AutoSize = true;
            this.lblOutputFile.Location = new System.Drawing.Point(18, 35);
            this.lblOutputFile.Name = "lblOutputFile";
            this.lblOutputFile.Size = new System.Drawing.Size(107, 13);
            this.lblOutputFile.TabIndex = 20;
            this.lblOutputFile.Text = "Output File Location:";
            // 
            // dlgSaveFile
            // 
            this.dlgSaveFile.Filter = "ZIP Archive|*.zip|7-Zip Archive|*.7z|Tar Ball|*.tar.gz|TGZ Archive|*.tgz|Self Extracting Archive|*.exe";
            this.dlgSaveFile.FileOk += new System.ComponentModel.CancelEventHandler(this.dlgSaveFile_FileOk);
            // 
            // tmrConvert
            // 
            this.tmrConvert.Tick += new System.EventHandler(this.tmrConvert_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(597, 608);
            this.Controls.Add(this.grpConvert);
            this.Controls.Add(this.tvFileContents);
            this.Controls.Add(this.lblFileContents);
            this.Controls.Add(this.grpSelectRar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Free RAR Converter";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.grpSelectRar.ResumeLayout(false);
            this.grpSelectRar.PerformLayout();
            this.grpConvert.ResumeLayout(false);
            this.grpConvert.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog dlgOpenFile;
        private System.Windows.Forms.GroupBox grpSelectRar;
        private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.TextBox txtSourceFile;
        private System.Windows.Forms.Label lblSelectFile;
        private System.Windows.Forms.Label lblFileContents;
        private System.Windows.Forms.TreeView tvFileContents;
        private System.Windows.Forms.Timer tmrOpenFile;
        private System.Windows.Forms.GroupBox grpConvert;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label lblProgressState;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.RadioButton rdoOutputZip;
        private System.Windows.Forms.RadioButton rdoOutput7Zip;
        private System.Windows.Forms.Label lblOutputType;
        private System.Windows.Forms.Label lblProgressVal;
        private System.Windows.Forms.Label lblCompressProgress;
        private System.Windows.Forms.ProgressBar progress;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Button btnOutputFile;
        private System.Windows.Forms.TextBox txtOutputFile;
        private System.Windows.Forms.Label lblOutputFile;
        private System.Windows.Forms.SaveFileDialog dlgSaveFile;
        private System.Windows.Forms.TextBox txtOutputPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.CheckBox chkAddPassword;
        private System.Windows.Forms.RadioButton rdoOutputTarGz;
        private System.Windows.Forms.RadioButton rdoOutputSFX;
        private System.Windows.Forms.Timer tmrConvert;
    }
}
