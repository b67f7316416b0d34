/*
 * Strategies for choosing the folder that binaries load from. Versioned layouts take the form
 * base/version/bin. The latest finder picks the highest version folder that has a bin subfolder,
 * falling back to the executing assembly's folder. The specific finder builds and creates the
 * folder for one given version. The current finder returns the executing assembly's folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using LORLANIX.Utils.Logging;

namespace LORLANIX.DynamicLoad
{
    public abstract class BinaryFolderFinder
    {
        protected static readonly ILogger log = Log.GetLogger();
        public abstract DirectoryInfo Find();

        protected abstract string BaseSearchPath();

        /// <summary>
        /// Logged as a warning because callers reach it only as a fallback.
        /// </summary>
        protected DirectoryInfo DefaultPath()
        {
            var result = AssemblyDirectoryInfo.Get();
            log.Warning($"BinaryFolderFinder: Using default path of '{result}'");

            return result;
        }

        /// <summary>
        /// For base C:\App and version 2.1.3 this gives C:\App\2.1.3\bin.
        /// </summary>
        protected string CreateVersionedPath(Version v)
        {
            return Path.Combine(BaseSearchPath(), v.ToString(), "bin");
        }

    }

    public class LatestBinaryFolderFinder : BinaryFolderFinder
    {
        private readonly string baseProductFolder;

        public LatestBinaryFolderFinder(Environment.SpecialFolder specialFolder, string productSubFolder)
        {
            // SpecialFolderOption.Create makes the special folder if it does not exist yet.
            string appData = Environment.GetFolderPath(specialFolder, Environment.SpecialFolderOption.Create);
            this.baseProductFolder = Path.Combine(appData, productSubFolder);
        }

        public LatestBinaryFolderFinder(string baseProductFolder)
        {
            this.baseProductFolder = baseProductFolder;
        }

        public override DirectoryInfo Find()
        {
            string baseSearchPath = BaseSearchPath();
            log.Message("Searching '" + baseSearchPath + "' for latest available version.");

            if (!System.IO.Directory.Exists(baseSearchPath))
            {
                return DefaultPath();
            }

            var directories = System.IO.Directory.GetDirectories(baseSearchPath);

            List<Version> versions = new List<Version>();
            foreach (var dir in directories)
            {
                Version v;
                var dirname = Path.GetFileName(dir);
                // Folders whose names do not parse as a version, such as "logs", are skipped, as
                // are versions without a bin subfolder.
                if (Version.TryParse(dirname, out v))
                {
                    var path = CreateVersionedPath(v);
                    if (System.IO.Directory.Exists(path))
                    {
                        versions.Add(v);
                    }
                }
            }

            // Neither a missing base folder nor the absence of any usable version is an error;
            // both fall back to the assembly folder.
            if (versions.Count == 0)
            {
                return DefaultPath();
            }

            log.Message("Versions available: " + string.Join(", ", versions.Select(v => v.ToString())));
            // Versions compare numerically per component, so 10.0 beats 9.5 even though 9.5 sorts
            // later as a string.
            Version max = versions.Max();
            log.Message($"Max version found: {max}");

            var path2 = CreateVersionedPath(max);
            log.Message("Latest available version path found: '" + path2 + "'");
            return new DirectoryInfo(path2);
        }

        protected override string BaseSearchPath()
        {
            return baseProductFolder;
        }
    }

    public class SpecificBinaryFolderFinder : BinaryFolderFinder
    {
        private readonly string baseProductFolder;
        private readonly Version version;

        public SpecificBinaryFolderFinder(Environment.SpecialFolder specialFolder, string productSubFolder, Version version)
        {
            string appData = Environment.GetFolderPath(specialFolder, Environment.SpecialFolderOption.Create);
            this.baseProductFolder = Path.Combine(appData, productSubFolder);
            this.version = version;

        }

        public SpecificBinaryFolderFinder(string baseProductFolder, Version version)
        {
            this.baseProductFolder = baseProductFolder;
            this.version = version;
        }

        public override DirectoryInfo Find()
        {
            var baseSearchPath = BaseSearchPath();
            log.Message("Searching '" + baseSearchPath + "' for specific version...");

            // The caller receives null and must handle it.
            if (version == null)
            {
                log.Error("Version information not available.");
                return null;
            }

            var path = CreateVersionedPath(version);            

            log.Message($"Searching '{baseSearchPath}' for specific version of '{version}'.");
            DirectoryInfo returnEquivalent = new DirectoryInfo(path);
            // Create makes the folder if it is missing and does nothing if it exists, so the
            // returned path always exists even when it holds no binaries.
            returnEquivalent.Create();
            log.Message("Found specific version path '" + returnEquivalent.FullName + "'");
            return returnEquivalent;
        }

        protected sealed override string BaseSearchPath()
        {
            return baseProductFolder;
        }
    }

    public class CurrentBinaryFolderFinder : BinaryFolderFinder
    {
        /// <summary>
        /// No existence check is made; the result is always the executing assembly's folder.
        /// </summary>
        public override DirectoryInfo Find()
        {
            return new DirectoryInfo(BaseSearchPath());
        }

        protected override string BaseSearchPath()
        {
            // The location is a local file path, so the directory is taken from it directly.
            return (Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
        }

    }
}
