/*
 * Maps LU_ProviderServices rows, exposed by the context's SupportedServices set, with a key on Id
 * stored in RecordID. It carries the same columns as Provider plus W2CodeI and W2CodeA, whose
 * property names match their columns, unlike OfferedService's WR2 names.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations.Schema;

namespace LORLANIX.Maintenance.Models;

[Table("LU_ProviderServices")]
public class SupportedService
{
    /// <summary>
    /// There is no DatabaseGenerated attribute here, but EF Core's convention still treats a single
    /// integer key as generated on insert.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Key]
    [Column("RecordID")]
    public int Id { get; set; }
    [Column("RegionId")]
    public int? RegionId { get; set; }
    [Column("HospitalId")]
    public int? HospitalId { get; set; }
    [Column("FilterLink")]
    public string? FilterLink { get; set; }
    [Column("UserCode")]
    public string? UserCode { get; set; }
    [Column("ValidateCode")]
    public string? ValidateCode { get; set; }
    [Column("UserDescription")]
    public string? UserDescription { get; set; }
    [Column("ValidateDescription")]
    public string? ValidateDescription { get; set; }
    [Column("LookUpNote")]
    public string? LookUpNote { get; set; }
    [Column("ValidFrom")]
    public DateTime? ValidFrom { get; set; }
    [Column("ValidTo")]
    public DateTime? ValidTo { get; set; }
    [Column("LORLANIX")]
    public int? LORLANIX { get; set; }
    [Column("W2Code")]
    public int? W2Code { get; set; }
    [Column("W2CodeI")]
    public int? W2CodeI { get; set; }
    [Column("W2CodeA")]
    public int? W2CodeA { get; set; }
    [Column("InterfaceOut")]
    public string? InterfaceOut { get; set; }
}
