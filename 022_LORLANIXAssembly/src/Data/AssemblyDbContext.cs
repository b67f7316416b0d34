/*
 * Opens the blob table and the version table with options that AssemblyManager supplies.
 */
using Microsoft.EntityFrameworkCore;
using LORLANIX.Assembly.Models;

namespace LORLANIX.Assembly.Data;

internal class AssemblyDbContext : DbContext
{
    public AssemblyDbContext(DbContextOptions options) : base(options)
    {}
    public DbSet<ByteStream>    Assemblies  { get; set; }
    public DbSet<W3_Version>    W3_Versions { get; set; }
    /// <summary>
    /// Without a key, W3_Version rows can only be read, not tracked or saved.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder) => modelBuilder.Entity<W3_Version>().HasNoKey(); // [Keyless] (EF Core 5) in its EF Core 3.1 form
}
