/*
 * Maps rows of the LU_Maintenance table, read through the context's Maintenances set, and binds
 * each property to its column by attribute. Non-nullable strings start as empty strings, so a
 * newly built instance never holds null in them.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace LORLANIX.Maintenance.Models;

[Table("LU_Maintenance")]
public class LU_Maintenance
{
    /// <summary>
    /// With no Key attribute, EF Core takes Id as the primary key by its naming convention, stored
    /// in RecordID.
    /// </summary>
    [Column("RecordID")]
    public int Id { get; set; }

    [Column("RegionId")]
    public int? RegionId { get; set; }

    [Column("HospitalId")]
    public int? HospitalId { get; set; }

    [Column("FilterLink")]
    public string FilterLink { get; set; } = "";

    [Column("ValidFrom")]
    public DateTime? ValidFrom { get; set; }

    [Column("ValidTo")]
    public DateTime? ValidTo { get; set; }

    [Column("LookUpID")]
    public string? LookUpID { get; set; }

    [Column("UserCode")]
    public string UserCode { get; set; } = "";

    [Column("ValidateCode")]
    public string ValidateCode { get; set; } = "";

    [Column("UserDescription")]
    public string UserDescription { get; set; } = "";

    [Column("ValidateDescription")]
    public string ValidateDescription { get; set; } = "";

    [Column("LookUpNote")]
    public string LookUpNote { get; set; } = "";

    [Column("InterfaceOut")]
    public string InterfaceOut { get; set; } = "";
}
