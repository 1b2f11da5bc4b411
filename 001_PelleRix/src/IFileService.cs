/*
 * Declares file and directory operations addressed by name. They cover resolving a full path,
 * reading and writing text, writing a stream asynchronously, unzipping, listing files with an
 * optional regex, checking existence, deleting, creating directories and moving files.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace PelleRix
{
    public interface IFileService
    {
        string GetFullPath(string filename);
        void WriteFile(string filename, string content);
        Task WriteStream(string filename, Stream stream);
        void UnzipFile(string filename);
        string ReadFile(string filename);
        List<string> GetFiles(string foldername, string regex = "");
        bool FileExists(string filename);
        void DeleteFile(string filename);
        bool DirectoryExists(string directory);
        void CreateDirectory(string directory);
        void MoveFile(string sourceFilename, string destFilename);
    }
}
