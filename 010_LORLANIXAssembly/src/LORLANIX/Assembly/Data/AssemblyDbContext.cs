/*
 * Context over the stored blobs and version rows, connected through whatever options the caller
 * builds.
 */
using Microsoft.EntityFrameworkCore;

using LORLANIX.Assembly.Models;

namespace LORLANIX.Assembly.Data
{
    internal class AssemblyDbContext(DbContextOptions options) : DbContext(options)
    {
        public DbSet<ByteStream> Assemblies { get; set; }
        public DbSet<W3_Version> W3_Versions { get; set; }
    }
}
