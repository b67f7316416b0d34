/*
 * Narrower context mapping only NET_Assemblies, so table creation through it leaves W3_Version
 * alone.
 */
using Microsoft.EntityFrameworkCore;

using LORLANIX.Assembly.Models;

namespace TemporaryAssemblyManager.Data
{
    internal class OhNoAllHacksDbConnector(DbContextOptions options) : DbContext(options)
    {
        public DbSet<ByteStream> Assemblies { get; set; }
    }
}
