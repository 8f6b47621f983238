/*
 * Packs the source folder into the output archive on a background thread through
 * BackgroundOperation: Compress starts DoWork, and StopCompress requests cancellation and blocks
 * until the worker has ended. The compressor's Compressing event copies its percent into
 * PercentDone and cancels the compressor once cancellation is pending. TAR.GZ takes two passes, a
 * tar and then a gzip of it, and passes no password.
 */
using System;
using System.IO;
using SevenZip;

namespace RarToAnyConverter
{
    /// <summary>
    /// Packs a folder's contents, with paths relative to it, into a ZIP, 7Z, SFX or TAR.GZ archive.
    /// </summary>
    public class ArchiveCreater : BackgroundOperation
    {
        String outputFile;
        String sourceFolder;
        String type;
        String password;

        public ArchiveCreater(String outputFile, String sourceFolder, String type, String password)
        {
            this.outputFile = outputFile;
            this.sourceFolder = sourceFolder;
            this.type = type;
            this.password = password;
        }

        public void Compress()
        {
            Start();
        }

        public void StopCompress()
        {
            Stop();
        }

        protected override void DoWork()
        {
            SevenZipCompressor compressor = new SevenZipCompressor();
            compressor.Compressing += compressor_Compressing;
            if (type == "TAR.GZ")
            {
                // The tar, named as the output without ".gz", is written in a folder beside the
                // source folder, not in it, then gzipped.
                String tarFolder = sourceFolder + ".tar";
                // GetFileNameWithoutExtension strips only the last extension, so an output
                // "a.tar.gz" gives a tar named "a.tar" inside the folder "<source>.tar".
                String tarFile = Path.Combine(tarFolder, Path.GetFileNameWithoutExtension(outputFile));
                Directory.CreateDirectory(tarFolder);
                try
                {
                    compressor.ArchiveFormat = OutArchiveFormat.Tar;
                    compressor.CompressDirectory(sourceFolder, tarFile, null);
                    compressor.ArchiveFormat = OutArchiveFormat.GZip;
                    compressor.CompressFiles(outputFile, tarFile);
                }
                finally
                {
                    // Runs even when packing throws or is cancelled, so the intermediate tar and
                    // its folder never outlive the call.
                    Directory.Delete(tarFolder, true);
                }
            }
            else
            {
                // Any type other than "ZIP" or "TAR.GZ", including "SFX", is packed as 7z; SFX
                // differs only by the self-extracting flag on the next line.
                compressor.ArchiveFormat = type == "ZIP" ? OutArchiveFormat.Zip : OutArchiveFormat.SevenZip;
                compressor.SelfExtracting = type == "SFX";
                compressor.CompressDirectory(sourceFolder, outputFile, password);
            }
        }

        void compressor_Compressing(object sender, ProgressEventArgs e)
        {
            PercentDone = e.PercentDone;
            // Checked on every progress report, so StopCompress ends the compressor in the middle
            // of a run and not only at its end.
            e.Cancel = worker.CancellationPending;
        }
    }
}
