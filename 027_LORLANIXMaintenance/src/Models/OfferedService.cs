/*
 * Maps rows of LU_ProviderServiceList. The context marks this type keyless, so EF Core only reads
 * it in queries and never tracks or saves instances.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations.Schema;

namespace LORLANIX.Maintenance.Models;

[Table("LU_ProviderServiceList")]
public class OfferedService
{
    [Column ("HospitalId")]
    public int? HospitalId { get; set; }
    [Column("Occurrence")]
    public int Occurrence { get; set; }
    [Column("ProviderServiceId")]
    public int ProviderServiceId { get; set; }
    [Column("ProviderId")]
    public int ProviderId { get; set; }
    [Column("ValidFrom")]
    public DateTime? ValidFrom { get; set; }
    [Column("ValidTo")]
    public DateTime? ValidTo { get; set; }
    /// <summary>
    /// The properties prefixed WR2 bind to columns spelled W2, so queries use these property names,
    /// not the column names.
    /// </summary>
    [Column("W2Code")]
    public int? WR2Code { get; set; }
    [Column("W2CodeI")]
    public int? WR2CodeI { get; set; }
    [Column("W2CodeA")]
    public int? WR2CodeA { get; set; }
    [Column("Type")]
    public int? Type { get; set; }
    [Column("ModuleType")]
    public int? ModuleType { get; set; }
}
