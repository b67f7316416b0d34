/*
 * Loads a patch packaged as an assembly. The assembly's first exported type is instantiated, and
 * its Data method supplies a zip stream. From that stream the nested Patch reads a hash, a JSON
 * manifest and a script. The hash recomputed over the manifest and script bytes must match the
 * stored one before the manifest fields and Script are assigned. Failures inside Patch.Load are
 * logged and shown as an error message rather than thrown, so the caller receives a patch whose
 * properties may be partly or wholly unset.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Zipper;
using LORLANIX.Utils.Logging;
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace LORLANIX.WinRecs
{
    public class WinRecsPatchLoader
    {
        public WinRecsPatch Load(string fileName)
        {
            // The stream from LoadDll is disposed once Patch.Load returns, after everything needed
            // has been copied into memory.
            using (var stream = LoadDll(fileName))
            {
                var patch = new Patch();
                patch.Load(fileName, stream);
                return patch;
            }
        }

        private Stream LoadDll(string fileName)
        {
            var assembly = Assembly.LoadFile(fileName);
            // This depends on the order of types the assembly reports. The first exported type
            // must have a parameterless constructor and a Data() method returning a Stream, and
            // both are resolved at run time through dynamic.
            var type = assembly.GetExportedTypes()[0];
            dynamic lob = Activator.CreateInstance(type);
            return (Stream)lob.Data();
        }

        private class Patch : WinRecsPatch
        {
            /// <summary>
            /// Reads the file itself as the zip package; a missing file leaves the patch untouched
            /// and shows no message.
            /// </summary>
            public void Load(string fileName)
            {
                if (File.Exists(fileName))
                {
                    using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read))
                    {
                        Load(fileName, stream);
                    }
                }
            }

            public void Load(string fileName, Stream stream)
            {
                try
                {
                    // This is set before anything can fail, so even a patch that failed to load
                    // still reports its file name.
                    FileName = fileName;

                    string hashText;
                    JObject manifest;
                    string script;

                    var hashCalculator = new PatchHashCalculator();
                    using (var reader = new ZipFileReader(stream))
                    {
                        var hashPartName = PartKey.Combine("patch", "hash");
                        hashText = reader.Unzip(hashPartName);

                        var manifestPartName = PartKey.Combine("patch", "manifest.json");
                        var manifestStream = new MemoryStream();
                        reader.Unzip(manifestPartName, manifestStream);
                        // Rewinding after Unzip writes is required; otherwise JObject.Load would
                        // start at the end of the stream and find no content.
                        manifestStream.Position = 0;
                        manifest = JObject.Load(new JsonTextReader(new StreamReader(manifestStream)));

                        var scriptPartName = PartKey.Combine("patch", "script.sql");
                        var scriptStream = new MemoryStream();
                        reader.Unzip(scriptPartName, scriptStream);
                        scriptStream.Position = 0;

                        {
                            var bytes = new byte[scriptStream.Length];
                            scriptStream.Read(bytes, 0, bytes.Length);
                            // Encoding.Default decides how any non-ASCII bytes in the script are
                            // turned into text.
                            script = Encoding.Default.GetString(bytes);
                        }

                        // ToArray returns all bytes regardless of Position, so the hash covers the
                        // full manifest and script even after both were read.
                        var newHashText = hashCalculator.GetHashFile(manifestStream.ToArray(), scriptStream.ToArray());
                        // The comparison is case-sensitive, so any difference throws into the
                        // catch below, leaving the metadata and Script unset.
                        if (string.Compare(hashText, newHashText) != 0)
                        {
                            throw new Exception("Invalid Patch");
                        }
                    }

                    // Missing keys fall back to defaults, except for the two DateTime fields,
                    // which throw and stop the remaining assignments.
                    Id = manifest.GetValueAsInt32("Id");
                    Name = manifest.GetValueAsString("Name");
                    Description = manifest.GetValueAsString("Description");
                    Ticket = manifest.GetValueAsString("Ticket");
                    IsRunOnce = manifest.GetValueAsBoolean("IsRunOnce");
                    MinVersion = manifest.GetValueAsVersion("MinVersion");
                    MaxVersion = manifest.GetValueAsVersion("MaxVersion");
                    CreatedBy = manifest.GetValueAsString("CreatedBy");
                    CreatedOn = manifest.GetValueAsDateTime("CreatedOn");
                    ModifiedBy = manifest.GetValueAsString("ModifiedBy");
                    ModifiedOn = manifest.GetValueAsDateTime("ModifiedOn");

                    Script = script;
                }
                catch (Exception ex)
                {
                    Log.GetLogger().Exception(ex);
                    cShowMessageWindow.Execute(eMessageType.Error, "Failed to load the WinRecs Patch (*.wrp) file: " + ex.InnerException);
                }
            }

        }
    }
}
