/*
 * Maps one row of the W3_Version table. AssemblyManager reads only its Version string, from the
 * first row, to stamp each stored assembly.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace LORLANIX.Assembly.Models;

[Table("W3_Version")]
[Keyless]
public class W3_Version
{
    public int MajorNum { get; set; }
    public int MinorNum { get; set; }
    public int BuildNum { get; set; }
    public int Revision { get; set; }
    public string Version { get; set; } = string.Empty;

    public string FullVersion { get; set; } = string.Empty;
    public string Build { get; set; } = string.Empty;
    public string? Grouper { get; set; }
    public string? CodeSmart { get; set; }
}
