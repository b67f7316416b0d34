/*
 * Stores folders of files as zipped blobs in a SQL Server table and restores them.
 * TryCompressAndStore zips a folder into TempLocation and saves the bytes under a name, tagged
 * with the version read from W3_Version. TryFetchAndExtract writes the newest saved blob for that
 * name back to TempLocation and unzips it into a target folder. Both methods wipe and recreate
 * TempLocation at the start, delete it at the end, create any missing tables first, and turn
 * exceptions into a (false, message) result.
 */
using LORLANIX.Assembly.Data;
using LORLANIX.Assembly.Models;
using LORLANIX.DataAccess;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System;
using System.IO;
using System.Linq;

namespace LORLANIX.Assembly;

public static class AssemblyManager
{
    private static readonly string ConnectionString = cDataAccess.GetInstance().ConnectionString;
    /// <summary>
    /// Returns one row when dbo.NET_Assemblies exists and no rows when it does not, so
    /// ExecuteScalar gives null for a missing table.
    /// </summary>
    private static readonly string TableExists = @"
        SELECT      1               AS  Value 
        FROM        sys.tables      AS  T
        INNER JOIN  sys.schemas     AS  S 
        ON          T.schema_id     =   S.schema_id
        WHERE       S.Name          =   'dbo' 
        AND         T.Name          =   'NET_Assemblies'";

    private static readonly DbContextOptions Options = new DbContextOptionsBuilder().
                                                        UseSqlServer(ConnectionString).Options;

    /// <summary>
    /// Shared by both methods and deleted by each of them, so concurrent calls would remove each
    /// other's files.
    /// </summary>
    public static readonly string TempLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                                                              "LORLANIX",
                                                              "TEMP");

    public static (bool, string) TryFetchAndExtract(string assemblyName, string extractLocation)
    {
        var isSuccess = false;
        var errorMessage = string.Empty;
        try
        {
            if (!Directory.Exists(extractLocation))
                Directory.CreateDirectory(extractLocation);
            // Deleting and then recreating the folder means the zip written below always lands in
            // a new, empty directory.
            if (Directory.Exists(TempLocation))
                Directory.Delete(TempLocation, true);
            if (!Directory.Exists(TempLocation))
                Directory.CreateDirectory(TempLocation);
            var fullName = Path.Combine(TempLocation, $"{assemblyName}.zip");
            using AssemblyDbContext db = new(Options);
            // EnsureCreated does nothing when the database already exists, so the table check
            // below still creates tables that are missing from an existing database.
            db.Database.EnsureCreated();
            using var tableExists = db.Database.GetDbConnection().CreateCommand(); tableExists.CommandText = TableExists; db.Database.OpenConnection();
            if (tableExists.ExecuteScalar() == null)
                db.Database.GetService<IRelationalDatabaseCreator>().CreateTables();
            // Picks the row with the highest Version for this name. First throws when no row
            // matches, and the catch turns that into an error message.
            var data = db.Assemblies.OrderByDescending(a => a.Version)
                                    .Where(a => a.Name == assemblyName)
                                    .First().Data;
            using (BinaryWriter writer = new(File.OpenWrite(fullName)))
                writer.Write(data);
            // Entries with an empty Name are folder entries. Their folders are created but nothing
            // is extracted, and existing files are overwritten.
            using (var archive = ZipFile.OpenRead(fullName))
                foreach (var entry in archive.Entries)
                { Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(extractLocation, entry.FullName))); if (entry.Name.Length > 0) entry.ExtractToFile(Path.Combine(extractLocation, entry.FullName), true); }
            isSuccess = true;
        }
        catch (Exception e)
        {
            isSuccess = false;
            errorMessage = e.Message;
        }
        // This runs after both success and failure, so no temporary zip is left behind.
        if (Directory.Exists(TempLocation))
            Directory.Delete(TempLocation, true);
        return (isSuccess, errorMessage);
    }

    public static (bool, string) TryCompressAndStore(string sourceDirectory, string assemblyName)
    {
        var isSuccess = false;
        var errorMessage = string.Empty;
        try
        {
            if (Directory.Exists(TempLocation))
                Directory.Delete(TempLocation, true);
            if (!Directory.Exists(TempLocation))
                Directory.CreateDirectory(TempLocation);
            // The EndsWith filter keeps only names that really end in .pdb, because a three-letter
            // pattern can also match longer extensions. These files are deleted from the source
            // folder itself, not from a copy.
            var files = Directory.GetFiles(sourceDirectory, "*.pdb")
                                    .Where(item => item.EndsWith(".pdb"));
            foreach (var file in files) File.Delete(file);
            // The zip is built in TempLocation, outside sourceDirectory, so it is not packed into
            // itself.
            var fullName = Path.Combine(TempLocation, $"{assemblyName}.zip");
            ZipFile.CreateFromDirectory(sourceDirectory, fullName);
            using AssemblyDbContext db = new(Options);
            db.Database.EnsureCreated();
            using var tableExists = db.Database.GetDbConnection().CreateCommand(); tableExists.CommandText = TableExists; db.Database.OpenConnection();
            if (tableExists.ExecuteScalar() == null)
                db.Database.GetService<IRelationalDatabaseCreator>().CreateTables();
            // Every stored blob takes its version from the first W3_Version row. An empty table
            // makes First throw.
            var version = db.W3_Versions.First().Version;
            var newAssembly = new ByteStream(assemblyName, File.ReadAllBytes(fullName), version);
            // Removes older and equal-version copies of this name, so a re-store at the same
            // version replaces the row. SaveChanges applies the removals and the insert together.
            foreach (var oldAssembly in db.Assemblies.Where(a => a.Name == assemblyName && a.Version.CompareTo(version) <= 0))
                db.Remove(oldAssembly);
            _ = db.Assemblies.Add(newAssembly);
            _ = db.SaveChanges();
            isSuccess = true;
        }
        catch (Exception e)
        {
            isSuccess = false;
            errorMessage = e.Message;
        }
        if (Directory.Exists(TempLocation))
            Directory.Delete(TempLocation, true);
        return (isSuccess, errorMessage);

    }


}
