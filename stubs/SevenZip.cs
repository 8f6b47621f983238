// Stand-in for the SevenZip compression library, whose real form needs Windows' 7z.dll and which no
// registry here serves: it offers the members ArchiveCreater calls and hands the packing to the
// 7-Zip command line, `7z` of Debian's p7zip-full.
using System;
using System.Diagnostics;
using System.IO;

namespace SevenZip
{
    public enum OutArchiveFormat { SevenZip, Zip, Tar, GZip }

    public class ProgressEventArgs : EventArgs
    {
        public byte PercentDone;
        public Boolean Cancel;
    }

    public class SevenZipCompressor
    {
        public OutArchiveFormat ArchiveFormat = OutArchiveFormat.SevenZip;

        /// <summary>Packs into a 7z archive behind the self-extracting module of p7zip.</summary>
        public Boolean SelfExtracting;

        /// <summary>Raised for each percent that 7z prints; Cancel ends the 7z process.</summary>
        public event EventHandler<ProgressEventArgs> Compressing;

        /// <summary>Packs the folder's contents, with paths relative to it.</summary>
        public void CompressDirectory(String directory, String archiveName, String password)
        {
            Run(archiveName, password, Path.Combine(directory, "*"));
        }

        public void CompressFiles(String archiveName, String fileFullName)
        {
            Run(archiveName, null, fileFullName);
        }

        void Run(String archiveName, String password, String path)
        {
            String[] types = { "7z", "zip", "tar", "gzip" };
            String arguments = "a -y -bsp1 -sae -t" + types[(int)ArchiveFormat] + (SelfExtracting ? " -sfx" : "")
                + (password == null ? "" : " \"-p" + password.Replace("\"", "\\\"") + "\"")
                + " -- \"" + archiveName + "\" \"" + path + "\"";
            ProcessStartInfo info = new ProcessStartInfo("7z", arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process process = Process.Start(info))
            {
                // 7z rewrites its percent in place with backspaces, so the output is read a
                // character at a time and the digits before each '%' are taken.
                ProgressEventArgs e = new ProgressEventArgs();
                String digits = "";
                int c;
                while ((c = process.StandardOutput.Read()) >= 0)
                {
                    if (c == '%' && digits.Length > 0 && Compressing != null)
                    {
                        e.PercentDone = byte.Parse(digits);
                        Compressing(this, e);
                        if (e.Cancel)
                        {
                            process.Kill();
                            break;
                        }
                    }
                    digits = Char.IsDigit((char)c) ? digits + (char)c : "";
                }
                String errors = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (e.Cancel || process.ExitCode != 0)
                    throw new IOException(e.Cancel ? "Compression was cancelled." : "7z failed: " + errors.Trim());
            }
        }
    }
}
