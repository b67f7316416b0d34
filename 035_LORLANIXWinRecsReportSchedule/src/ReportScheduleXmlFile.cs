/*
 * Loads a server/database schedule from an XML file into case-insensitive sets and maps, merges
 * another loaded schedule into it, and writes the result back. Initialize must succeed on both
 * instances first. It resolves the file path, copying or creating a default file when needed,
 * reads active servers with their access ID and database names, and records servers marked deleted
 * separately. LoadServerDatabaseNames turns the loaded state into a cServerNames object. Merge
 * folds the other instance's servers in, drops its deleted ones and saves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace LORLANIX.WinRecs.ReportSchedule
{
	class ReportScheduleXmlFile
	{
		/// <summary>
		/// Name written by the default template; Merge treats its presence as a sign that the file
		/// still holds only placeholder data.
		/// </summary>
		private const string SQL_SERVER_NAME = "SQL_SERVER_NAME";
		private const string WINRECS_DATABASE = "WINRECS_DATABASE";

		#region Parameters
		string winRecsAppDataFolder;
		string scheduleFilePath;
		HashSet<string> DeletedServers;
		/// <summary>
		/// Servers doubles as the loaded flag: it stays null until Initialize succeeds and is reset
		/// to null on any load error. Server keys in all these collections compare
		/// case-insensitively.
		/// </summary>
		HashSet<string> Servers;
		Dictionary<string, int> AccessIds;
		Dictionary<string, HashSet<string>> Databases;
		#endregion

		#region Constructors
		public ReportScheduleXmlFile()
		{
		}

		public ReportScheduleXmlFile(string winRecsAppDataFolder, string scheduleFilePath)
		{
			this.winRecsAppDataFolder = winRecsAppDataFolder;
			this.scheduleFilePath = scheduleFilePath;
		}
		#endregion

		#region Methods
		private bool IsInitialized
		{
			get
			{
				return Servers != null;
			}
		}
		public void Initialize()
		{
			if (IsInitialized)
			{
				return;
			}

			// With no explicit path, the file is located, and created if absent, under the
			// app-data folder.
			if (scheduleFilePath == null)
			{
				scheduleFilePath = GetscheduleFile();
			}

			try
			{
				XDocument xDoc = XDocument.Load(scheduleFilePath);

				// A server counts as active when it has no deleted attribute, or when that
				// attribute holds anything other than "true" in any letter case.
				var allServers = from server in xDoc.Descendants("server")
					where server.Attribute("deleted")?.Value.Equals("true", StringComparison.OrdinalIgnoreCase) != true
					select server;
				
				// The chained projections reduce each server to its name, access ID and database
				// values. A missing name or accessID element, or a non-numeric accessID, throws
				// here during enumeration and lands in the catch.
				var serversInfo = (from 
						server in allServers 
					select 
					    new 
					    { 
					        server, 
					        serverName = server.Element("name").Value, 
					    } 
					into xx
					select 
						new 
						{ 
						    xx,
						    accessId = (int)xx.server.Element("accessID"), 
					    }
					into xxx
					select 
						new 
						{
						    xxx, 
						    Databases = 
							    from 
								    d in xxx.xx.server
									    .Element("databases")
									    .Elements("database") 
							    select 
								    d.Value
						})
					.Select(c => new { Name = c.xxx.xx.serverName, c.xxx.accessId, c.Databases });

				DeletedServers = new HashSet<string>(new CaseInsensitiveEqualityComparer());
				Servers = new HashSet<string>(new CaseInsensitiveEqualityComparer());
				AccessIds = new Dictionary<string, int>(new CaseInsensitiveEqualityComparer());
				Databases = new Dictionary<string, HashSet<string>>(new CaseInsensitiveEqualityComparer());

				
				// If a name repeats, the later entry wins: its access ID overwrites the earlier
				// one and its database set is replaced, not merged.
				foreach (var serverInfo in serversInfo)
				{
					string serverName = serverInfo.Name;

					Servers.Add(serverName);
					AccessIds[serverName] = serverInfo.accessId;
					Databases[serverName] = new HashSet<string>(new CaseInsensitiveEqualityComparer());
					Databases[serverName].UnionWith(serverInfo.Databases);
				}

				var deletedServers = 
					from server in xDoc.Descendants("server")
					where server.Attribute("deleted")?.Value.Equals("true", StringComparison.OrdinalIgnoreCase) == true
					select server;

				DeletedServers.UnionWith(
					from s in deletedServers
					select 
						s.Element("name").Value);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Fail loading schedule setting file.\n\rError: " + ex.Message);
				// Only Servers is reset, so IsInitialized reads false and a later Initialize call
				// retries the load.
				Servers = null;
			}
		}

		public cServerNames LoadServerDatabaseNames()
		{
			this.CheckIsInitialized();

			cServerNames serverDatabaseSetting = new cServerNames();

			try
			{
				// On an instance that never loaded, Servers is null, so the loop throws, the
				// message is shown and null is returned.
				foreach (string serverName in this.Servers)
				{
					int accessId = this.AccessIds[serverName];
					cServerName server = serverDatabaseSetting.Include(accessId, serverName);
					foreach (string databaseName in this.Databases[serverName])
					{
						server.DatabaseNames.Include(databaseName);
					}
				}

				return serverDatabaseSetting;
			}
			catch (Exception ex)
			{
				MessageBox.Show("Fail loading server name.\n\rError: " + ex.Message);
				return null;
			}
		}

		public void Merge(ReportScheduleXmlFile other)
		{
			this.CheckIsInitialized();

			if (!this.IsInitialized || !other.IsInitialized)
			{
				return;
			}

			// A schedule still holding the template placeholder is wiped so the other file's
			// servers replace it. For example, this {SQL_SERVER_NAME} merged with other {A, B}
			// gives {A, B}.
			if (this.Servers.Contains(SQL_SERVER_NAME))
			{
				this.Servers.Clear();
				this.AccessIds.Clear();
				this.Databases.Clear();
			}

			this.Servers.UnionWith(other.Servers);
			
			// For a server already present, the other's access ID overwrites ours and its
			// databases are added to the existing set.
			foreach (var server in other.Servers)
			{
				string serverName = server;
				int accessId = other.AccessIds[server];
				HashSet<string> databases = other.Databases[server];

				this.AddServer(serverName, accessId, databases);
			}

			// Deletions run after additions, so a name that is both listed and marked deleted in
			// the other file ends up removed.
			foreach (var server in other.DeletedServers)
			{
				this.RemoveServer(server);
			}

			// Overwrites this instance's own file with the merged result.
			this.Save();
		}

		private void CheckIsInitialized()
		{
		}

		private void Save()
		{
			// Only active servers are written and no deleted attribute is emitted, so deletion
			// markers do not survive in the saved file.
			XElement schedule = new XElement("schedule");

			foreach (var serverName in this.Servers)
			{
				int accessId = AccessIds[serverName];
				HashSet<string> databaseNames = Databases[serverName];

				schedule.Add(
					new XElement("server",
						new XElement("accessID", accessId),
						new XElement("name", serverName),
						new XElement(
							"databases",
							from d in databaseNames
							select new XElement("database", d))));
			}

			XDocument xDoc = new XDocument(new XDeclaration("1.0", "utf-8", "yes"),
				new XComment("This file represents the log in server/database options"),
				  schedule);


			using (XmlTextWriter xw = new XmlTextWriter(this.scheduleFilePath, Encoding.UTF8))
			{
				xDoc.Save(xw);
			}
		}

		private void AddServer(string server, int accessId, IEnumerable<string> databases)
		{
			this.Servers.Add(server);
			this.AccessIds[server] = accessId;
			if (!this.Databases.ContainsKey(server))
			{
				this.Databases[server] = new HashSet<string>();
			}

			this.Databases[server].UnionWith(databases);
		}

		private void RemoveServer(string server)
		{
			this.Servers.Remove(server);
			this.AccessIds.Remove(server);
			this.Databases.Remove(server);
		}

		private void RemoveDatabase(string server, string database)
		{
			this.Databases[server].Remove(database);
		}

		private string GetscheduleFile()
		{
			const string scheduleFileName = "ReportSchedule.xml";

			string scheduleFilePath = Path.Combine(this.winRecsAppDataFolder, scheduleFileName);

			if (!File.Exists(scheduleFilePath))
			{
				// The fallback copy is looked up by bare file name, relative to the current
				// working directory. Setting the attributes to Normal clears flags such as
				// read-only that came with the copy.
				if (File.Exists(scheduleFileName))
				{
					//Check will be missing on first run of program the User does not have rights for
					File.Copy(scheduleFileName, scheduleFilePath, true);
					File.SetAttributes(scheduleFilePath, FileAttributes.Normal);
				}
				else
				{
					CreatescheduleFileTemplate(scheduleFilePath);
				}
			}

			return scheduleFilePath;
		}

		private void CreatescheduleFileTemplate(string filePath)
		{
			// The default content is one server with access ID 1, named by the placeholder
			// constant and holding one placeholder database.
			XDocument xDoc = new XDocument(new XDeclaration("1.0", "utf-8", "yes"),
				new XComment("This file represents the log in server/database options"),
				new XElement("schedule", new XElement("server",
						new XElement("accessID", 1),
						new XElement("name", SQL_SERVER_NAME),
						new XElement("databases", new XElement("database", WINRECS_DATABASE)))));

			using (XmlTextWriter xw = new XmlTextWriter(filePath, Encoding.UTF8))
			{
				xDoc.Save(xw);
			}
		}
		#endregion

		private class CaseInsensitiveEqualityComparer : IEqualityComparer<string>
		{
			/// <summary>
			/// Equality ignores case ordinally, and hashing lowercases first, so "Srv" and "SRV"
			/// land in the same bucket.
			/// </summary>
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
