/*
 * Describes where an ETL interface reads data from. EtlSource maps etl.Source, and each concrete
 * EtlSourceMapping subclass maps its own table for one layout kind. Each kind holds different
 * position data: start and length, a field index, segment and component numbers, or a field id
 * with an occurrence. Every mapping row carries its interface id, source id and mapping type.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace LORLANIX.ClientInterfaces.DataLayer;

[Table(name: "Source", Schema = "etl")]
public class EtlSource
{
    public int InterfaceId { get; set; }
    public EtlMappingType SourceType { get; set; }
}

/// <summary>
/// This abstract base has no Table attribute of its own; it only supplies the columns shared by
/// every source mapping table.
/// </summary>
public abstract class EtlSourceMapping
{
    public int InterfaceId { get; set; }
    public int SourceId { get; set; }
    public EtlMappingType SourceType { get; set; }

    public string? Name { get; set; }
    public string? Comments { get; set; }
}

[Table(name: "SourceMappingFixed", Schema = "etl")]
public class EtlSourceMappingFixed : EtlSourceMapping
{
    public int FieldStart { get; set; }
    public int FieldLength { get; set; }
}

[Table(name: "SourceMappingDelimitted", Schema = "etl")]
public class EtlSourceMappingDelimitted : EtlSourceMapping
{
    public int FieldIndex { get; set; }
}

[Table(name: "SourceMappingHL7", Schema = "etl")]
public class EtlSourceMappingHL7 : EtlSourceMapping
{
    public string? Segment { get; set; }
    public int SetId { get; set; }
    public int FieldId { get; set; }
    public int FieldOcc { get; set; }
    public int Component { get; set; }
    public int SubComponent { get; set; }
    public int BatchRepeat { get; set; }
}

[Table(name: "SourceMappingWinRecs", Schema = "etl")]
public class EtlSourceMappingWinRecs : EtlSourceMapping
{
    public int FieldId { get; set; }
    public int Occurrence { get; set; }
}

[Table(name: "SourceMappingDb", Schema = "etl")]
public class EtlSourceMappingDb : EtlSourceMapping
{
    public int FieldId { get; set; }
    public int Occurrence { get; set; }
}
