using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RarToAnyConverter
{
    /// <summary>
    /// What RarExtractor and ArchiveCreater share: DoWork runs on a background thread, and Finished
    /// or ExceptionOccured is raised on the thread that called Start, never after Stop.
    /// </summary>
    public abstract class BackgroundOperation
    {
        protected BackgroundWorker worker = new BackgroundWorker();
        Boolean stopped = false;

        public int PercentDone = 0;

        public event FinishEventHandler Finished;
        public event ExceptionOccuredHandler ExceptionOccured;

        protected BackgroundOperation()
        {
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += delegate { DoWork(); };
            worker.RunWorkerCompleted += worker_RunWorkerCompleted;
        }

        protected abstract void DoWork();

        protected void Start()
        {
            worker.RunWorkerAsync();
        }

        /// <summary>Returns once the worker has ended, so nothing more is written.</summary>
        protected void Stop()
        {
            stopped = true;
            worker.CancelAsync();
            while (worker.IsBusy)
                Application.DoEvents();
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
