/*
 * Walks every file under a fixed source directory and adds each one to a zip package in the
 * working directory. The package is reopened once per file. Main makes each file's directory
 * relative to the source root. The three-argument AddFileToZip joins that relative directory with
 * the file name to form the part URI. A part already at that URI is deleted and rewritten, so a
 * rerun replaces entries rather than duplicating them. CopyStream moves the bytes in chunks.
 */
using System;
using System.IO;
using System.IO.Packaging;

namespace LORLANIX.Zipper
{
    internal class JohnGallowaysBlogPost
    {
        /// <summary>
        /// Upper bound on the copy buffer; a smaller file gets a buffer exactly its own length.
        /// </summary>
        private const long BUFFER_SIZE = 4096;

        public static void Main(string[] args)
        {
            var sourceDir = @"D:\tfs\LORLANIX_Tools\master\WinRecsUpdater\WinRecs.Updater\Updates";
            var zipOutFN = "updates.zip";

            // Searching all subdirectories lets nested files keep their folder structure inside
            // the package.
            foreach(var FilePath in Directory.EnumerateFiles(sourceDir, "*", SearchOption.AllDirectories)) {
                var sDirectory = Path.GetDirectoryName(Path.GetFullPath(FilePath));
                // Only the directory is made relative; AddFileToZip appends the file name. Because
                // MakeRelative lowercases, subfolder segments are stored in lower case.
                var path = MakeRelative(sDirectory, sourceDir);
                AddFileToZip(zipOutFN, FilePath, path);
            }
        }

        /// <summary>
        /// Removes every occurrence of referencePath from filePath, comparing both lowercased, so
        /// the result is lowercase too. E.g. "C:\Src\Sub" with reference "c:\src" gives "\sub".
        /// </summary>
        public static string MakeRelative(string filePath, string referencePath)
        {
            return filePath.ToLowerInvariant().Replace(referencePath.ToLowerInvariant(), "");
        }

        private static void AddFileToZip(string zipFilename, string fileToAdd, string sDirectory)
        {
            // OpenOrCreate lets each call add to the package left by earlier calls.
            using(Package zip = System.IO.Packaging.Package.Open(zipFilename, FileMode.OpenOrCreate)) {
                Uri uriFileToAdd = PackUriHelper.CreatePartUri(new Uri(Path.Combine(sDirectory, Path.GetFileName(fileToAdd)), UriKind.Relative));
                // Deleting first keeps CreatePart from failing on an existing URI.
                if(zip.PartExists(uriFileToAdd)) {
                    zip.DeletePart(uriFileToAdd);
                }

                PackagePart part = zip.CreatePart(uriFileToAdd, "application/zip", CompressionOption.Normal);
                using(FileStream fileStream = new FileStream(fileToAdd, FileMode.Open, FileAccess.Read)) {
                    using(Stream dest = part.GetStream()) {
                        CopyStream(fileStream, dest);
                    }
                }
            }
        }

        private static void AddFileToZip(string zipFilename, string fileToAdd)
        {
            using(Package zip = System.IO.Packaging.Package.Open(zipFilename, FileMode.OpenOrCreate)) {
                Uri uriFileToAdd = PackUriHelper.CreatePartUri(new Uri(@".\" + Path.GetFileName(fileToAdd), UriKind.Relative));
                if(zip.PartExists(uriFileToAdd)) {
                    zip.DeletePart(uriFileToAdd);
                }

                PackagePart part = zip.CreatePart(uriFileToAdd, "", CompressionOption.Normal);
                using(FileStream fileStream = new FileStream(fileToAdd, FileMode.Open, FileAccess.Read)) {
                    using(Stream dest = part.GetStream()) {
                        CopyStream(fileStream, dest);
                    }
                }
            }
        }

        private static void CopyStream(FileStream inputStream, Stream outputStream)
        {
            // A 100-byte file gets a 100-byte buffer. A 10000-byte file gets 4096, and the loop
            // writes 4096, 4096, then 1808. An empty file gets an empty buffer, Read returns 0 and
            // nothing is written.
            var buff = new byte[inputStream.Length < BUFFER_SIZE ? inputStream.Length : BUFFER_SIZE];
            int read = 0;
            long total = 0;

            while((read = inputStream.Read(buff, 0, buff.Length)) != 0) {
                outputStream.Write(buff, 0, read);
                total += read;
            }
        }
    }
}
