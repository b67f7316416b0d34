/*
 * Maps PRVDR_Interchange rows as keyless pairs; required makes any initializer set both the record
 * id and the code.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations.Schema;

namespace LORLANIX.Maintenance.Models;

[Table("PRVDR_Interchange")]
public class ProviderInterchange
{
    [Column("RecordId")]
    public required int RecordId { get; set; }
    [Column("InterchangeCode")]
    public required string InterchangeCode { get; set; }
}
