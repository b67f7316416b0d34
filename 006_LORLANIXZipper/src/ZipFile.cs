/*
 * Wraps an OPC package opened over a caller's stream. The abstract base owns the Package and its
 * shutdown. The reader lists parts and copies them out, and the writer creates parts from strings,
 * byte arrays or streams. Each subclass passes its own argument check and open mode to the base
 * constructor. Text is stored and read as UTF-16 via Encoding.Unicode, so a string written with
 * Zip is read back correctly only by the string Unzip.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Linq;

namespace LORLANIX.Zipper
{
    // Pre-condition for these methods is that it is verified that the stream.CanRead
    public abstract class ZipFile : IDisposable
    {
        /// <summary>
        /// Cap on the copy buffer; a smaller input gets a buffer of its exact length.
        /// </summary>
        private const long BUFFER_SIZE = 81920L;

        protected readonly Package package;

        private bool closed;

        public ZipFile(Stream stream, Action<Stream> checkArgs, FileMode packageMode, FileAccess packageAccess)
        {
            // The check runs before Package.Open, so a null or wrong-access stream fails with the
            // subclass's own message.
            checkArgs(stream);
            this.package = Package.Open(stream, packageMode, packageAccess);
        }


        public void Flush()
        {
            // Flushes only when the package was opened with write access; a read-only package is
            // left alone.
            if((package.FileOpenAccess & FileAccess.Write) == FileAccess.Write)
                package.Flush();
        }

        public void Close()
        {
            package.Close();
            // Set so that Dispose skips flushing and closing after an explicit Close.
            closed = true;
        }

        protected static void CopyStream(Stream input, Stream output)
        {
            // Sizing the buffer uses input.Length, so the input stream must support Length.
            // Copying starts at the stream's current position.
            var buff = new byte[input.Length < BUFFER_SIZE ? input.Length : BUFFER_SIZE];
            int read = 0;
            long total = 0;

            while((read = input.Read(buff, 0, buff.Length)) != 0) {
                output.Write(buff, 0, read);
                total += read;
            }
        }

        public void Dispose()
        {
            // Flushes before Close so pending part data is written. Does nothing once Close has
            // run.
            if(package != null && !closed) {
                Flush();
                Close();
                ((IDisposable)package).Dispose();
            }
        }
    }


    public class ZipFileReader : ZipFile
    {
        public ZipFileReader(Stream zippedStream)
            : base(zippedStream, CheckArgs, FileMode.Open, FileAccess.Read)
        {

        }

        private static void CheckArgs(Stream stream)
        {
            if(stream == null)
                throw new ArgumentNullException("stream");

            if(!stream.CanRead)
                throw new ArgumentException("Stream must have read access", "stream");
        }

        public System.Collections.Generic.IEnumerable<PartKey> GetParts()
        {
            var result = package.GetParts()
                .Select(p => new PartKey(p.Uri))
                .OrderBy(p => p.ToString());

            // ToArray takes a snapshot sorted by URI text, so enumerating the result does not
            // touch the package again.
            return result.ToArray();
        }

        public string Unzip(PartKey partKey)
        {
            byte[] bytes;
            Unzip(partKey, out bytes);
            // Decodes the part's bytes as UTF-16.
            return System.Text.Encoding.Unicode.GetString(bytes);
        }

        public void Unzip(PartKey partKey, out byte[] output)
        {
            using(var stream = new MemoryStream()) {
                Unzip(partKey, stream);
                output = stream.ToArray();
            }
        }

        public void Unzip(PartKey partKey, Stream output)
        {
            // GetPart throws when no part exists at the key's URI.
            using(var part = package.GetPart(partKey.Uri).GetStream(FileMode.Open, FileAccess.Read)) {
                CopyStream(part, output);
            }
            // Rewinds output so the caller can read the part from the start; output must be
            // seekable.
            output.Position = 0;
        }
    }


    public class ZipFileWriter : ZipFile
    {
        public ZipFileWriter(Stream stream)
            : base(stream, CheckArgs, FileMode.OpenOrCreate, FileAccess.ReadWrite)
        {

        }

        private static void CheckArgs(Stream stream)
        {
            if(stream == null)
                throw new ArgumentNullException("stream");

            // Opening with OpenOrCreate and ReadWrite needs a stream that can both read and write.
            if(!stream.CanRead || !stream.CanWrite)
                throw new ArgumentException("Stream must have read/write access", "stream");
        }

        public void Zip(PartKey partKey, string data)
        {
            var buff = System.Text.Encoding.Unicode.GetBytes(data);
            Zip(partKey, buff);
        }

        public void Zip(PartKey partKey, byte[] data)
        {
            var input = new MemoryStream(data);
            Zip(partKey, input);
        }

        public void Zip(PartKey partKey, Stream input)
        {
            // Every part gets content type "application/zip" and maximum compression. CreatePart
            // throws if the URI already exists; unlike the standalone tool, nothing deletes the
            // old part first.
            using(var output = package.CreatePart(partKey.Uri, "application/zip", CompressionOption.Maximum).GetStream()) {
                CopyStream(input, output);
            }
        }
    }
}
