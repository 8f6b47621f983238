// Stand-in for the .NET wrapper of RARLAB's unrar library, which can't be had here: it offers the
// members that frmMain and RarExtractor call and hands the reading to SharpCompress.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using SharpCompress.Archives.Rar;
using SharpCompress.Common;
using SharpCompress.Readers;

namespace RarToAnyConverter
{
    public class ExtractionProgressEventArgs : EventArgs
    {
        public long BytesExtracted;
        public Boolean ContinueOperation = true;
    }

    public class MissingVolumeEventArgs : EventArgs
    {
        public String VolumeName;
        public Boolean ContinueOperation = false;
    }

    public class PasswordRequiredEventArgs : EventArgs
    {
        public String Password;
        public Boolean ContinueOperation = false;
    }

    public class Unrar
    {
        public enum OpenMode { List, Extract }

        public event EventHandler<ExtractionProgressEventArgs> ExtractionProgress;
        public event EventHandler<MissingVolumeEventArgs> MissingVolume;
        public event EventHandler<PasswordRequiredEventArgs> PasswordRequired;

        public String Password;
        public String DestinationPath;

        String archivePath;
        RarArchive archive;

        public Unrar(String archivePath)
        {
            this.archivePath = archivePath;
        }

        /// <summary>
        /// Both modes read the headers; an archive whose names are encrypted asks for the password
        /// here, and a volume set that lacks a part raises MissingVolume and throws. Whenever Open
        /// fails, the archive is closed first.
        /// </summary>
        public void Open(OpenMode openMode)
        {
            archive = RarArchive.Open(archivePath, new ReaderOptions { Password = Password });
            try
            {
                if (archive.IsComplete)
                    return;
            }
            catch (CryptographicException) when (Password == null)
            {
                Close();
                AskPassword();
                Open(openMode);
                return;
            }
            catch
            {
                Close();
                throw;
            }
            // The part after the last one found is the missing one: "x.part02.rar" -> "x.part03.rar".
            String lastVolume = archive.Volumes.Last().FileName;
            Close();
            MissingVolumeEventArgs e = new MissingVolumeEventArgs();
            e.VolumeName = Regex.Replace(lastVolume, @"\d+(?=\.rar$)", m => (int.Parse(m.Value) + 1).ToString(new String('0', m.Length)));
            if (MissingVolume != null)
                MissingVolume(this, e);
            throw new IncompleteArchiveException("Volume " + e.VolumeName + " is missing.");
        }

        /// <summary>
        /// Reads every file through, asking first for the password of encrypted data, so that a
        /// wrong password or damaged data throws.
        /// </summary>
        public void Test()
        {
            if (Password == null && archive.Entries.Any(entry => entry.IsEncrypted))
            {
                AskPassword();
                Close();
                Open(OpenMode.List);
            }
            foreach (RarArchiveEntry entry in archive.Entries.Where(entry => !entry.IsDirectory))
            {
                using (Stream stream = entry.OpenEntryStream())
                {
                    stream.CopyTo(Stream.Null);
                }
            }
        }

        /// <summary>The file entries, folders left out, with '\' between the path's parts.</summary>
        public String[] ListFiles()
        {
            return archive.Entries.Where(entry => !entry.IsDirectory).Select(entry => entry.Key.Replace('/', '\\')).ToArray();
        }

        public long GetFileSize(String fileName)
        {
            return Find(fileName).Size;
        }

        /// <summary>
        /// Writes one listed file under DestinationPath, raising ExtractionProgress as it goes; a
        /// handler that clears ContinueOperation ends the writing.
        /// </summary>
        public void Extract(String fileName)
        {
            String target = Path.Combine(DestinationPath, fileName.Replace('\\', Path.DirectorySeparatorChar));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            ExtractionProgressEventArgs e = new ExtractionProgressEventArgs();
            byte[] buffer = new byte[65536];
            int read;
            using (Stream input = Find(fileName).OpenEntryStream())
            using (Stream output = File.Create(target))
            {
                while (e.ContinueOperation && (read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, read);
                    e.BytesExtracted += read;
                    if (ExtractionProgress != null)
                        ExtractionProgress(this, e);
                }
            }
        }

        public void Close()
        {
            archive.Dispose();
        }

        RarArchiveEntry Find(String fileName)
        {
            return archive.Entries.First(entry => entry.Key == fileName.Replace('\\', '/'));
        }

        void AskPassword()
        {
            PasswordRequiredEventArgs e = new PasswordRequiredEventArgs();
            if (PasswordRequired != null)
                PasswordRequired(this, e);
            if (!e.ContinueOperation)
                throw new CryptographicException("The archive needs a password.");
            Password = e.Password;
        }
    }
}
