/*
 * Stores a directory as a zip blob in SQL Server's NET_Assemblies table and restores it.
 * TryCompressAndStore zips the directory in a shared scratch folder, saves it under a name and
 * version and prunes older rows; TryFetchAndExtract unzips the highest-versioned blob for a name
 * to disk. ConnectionString must be set first, since Options reads it on each call. Errors return
 * as (false, message).
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;

using LORLANIX.Assembly.Data;
using LORLANIX.Assembly.Models;

using TemporaryAssemblyManager.Data;

using System.IO.Compression;
using System.Runtime.CompilerServices;

namespace TemporaryAssemblyManager
{
    public static class AssemblyManager
    {
        /// <summary>
        /// Yields 1 only when dbo.NET_Assemblies exists, so ExecuteScalar returns null when the
        /// table is missing.
        /// </summary>
        private static readonly string TableExists = @"
        SELECT      1               AS  Value 
        FROM        sys.tables      AS  T
        INNER JOIN  sys.schemas     AS  S 
        ON          T.schema_id     =   S.schema_id
        WHERE       S.Name          =   'dbo' 
        AND         T.Name          =   'NET_Assemblies'";
        public static readonly string TempLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "LORLANIX", "TEMP");
        public static readonly string FeedLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "LORLANIX", "Feed");
        public static string ConnectionString { get; set; } = string.Empty;

        private static DbContextOptions Options => new DbContextOptionsBuilder().UseSqlServer(AssemblyManager.ConnectionString).Options;

        public static (bool, string) TryFetchAndExtract(string assemblyName, string extractLocation)
        {
            bool success; string message = string.Empty;

            try
            {
                if (!Directory.Exists(extractLocation)) { Directory.CreateDirectory(extractLocation); }

                // Emptied first so a zip left by an earlier run cannot collide with this one.
                if (Directory.Exists(AssemblyManager.TempLocation)) { Directory.Delete(AssemblyManager.TempLocation, true); }
                if (!Directory.Exists(AssemblyManager.TempLocation)) { Directory.CreateDirectory(AssemblyManager.TempLocation); }

                string zipPath = Path.Combine(AssemblyManager.TempLocation, assemblyName + ".zip");
                using AssemblyDbContext assemblyDbContext = new(AssemblyManager.Options);
                assemblyDbContext.Database.EnsureCreated();

                // EnsureCreated does nothing to a database that already has tables, so the blob
                // table is checked separately.
                using var tableExists = assemblyDbContext.Database.GetDbConnection().CreateCommand(); tableExists.CommandText = TableExists; assemblyDbContext.Database.OpenConnection();
                if (tableExists.ExecuteScalar() == null)
                { ((IInfrastructure<IServiceProvider>)assemblyDbContext).GetService<IRelationalDatabaseCreator>().CreateTables(); }

                // Highest version for the name, ordered as text; First throws when none exists,
                // which ends in the catch.
                ByteStream byteStream = assemblyDbContext.Assemblies.OrderByDescending(a => a.Version).Where(a => a.Name == assemblyName).First();
                File.WriteAllBytes(zipPath, byteStream.Data);
                // Entries with an empty Name are folders and only get their directory created;
                // files overwrite existing ones.
                using (var archive = ZipFile.OpenRead(zipPath))
                    foreach (var entry in archive.Entries)
                    { Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(extractLocation, entry.FullName))); if (entry.Name.Length > 0) entry.ExtractToFile(Path.Combine(extractLocation, entry.FullName), true); }

                success = true;
            }
            catch (Exception ex)
            {
                success = false;
                message = ex.Message;
            }

            // Runs on both the success and failure paths so the scratch zip is removed.
            if (Directory.Exists(AssemblyManager.TempLocation)) { Directory.Delete(AssemblyManager.TempLocation, true); }
            return (success, message);
        }

        public static (bool, string) TryCompressAndStore(string sourceDirectory, string assemblyName, string versionOverride = "")
        {
            bool success; string message = string.Empty;
            
            try
            {
                if (Directory.Exists(AssemblyManager.TempLocation)) { Directory.Delete(AssemblyManager.TempLocation, true); }
                if (!Directory.Exists(AssemblyManager.TempLocation)) { Directory.CreateDirectory(AssemblyManager.TempLocation); }

                // Deletes .pdb files from the top level of the source directory itself; the
                // pattern also matches longer extensions like .pdbx, hence the EndsWith filter.
                foreach (string file in Directory.GetFiles(sourceDirectory, "*.pdb").Where(item => item.EndsWith(".pdb")))
                { File.Delete(file); }

                string zipPath = Path.Combine(AssemblyManager.TempLocation, assemblyName + ".zip");
                // CreateFromDirectory throws if the zip already exists, which the cleanup above
                // prevents.
                ZipFile.CreateFromDirectory(sourceDirectory, zipPath);
                using AssemblyDbContext assemblyDbContext = new(AssemblyManager.Options);
                assemblyDbContext.Database.EnsureCreated();

                using var tableExists = assemblyDbContext.Database.GetDbConnection().CreateCommand(); tableExists.CommandText = TableExists; assemblyDbContext.Database.OpenConnection();
                // Uses a context whose model holds only ByteStream, so CreateTables adds
                // NET_Assemblies and not W3_Version.
                if (tableExists.ExecuteScalar() == null)
                { ((IInfrastructure<IServiceProvider>)new OhNoAllHacksDbConnector(AssemblyManager.Options)).GetService<IRelationalDatabaseCreator>().CreateTables(); }

                // The first W3_Version row supplies the default version; an empty table throws.
                string version = assemblyDbContext.W3_Versions.First().Version;
                ByteStream byteStream = new(assemblyName, File.ReadAllBytes(zipPath), versionOverride != "" ? versionOverride : version);

                // Rows are pruned against the W3 version, not the override: with version "2.0",
                // existing "1.5" and "2.0" go and "3.0" stays.
                foreach (ByteStream stream in assemblyDbContext.Assemblies.Where(a => a.Name == assemblyName && a.Version.CompareTo(version) <= 0))
                { assemblyDbContext.Remove(stream); }

                assemblyDbContext.Assemblies.Add(byteStream);
                // Removals and the insert are saved in one call.
                assemblyDbContext.SaveChanges();

                success = true;
            }
            catch (Exception ex)
            {
                success = false;
                message = ex.Message;
            }

            if (Directory.Exists(AssemblyManager.TempLocation)) { Directory.Delete(AssemblyManager.TempLocation, true); }
            return (success, message);
        }
    }
}
