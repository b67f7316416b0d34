/*
 * Keeps a list of servers, with their access ids and database names, that is read from and written
 * back to a LogIn.xml file. Load picks the folder that holds the file. Initialize then parses the
 * file into case-insensitive sets and maps keyed by server name; LoadServerDatabaseNames and Merge
 * throw if that step has not run. LoadServerDatabaseNames copies those maps into a ServerNames
 * list. Merge folds in another instance's servers, drops that instance's deleted servers and
 * rewrites the file.
 */
using LORLANIX.Utils.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.IO;

namespace LORLANIX.LogIn
{
    internal class LogInXmlFile
    {
        /// <summary>
        /// Placeholder names written by the template. Merge treats a server list that still
        /// contains SQL_SERVER_NAME as unconfigured.
        /// </summary>
        private const string SQL_SERVER_NAME = "SQL_SERVER_NAME";
        private const string WINRECS_DATABASE = "WINRECS_DATABASE";
        private const string LogInFileName = "LogIn.xml";

        private static readonly ILogger Log = Utils.Logging.Log.GetLogger();

        private string winRecsAppDataFolder;
        private string loginFilePath;

        /// <summary>
        /// These collections stay null until Initialize creates them, and IsInitialized only tests
        /// whether Servers is non-null. AccessIds and Databases use the same keys as Servers.
        /// </summary>
        HashSet<string> DeletedServers;
        HashSet<string> Servers;
        Dictionary<string, int> AccessIds;
        Dictionary<string, HashSet<string>> Databases;

        /// <summary>
        /// The roaming application-data folder is searched first, then the local one. If neither
        /// holds LogIn.xml, the common application-data folder is used even though no file is there
        /// yet. For example, no file in roaming but one in local gives the local folder.
        /// </summary>
        public static LogInXmlFile Load()
        {
            string commonFolder = RoamingFolder();
            string localFolder = LocalFolder();
            string windowsAppDataLocal = CommonFolder();
            string folderPath;
            
            if (LogInFileExistsIn(commonFolder))
            {
                folderPath = commonFolder;
            }
            else if (LogInFileExistsIn(localFolder))
            {
                folderPath = localFolder;
            }
            else
            {
                folderPath = windowsAppDataLocal;
            }

            LogInXmlFile result = new LogInXmlFile(folderPath);
            result.Initialize();
            return result;
        }

        private static bool LogInFileExistsIn(string folder)
        {
            return File.Exists(Path.Combine(folder, LogInFileName));
        }

        private static string CommonFolder()
        {
            return GetSpecialFolder(Environment.SpecialFolder.CommonApplicationData);
        }

        public static string LocalFolder()
        {
            return GetSpecialFolder(Environment.SpecialFolder.LocalApplicationData);
        }

        private static string RoamingFolder()
        {
            return GetSpecialFolder(Environment.SpecialFolder.ApplicationData);
        }

        /// <summary>
        /// Builds &lt;special folder&gt;\LORLANIX\WinRecs3 and creates it if absent, so Load
        /// creates all three folders as a side effect.
        /// </summary>
        private static string GetSpecialFolder(Environment.SpecialFolder folder)
        {
            string result = Path.Combine(
                Environment.GetFolderPath(folder),
                "LORLANIX",
                "WinRecs3");

            Directory.CreateDirectory(result);
            return result;
        }

        private LogInXmlFile(string winRecsAppDataFolder)
        {
            this.winRecsAppDataFolder = winRecsAppDataFolder;
            this.loginFilePath = null;
        }

        bool IsInitialized
        {
            get { return this.Servers != null; }
        }
        /// <summary>
        /// Returns at once when Servers is already set, so repeated calls do not re-read the file.
        /// Any load or parse failure is logged and rethrown as the exception that Log.Exception
        /// returns.
        /// </summary>
        public void Initialize()
        {
            if (IsInitialized)
            {
                return;
            }

            if (this.loginFilePath == null)
            {
                this.loginFilePath = GetLogInFile();
            }

            try
            {
                XDocument loginDocument = XDocument.Load(this.loginFilePath);

                // True only when the root login element has disableFreeText equal to "true" in any
                // letter case. A missing element or attribute gives false.
                this.DisableFreeText = string.Equals(
                    loginDocument.Element("login")?.Attribute("disableFreeText")?.Value,
                    bool.TrueString,
                    StringComparison.OrdinalIgnoreCase);

                // Keeps servers whose deleted attribute is absent or not "true" (ignoring case)
                // and projects each one to its name, accessID and database texts. The int cast
                // throws when accessID is missing or not a number, and a missing name or databases
                // element also throws. The query is lazy, so these errors surface inside the
                // foreach below.
                var dataId = loginDocument
                    .Descendants("server")
                    .Where((s) => s.Attribute("deleted")?.Value.Equals("true", StringComparison.OrdinalIgnoreCase) != true)
                    .Select(server => new { server, name = server.Element("name").Value })
                    .Select(d => new { d, accessId = (int)d.server.Element("accessID") })
                    .Select(d => new { d, Databases = d.d.server.Element("databases").Elements("database").Select(e => e.Value) })
                    .Select(d => new { d.d.d.name, d.d.accessId, d.Databases });

                this.DeletedServers = new HashSet<string>(new CaseInsensitiveEqualityComparer());
                this.Servers = new HashSet<string>(new CaseInsensitiveEqualityComparer());
                this.AccessIds = new Dictionary<string, int>(new CaseInsensitiveEqualityComparer());
                this.Databases = new Dictionary<string, HashSet<string>>(new CaseInsensitiveEqualityComparer());

                // Names that differ only in case collapse to one entry. The last occurrence sets
                // the access id, and its database set replaces the earlier one.
                foreach (var data in dataId)
                {
                    var name = data.name;
                    this.Servers.Add(name);
                    this.AccessIds[name] = data.accessId;

                    this.Databases[name] = new HashSet<string>(new CaseInsensitiveEqualityComparer());
                    this.Databases[name].UnionWith(data.Databases);
                }

                // Servers flagged deleted="true" are kept apart so that Merge can remove them from
                // another instance.
                var deletedServers = loginDocument
                    .Descendants("server")
                    .Where((s) => s.Attribute("deleted")?.Value.Equals("true", StringComparison.OrdinalIgnoreCase) ?? false);

                this.DeletedServers.UnionWith(deletedServers.Select(s => s.Element("name").Value));
            }
            catch (Exception ex)
            {
                throw Log.Exception(ex, "Failed to load the data access connection list from LogIn.xml file.");
            }
        }

        public bool DisableFreeText { get; private set; }

        /// <summary>
        /// Entries come out in the set's enumeration order. Errors here are logged and null is
        /// returned instead of an exception, so callers must check for null.
        /// </summary>
        public ServerNames LoadServerDatabaseNames()
        {
            CheckIsInitialized();

            var result = new ServerNames();

            try
            {
                foreach (var name in this.Servers)
                {
                    int accessID = this.AccessIds[name];
                    var server = result.Add(accessID, name);

                    foreach (string database in this.Databases[name])
                    {
                        server.DatabaseNames.Add(database);
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                Log.Exception(ex, "Failed to load the data access connection list from LogIn.xml file.");
                return null;
            }
        }

        /// <summary>
        /// The order matters. Placeholder entries are cleared first, then the other instance's
        /// servers are added, and only then are its deleted names removed, so a name that is both
        /// listed and deleted there ends up absent. The result is written straight back to this
        /// instance's file.
        /// </summary>
        public void Merge(LogInXmlFile other)
        {
            CheckIsInitialized();

            // Returns with a warning when the other instance still holds the placeholder server
            // name.
            if (other.Servers.Contains(SQL_SERVER_NAME) && other.Servers.Count > 0)
            {
                Log.Warning("Merge(): nothing to merge.");
                return;
            }

            // Drops every entry, not only the placeholder, when this instance still holds the
            // template server.
            if (this.Servers.Contains(SQL_SERVER_NAME))
            {
                this.Servers.Clear();
                this.AccessIds.Clear();
                this.Databases.Clear();                
            }

            this.Servers.UnionWith(other.Servers);
            foreach (var server in other.Servers)
            {
                var name = server;
                int accessID = other.AccessIds[server];
                var databases = other.Databases[server];

                // Takes the other instance's access id and adds its databases to any already
                // listed. Example: here S has id 1 and {A}, and the other has S with id 3 and {B},
                // so S becomes id 3 with {A, B}.
                AddServer(name, accessID, databases);
            }

            foreach (var server in other.DeletedServers)
            {
                RemoveServer(server);
            }

            Save();
        }

        private void CheckIsInitialized()
        {
            if (!IsInitialized)
            {
                throw Log.Exception(new InvalidOperationException(
                    "LogInXmlFile must be initialized prior to calling " +
                    nameof(LoadServerDatabaseNames) + "(). Ensure that " +
                    nameof(Initialize) + "() has been called."));
            }
        }

        /// <summary>
        /// Rewrites loginFilePath from the in-memory maps only. Deleted servers are not written,
        /// and the login element gets no attributes.
        /// </summary>
        private void Save()
        {
            XElement login = new XElement("login");
            foreach (var name in Servers)
            {
                int id = AccessIds[name];
                var databases = Databases[name];
                login.Add(new XElement("server",
                    new XElement("accessID", id),
                    new XElement("name", name),
                    new XElement("databases",
                          from database in databases
                          select new XElement("database", database))));
            }

            XDocument doc = new XDocument(
                new XDeclaration("1.0", "utf-8", "yes"),
                new XComment("This file represents the log in server/database options"),
                login
            );

            using (XmlTextWriter writer = new XmlTextWriter(loginFilePath, Encoding.UTF8))
            {
                doc.Save(writer);
            }
        }

        private void AddServer(string server, int accessId, IEnumerable<string> databases)
        {
            Servers.Add(server);
            AccessIds[server] = accessId;

            if (!Databases.ContainsKey(server))
            {
                Databases[server] = new HashSet<string>();
            }
            Databases[server].UnionWith(databases);
        }

        private void RemoveServer(string server)
        {
            Servers.Remove(server);
            AccessIds.Remove(server);
            Databases.Remove(server);
        }

        private void RemoveDatabase(string server, string database)
        {
            Databases[server].Remove(database);
        }

        /// <summary>
        /// When LogIn.xml is absent from the chosen folder, a LogIn.xml in the process working
        /// folder is copied there with attributes reset to Normal, which clears read-only.
        /// Otherwise the template is written. An existing file is left untouched.
        /// </summary>
        private string GetLogInFile()
        {
            string workingFolderPath = LogInFileName;
            string appDataPath = Path.Combine(winRecsAppDataFolder, LogInFileName);

            if (!File.Exists(appDataPath))
            {
                if (File.Exists(workingFolderPath))
                {
                    File.Copy(workingFolderPath, appDataPath, true);
                    File.SetAttributes(appDataPath, FileAttributes.Normal);
                }
                else
                {
                    this.CreateLogInFileTemplate(appDataPath);
                }
            }

            return appDataPath;
        }

        /// <summary>
        /// Writes one server named SQL_SERVER_NAME with access id 1 and one database,
        /// WINRECS_DATABASE, in the layout that Initialize parses.
        /// </summary>
        private void CreateLogInFileTemplate(string filePath)
        {
            XDocument doc = new XDocument(
                new XDeclaration("1.0", "utf-8", "yes"),
                new XComment("This file represents the log in server/database options"),
                    new XElement("login",
                        new XElement("server",
                            new XElement("accessID", 1),
                            new XElement("name", SQL_SERVER_NAME),
                            new XElement("databases",
                                new XElement("database", WINRECS_DATABASE)
                            )
                        )
                    )
                );
            using (XmlTextWriter writer = new XmlTextWriter(filePath, Encoding.UTF8))
            {
                doc.Save(writer);
            }
        }

        /// <summary>
        /// Compares ordinally while ignoring case, and hashes the lower-invariant form so that, for
        /// example, "Srv" and "SRV" share a hash.
        /// </summary>
        private class CaseInsensitiveEqualityComparer : IEqualityComparer<string>
        {
            public bool Equals(string x, string y)
            {
                return x.Equals(y, StringComparison.OrdinalIgnoreCase);
            }

            public int GetHashCode(string obj)
            {
                return obj.ToLowerInvariant().GetHashCode();
            }
        }
    }
}
