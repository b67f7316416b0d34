/*
 * Holds one shared object per process with this assembly's version and the version and grouper
 * read from the first row of W3_Version. Check compares the two versions to tell whether the
 * database is at the app's level. CreateInstance loads the object once under a lock, and
 * GetInstance calls it on first use. Any failure while loading surfaces as a SystemException.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Reflection;

namespace LORLANIX.Common
{
    public class cVersion
    {
        /// <summary>
        /// Assigned only inside CreateInstance and never cleared, so a successful database read
        /// happens at most once per process.
        /// </summary>
        private static cVersion instance;
        private static readonly object syncRoot = new object();

        private cVersion()
        {
            var myAssembly = Assembly.GetAssembly(typeof(cVersion));
            AssemblyVersion = myAssembly.GetName().Version;
        }

        public Version AssemblyVersion { get; }
        public Version DatabaseVersion { get; private set; }
        public string DisplayVersion => DatabaseVersion?.DisplayVersion();
        public string DisplayBuild => DatabaseVersion?.DisplayBuild();
        public string Grouper { get; private set; }

        /// <summary>
        /// Compare database and assembly versions
        /// </summary>
        /// <returns>True if versions are the same. False if database hasn't been migrated to the same level as this version of the app.</returns>
        public bool Check()
        {
            // Reads through the shared instance, not this object, so the comparison always uses
            // the loaded singleton.
            var instance = GetInstance();

            // Version equality compares all four parts, so 3.1.2 (revision undefined) does not
            // equal 3.1.2.0.
            if (instance.DatabaseVersion == instance.AssemblyVersion)
                return true;
            
            return false;
        }

        public static cVersion GetInstance()
        {
            if (instance == null)
            {
                CreateInstance();

                if (instance == null)
                    throw new WinRecsException(eWinRecsExceptionType.NULL_OBJECT, "Version object is null (use CreateInstance method to initialize).");
            }

            return instance;
        }

        public static cVersion CreateInstance()
        {
            // Once loaded, this outer test lets callers skip the lock.
            if (instance == null)
            {
                lock (syncRoot)
                {
                    // This second test stops two threads that both passed the outer test from
                    // loading twice.
                    if (instance == null)
                        instance = LoadVersionFromDatabase();
                }
            }

            return instance;
        }

        private static cVersion LoadVersionFromDatabase()
        {
            cVersion version = null;

            try
            {
                using (DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(Command()))
                {
                    if (dataSet.Tables.Count == 0 || dataSet.Tables[0].Rows.Count == 0)
                        throw new WinRecsException(eWinRecsExceptionType.NO_RECORD, "Could not find record to load version information");

                    var row = dataSet.Tables[0].Rows[0];
                    var versionText = row["Version"].ToString();
                    var grouper = row["Grouper"].ToString();

                    if (!Version.TryParse(versionText, out var databaseVersion))
                        throw new WinRecsException(eWinRecsExceptionType.INVALID_VALUE, "Version information could not be loaded.");

                    if (databaseVersion.Major > 2000)
                        databaseVersion = new Version(3, databaseVersion.Major - 2000, databaseVersion.Minor, databaseVersion.Build);

                    version = new cVersion();
                    version.DatabaseVersion = databaseVersion;
                    version.Grouper = grouper;
                }
            }
            catch (Exception ex)
            {
                // Every error, including the WinRecsException thrown above, is rewrapped here with
                // the original kept as the inner exception.
                throw new SystemException("Encountered Unexpected Error.", ex);
            }

            return version;
        }

        private static ICommand Command()
        {
            // Without an ORDER BY, which row comes back is unspecified if the table holds several.
            return new cCommand(eCommandType.TextAdHocQuery, "select top 1 Version, Grouper from W3_Version with (nolock) ", "");
        }
    }
}
