/*
 * Extracts the chosen entries on a background thread: Extract starts DoWork, and StopExtract
 * requests cancellation and waits for the worker. DoWork first adds up the sizes of all chosen
 * files, then extracts them one at a time, and the archive is closed in finally whether that ends
 * normally, by cancellation or by an exception.
 */
using System;
using System.Collections.Generic;

namespace RarToAnyConverter
{
    /// <summary>
    /// Extracts the chosen files of a RAR archive, under their folders, into a folder.
    /// </summary>
    public class RarExtractor : BackgroundOperation
    {
        String archive;
        List<String> files;
        String outputFolder;
        String password;
        long totalBytes;
        long doneBytes;

        public RarExtractor(String archive, List<String> files, String outputFolder, String password)
        {
            this.archive = archive;
            this.files = files;
            this.outputFolder = outputFolder;
            this.password = password;
        }

        public void Extract()
        {
            Start();
        }

        public void StopExtract()
        {
            Stop();
        }

        protected override void DoWork()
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
                    // Cancellation is checked between files here; within a file, the progress
                    // handler stops the writing.
                    if (worker.CancellationPending)
                        return;
                    unrar.Extract(file);
                    // Added only after a file is complete, because BytesExtracted restarts from
                    // zero for each file.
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
            // Example: with 1000 bytes in total, 400 bytes of finished files and 100 bytes of the
            // current one, the result is 500 * 100 / 1000 = 50. A total of zero, as when every
            // file is empty, gives 100 instead of dividing by zero.
            PercentDone = totalBytes == 0 ? 100 : (int)((doneBytes + e.BytesExtracted) * 100 / totalBytes);
            e.ContinueOperation = !worker.CancellationPending;
        }
    }
}
