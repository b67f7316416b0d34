using LORLANIX.ClassInterfaces;
using LORLANIX.Maintenance.Models;
using Microsoft.EntityFrameworkCore;

namespace LORLANIX.Maintenance.Data;

/// <summary>
/// The EF Core DbContext.
/// 
/// In this context a DbSet is defined for each table we query.
/// </summary>
internal class ProviderServiceDbContext : DbContext
{
  /// <summary>
  /// Each instance builds its own options from the connection string in IDataAccess. The
  /// five-second command timeout makes slow queries fail quickly instead of waiting for the
  /// default.
  /// </summary>
  public ProviderServiceDbContext(IDataAccess dataAccess) : base(
    new DbContextOptionsBuilder().UseSqlServer(
      dataAccess.ConnectionString,
      options => options.CommandTimeout(5)
      ).Options)
  {
  }

  /// <summary>
  /// EF Core fills these DbSet properties when the context is constructed, so they need no
  /// initializers.
  /// </summary>
  public DbSet<Provider> Providers { get; set; }

  public DbSet<ProviderInterchange> ProviderInterchanges { get; set; }

  public DbSet<ServiceInterchange> ServiceInterchanges { get; set; }

  public DbSet<OfferedService> OfferedServices { get; set; }

  public DbSet<SupportedService> SupportedServices { get; set; }

  public DbSet<LU_Maintenance> Maintenances { get; set; }

  // [Keyless] (EF Core 5) in its EF Core 3.1 form
  protected override void OnModelCreating(ModelBuilder modelBuilder)
  {
    modelBuilder.Entity<ProviderInterchange>().HasNoKey();
    modelBuilder.Entity<ServiceInterchange>().HasNoKey();
    modelBuilder.Entity<OfferedService>().HasNoKey();
  }

}
