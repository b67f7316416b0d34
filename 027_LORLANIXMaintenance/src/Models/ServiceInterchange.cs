/*
 * Maps LU_ProviderService_Interchange rows with the same keyless shape, both members required
 * whenever code creates an instance.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations.Schema;

namespace LORLANIX.Maintenance.Models;

[Table("LU_ProviderService_Interchange")]
public class ServiceInterchange
{
    [Column("RecordId")]
    public required int RecordId { get; set; }
    [Column("InterchangeCode")]
    public required string InterchangeCode { get; set; }
}
