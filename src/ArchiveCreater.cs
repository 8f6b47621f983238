using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using SevenZip;

namespace RarToAnyConverter
{
    /// <summary>
    /// Packs a folder's contents into a ZIP, 7Z, SFX or TAR.GZ archive on a background thread;
    /// Finished and ExceptionOccured are raised on the thread that called Compress, and neither
    /// after StopCompress.
    /// </summary>
    public class ArchiveCreater
    {
        String outputFile;
        String sourceFolder;
        String type;
        String password;
        BackgroundWorker worker = new BackgroundWorker();
        Boolean stopped = false;

        public int PercentDone = 0;

        public event FinishEventHandler Finished;
        public event ExceptionOccuredHandler ExceptionOccured;

        public ArchiveCreater(String outputFile, String sourceFolder, String type, String password)
        {
            this.outputFile = outputFile;
            this.sourceFolder = sourceFolder;
            this.type = type;
            this.password = password;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += worker_DoWork;
            worker.RunWorkerCompleted += worker_RunWorkerCompleted;
        }

        public void Compress()
        {
            worker.RunWorkerAsync();
        }

        /// <summary>Returns once the 7z process has ended, so nothing more is written.</summary>
        public void StopCompress()
        {
            stopped = true;
            worker.CancelAsync();
            while (worker.IsBusy)
                Application.DoEvents();
        }

        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            SevenZipCompressor compressor = new SevenZipCompressor();
            compressor.Compressing += compressor_Compressing;
            if (type == "TAR.GZ")
            {
                // The tar is written beside the source folder, not in it, then gzipped.
                String tarFile = sourceFolder + ".tar";
                try
                {
                    compressor.ArchiveFormat = OutArchiveFormat.Tar;
                    compressor.CompressDirectory(sourceFolder, tarFile, null);
                    compressor.ArchiveFormat = OutArchiveFormat.GZip;
                    compressor.CompressFiles(outputFile, tarFile);
                }
                finally
                {
                    File.Delete(tarFile);
                }
            }
            else
            {
                compressor.ArchiveFormat = type == "ZIP" ? OutArchiveFormat.Zip : OutArchiveFormat.SevenZip;
                compressor.SelfExtracting = type == "SFX";
                compressor.CompressDirectory(sourceFolder, outputFile, password);
            }
        }

        void compressor_Compressing(object sender, ProgressEventArgs e)
        {
            PercentDone = e.PercentDone;
            e.Cancel = worker.CancellationPending;
        }

        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (stopped)
                return;
            if (e.Error != null)
            {
                if (ExceptionOccured != null)
                    ExceptionOccured(this, new ExceptionEventArgs(e.Error));
            }
            else if (Finished != null)
                Finished(this, EventArgs.Empty);
        }
    }
}
