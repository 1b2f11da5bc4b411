/*
 * Maps every path given by the app onto the personal folder from
 * Environment.SpecialFolder.Personal. GetFullPath does this mapping, and each other method calls
 * it first. FileExists, DirectoryExists and DeleteFile report failures and return false or
 * nothing. The read, write, move, create and unzip methods let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace PelleRix.Droid
{
    public class FileService_Android : IFileService
    {
        /// <summary>
        /// Path.Combine returns filename unchanged when it is already rooted, so passing a full
        /// path through again gives the same path. An empty filename returns the folder itself.
        /// </summary>
        public string GetFullPath(string filename)
        {
            var path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var fullFilename = Path.Combine(path, filename);

            return fullFilename;
        }

        public string ReadFile(string filename)
        {
            var fullFilename = GetFullPath(filename);

            // Throws if the file does not exist.
            using var streamReader = new StreamReader(fullFilename);
            var content = streamReader.ReadToEnd();

            return content;
        }

        public List<string> GetFiles(string foldername, string regex = "")
        {
            var fullFoldername = GetFullPath(foldername);

            // Passes an already full path; the GetFullPath call inside DirectoryExists leaves a
            // rooted path unchanged. A missing folder gives null, not an empty list.
            if (!DirectoryExists(fullFoldername))
            {
                return null;
            }

            List<string> files;

            if (string.IsNullOrWhiteSpace(regex))
            {
                files = Directory.GetFiles(fullFoldername).ToList();
            }
            else
            {
                // The pattern is matched against the bare file name only, and anywhere in it
                // unless anchored.
                files = Directory.GetFiles(fullFoldername).Where(file => Regex.IsMatch(Path.GetFileName(file), regex)).ToList();
            }

            // Turns paths back into app-relative form. For example, GetFiles("logs", "\\.txt$")
            // returns "logs/a.txt" for a file a.txt in the logs folder.
            for (var i = 0; i < files.Count; i++)
            {
                files[i] = Path.Combine(foldername, Path.GetFileName(files[i]));
            }

            return files;
        }

        public void WriteFile(string filename, string content)
        {
            var fullFilename = GetFullPath(filename);

            // false means an existing file is overwritten, not appended to.
            using var streamWriter = new StreamWriter(fullFilename, false);
            streamWriter.Write(content);
        }

        public async Task WriteStream(string filename, Stream stream)
        {
            var fullFilename = GetFullPath(filename);
            var receivedBytes = 0;

            // File.Create truncates any existing file, and the source is copied in 32 KB chunks
            // until ReadAsync returns 0.
            using (FileStream localStream = File.Create(fullFilename))
            {
                byte[] buffer = new byte[32768];

                while (true)
                {
                    var bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length);

                    if (bytesRead == 0)
                    {
                        await Task.Yield();
                        break;
                    }

                    receivedBytes += bytesRead;

                    localStream.Write(buffer, 0, bytesRead);
                }
            }
        }

        public bool FileExists(string filename)
        {
            try
            {
                var fullFilename = GetFullPath(filename);
                var exists = File.Exists(fullFilename);

                return exists;
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);

                return false;
            }
        }

        public void DeleteFile(string filename)
        {
            try
            {
                var fullFilename = GetFullPath(filename);

                // File.Delete does not throw for a missing file; other errors are reported and
                // swallowed.
                File.Delete(fullFilename);
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        public bool DirectoryExists(string directory)
        {
            try
            {
                var fullDirectoryName = GetFullPath(directory);
                var exists = Directory.Exists(fullDirectoryName);

                return exists;
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);

                return false;
            }
        }

        public void CreateDirectory(string directory)
        {
            var fullDirectoryName = GetFullPath(directory);

            Directory.CreateDirectory(fullDirectoryName);
        }

        public void UnzipFile(string filename)
        {
            var sourceFile = GetFullPath(filename);
            // The empty name maps to the personal folder itself, so archive entries land at its
            // root and overwrite existing files.
            var destinationDirectory = GetFullPath("");

            ZipFile.ExtractToDirectory(sourceFile, destinationDirectory, true);
        }

        public void MoveFile(string sourceFilename, string destFilename)
        {
            var sourceFullFilename = GetFullPath(sourceFilename);
            var destFullFilename = GetFullPath(destFilename);

            // The two-argument File.Move throws if the destination already exists.
            File.Move(sourceFullFilename, destFullFilename);
        }
    }
}
