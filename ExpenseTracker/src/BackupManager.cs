/*
 * Copies a file into a gzip-compressed backup and back, streaming the bytes in fixed-size chunks
 * through PumpStream. After a backup, CleanupDirectory keeps only the newest files sharing the
 * backup's extension in its folder. A failure in either direction is shown in an error dialog
 * instead of being thrown to the caller. GenerateFileName supplies a day-stamped backup name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace ExpenseTracker
{
    public class BackupManager
    {
        public static void BackupFile(string source, string dest, int limit)
        {
            // backup file as compressed stream
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(dest));

                // FileShare.ReadWrite lets the source be read while another handle has it open for
                // writing. The streams are disposed innermost first, so the gzip stream writes its
                // final block before the output file closes.
                using (FileStream inFilestream = new FileStream(source, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (FileStream outFilestream = new FileStream(dest, FileMode.Create, FileAccess.Write))
                using (GZipStream compStream = new GZipStream(outFilestream, CompressionMode.Compress))
                {
                    PumpStream(inFilestream, compStream);
                }

                // cleanup history folder
                if (limit > 0)
                {
                    // The pattern matches every file in the folder with dest's extension, not only
                    // ones this method wrote.
                    string searchPattern = "*" + Path.GetExtension(dest);
                    string dir = Path.GetDirectoryName(dest);
                    CleanupDirectory(dir, searchPattern, limit);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(LocalizationManager.LoadString("BackupError"), ex.Message);
            }
        }

        public static void RestoreFile(string source, string dest)
        {
            // restore compressed stream as file
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(dest));

                using (FileStream inFilestream = new FileStream(source, FileMode.Open, FileAccess.Read))
                using (FileStream outFilestream = new FileStream(dest, FileMode.Create, FileAccess.Write))
                using (GZipStream decompStream = new GZipStream(inFilestream, CompressionMode.Decompress))
                {
                    PumpStream(decompStream , outFilestream);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(LocalizationManager.LoadString("BackupError"), ex.Message);
            }
        }

        public static string GenerateFileName(string path)
        {
            DateTime now = DateTime.Now;
            // The name carries only year, month and day, so a second backup on the same day
            // overwrites the first through FileMode.Create.
            string filename = string.Format("Database-{0:0000}{1:00}{2:00}.ebf", now.Year, now.Month, now.Day);
            return Path.Combine(path, filename);
        }

        #region helper methods

        private static void CleanupDirectory(string path, string mask, int limit)
        {
            DirectoryInfo folder = new DirectoryInfo(path);
            FileInfo[] files = folder.GetFiles(mask);
            // Sorting puts the oldest creation time first, so the loop deletes the oldest files
            // beyond limit: with 7 matches and limit 5, indexes 0 and 1 go; with limit or fewer,
            // none do.
            Array.Sort(files, (x, y) => Comparer<DateTime>.Default.Compare(x.CreationTime, y.CreationTime));
            for (int i = 0; i < files.Length - limit; i++)
            {
                File.Delete(files[i].FullName);
            }
        }

        private static void PumpStream(Stream input, Stream output)
        {
            const int size = 4096;
            byte[] bytes = new byte[size];

            int n;
            // Read returns 0 only at end of stream; a partial read writes just its n bytes.
            while ((n = input.Read(bytes, 0, bytes.Length)) != 0)
            {
                output.Write(bytes, 0, n);
            }
        }
        #endregion
    }
}
