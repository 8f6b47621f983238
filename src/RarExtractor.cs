using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace RarToAnyConverter
{
    /// <summary>
    /// Extracts the chosen files of a RAR archive, under their folders, into a folder on a
    /// background thread; Finished and ExceptionOccured are raised on the thread that called
    /// Extract, and neither after StopExtract.
    /// </summary>
    public class RarExtractor
    {
        String archive;
        List<String> files;
        String outputFolder;
        String password;
        BackgroundWorker worker = new BackgroundWorker();
        Boolean stopped = false;
        long totalBytes;
        long doneBytes;

        public int PercentDone = 0;

        public event FinishEventHandler Finished;
        public event ExceptionOccuredHandler ExceptionOccured;

        public RarExtractor(String archive, List<String> files, String outputFolder, String password)
        {
            this.archive = archive;
            this.files = files;
            this.outputFolder = outputFolder;
            this.password = password;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += worker_DoWork;
            worker.RunWorkerCompleted += worker_RunWorkerCompleted;
        }

        public void Extract()
        {
            worker.RunWorkerAsync();
        }

        /// <summary>Returns once the worker has ended, so nothing more is written.</summary>
        public void StopExtract()
        {
            stopped = true;
            worker.CancelAsync();
            while (worker.IsBusy)
                Application.DoEvents();
        }

        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Unrar unrar = new Unrar(archive);
            unrar.Password = password;
            unrar.DestinationPath = outputFolder;
            unrar.ExtractionProgress += unrar_ExtractionProgress;
            unrar.Open(Unrar.OpenMode.Extract);
            try
            {
                foreach (String file in files)
                    totalBytes += unrar.GetFileSize(file);
                foreach (String file in files)
                {
                    if (worker.CancellationPending)
                        return;
                    unrar.Extract(file);
                    doneBytes += unrar.GetFileSize(file);
                }
            }
            finally
            {
                unrar.Close();
            }
        }

        void unrar_ExtractionProgress(object sender, ExtractionProgressEventArgs e)
        {
            PercentDone = totalBytes == 0 ? 100 : (int)((doneBytes + e.BytesExtracted) * 100 / totalBytes);
            e.ContinueOperation = !worker.CancellationPending;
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
