/*
 * Zips a directory tree into a package file and unpacks packages back to disk, reporting unzip
 * progress through an event. When zipping, each part is named by the file's path relative to the
 * root's parent, so the root folder's own name becomes the first URI segment. When unzipping, each
 * part is read into memory and its target path resolved under the destination. Entries that land
 * outside the destination are rejected. The file is then written and progress raised.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

namespace LORLANIX.Zipper
{
    public class ZipPackager
    {
        public event EventHandler<UnzipProgressEventArgs> UnzipProgress;

        public void ZipDirectory(string pathToCompress, string saveAsFileName)
        {
            pathToCompress = Path.GetFullPath(pathToCompress);

            var rootInfo = new DirectoryInfo(pathToCompress);

            // Create truncates any existing archive of that name.
            using(var packageStream = File.Open(saveAsFileName, FileMode.Create, FileAccess.ReadWrite)) {
                using(var writer = new ZipFileWriter(packageStream)) {
                    foreach(var file in rootInfo.EnumerateFiles("*", SearchOption.AllDirectories)) {
                        // E.g. root C:\data\logs and file C:\data\logs\a\b.txt give
                        // "\logs\a\b.txt", so the part keeps the "logs" folder.
                        var part = PartKey.FromFileSystemPath(MakeRelative(file.FullName, rootInfo.Parent.FullName));

                        using(var src = File.OpenRead(file.FullName)) {
                            writer.Zip(part, src);
                        }
                    }
                }
            }
        }

        public void UnzipToDirectory(string zipFile, string destinationDirectory)
        {
            zipFile = Path.GetFullPath(zipFile);

            var destinationUri = new Uri("file://" + Path.GetFullPath(destinationDirectory));

            using(var packageStream = File.Open(zipFile, System.IO.FileMode.Open, System.IO.FileAccess.Read)) {
                UnzipToDirectory(packageStream, destinationDirectory);
            }
        }

        public void UnzipToDirectory(Stream zippedStream, string destinationDirectory)
        {
            var destinationUri = new Uri("file://" + Path.GetFullPath(destinationDirectory));
            // Turning the URI back into a local path gives a full path with platform separators,
            // used as the containment root.
            var destinationRoot = Path.GetFullPath(new Uri(destinationUri.ToString()).LocalPath);

            var totalParts = 0;

            using(var reader = new ZipFileReader(zippedStream)) {
                var parts = reader.GetParts().ToList();
                totalParts = parts.Count;

                var partsDone = 0;
                // The first event reports 0 of total before any part is written.
                OnUnzipProgress(totalParts, partsDone);

                foreach(var part in parts) {
                    var buff = new MemoryStream();
                    // Unzip rewinds buff to position 0, so the CopyTo below copies the whole part.
                    reader.Unzip(part, buff);

                    // Joins the destination URI text with the part URI, and Uri and GetFullPath
                    // resolve dot segments. "/logs/a/b.txt" under C:\out gives
                    // C:\out\logs\a\b.txt. An entry containing ".." that climbs above the root
                    // fails the check and throws.
                    var filePath = Path.GetFullPath(new Uri($"{destinationUri}{part.Uri}").LocalPath);
                    if(!IsInsideDirectory(filePath, destinationRoot))
                        throw new InvalidDataException($"Archive entry '{part}' resolves outside of the destination directory.");

                    // Creates any missing intermediate folders for the entry.
                    Directory.CreateDirectory(Path.GetDirectoryName(filePath));

                    using(var dest = File.Create(filePath)) {
                        buff.CopyTo(dest);
                        dest.Flush();
                    }

                    OnUnzipProgress(totalParts, ++partsDone);
                }
            }

            // A final event is raised even for an empty archive. With total 0, PercentDone reports
            // 0.
            OnUnzipProgress(totalParts, totalParts);
        }

        private void OnUnzipProgress(int totalParts, int partsFinished)
        {
            OnUnzipProgress(new UnzipProgressEventArgs(totalParts, partsFinished));
        }

        private void OnUnzipProgress(UnzipProgressEventArgs e)
        {
            UnzipProgress?.Invoke(this, e);
        }

        private static bool IsInsideDirectory(string path, string directory)
        {
            // The trailing separator stops a sibling such as C:\out2 from matching the root
            // C:\out. The comparison ignores case.
            var root = directory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return path.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        private string MakeRelative(string fullPath, string referencePath)
        {
            // Strips the prefix case-insensitively; a path not under referencePath comes back
            // unchanged.
            if(fullPath.StartsWith(referencePath, StringComparison.OrdinalIgnoreCase))
                return fullPath.Substring(referencePath.Length);

            return fullPath;
        }
    }
}
