/*
 * Maps PRVDR_LookUp rows with the same columns as SupportedService, minus its W2CodeI and W2CodeA.
 * Every value except Id is nullable and no string gets a default, so unlike LU_Maintenance a new
 * instance holds nulls until set.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations.Schema;

namespace LORLANIX.Maintenance.Models;

/// <summary>
/// Represents a row from PRVDR_LookUp.
/// </summary>
[Table("PRVDR_LookUp")]
public class Provider
{
    /// <summary>
    /// Marked as identity, so on insert EF Core leaves Id to the database and reads the generated
    /// RecordId back.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Key]
    [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
    [Column("RecordId")]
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
    [Column("InterfaceOut")]
    public string? InterfaceOut { get; set; }
}
