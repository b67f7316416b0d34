/*
 * Mirrors the source mapping classes for the output side, with the same per-kind position fields.
 * None of these classes carries a Table attribute. Each target mapping also holds a RecodeId next
 * to its interface and target ids.
 */
namespace LORLANIX.ClientInterfaces.DataLayer;

public class EtlTarget
{
    public int InterfaceId { get; set; }
    public EtlMappingType TargetType { get; set; }
}

/// <summary>
/// This abstract base holds the columns shared by all target mapping kinds; subclasses add only
/// their position fields.
/// </summary>
public abstract class EtlTargetMapping
{
    public int InterfaceId { get; set; }
    public int TargetId { get; set; }
    public int RecodeId { get; set; }
    public EtlMappingType TargetType { get; set; }

    public string? Name { get; set; }
    public string? Comments { get; set; }
}

public class EtlTargetMappingFixed : EtlTargetMapping
{
    public int FieldStart { get; set; }
    public int FieldLength { get; set; }
}

public class EtlTargetMappingDelimitted : EtlTargetMapping
{
    public int FieldIndex { get; set; }
}

public class EtlTargetMappingHL7 : EtlTargetMapping
{
    public string? Segment { get; set; }
    public int SetId { get; set; }
    public int FieldId { get; set; }
    public int FieldOcc { get; set; }
    public int Component { get; set; }
    public int SubComponent { get; set; }
    public int BatchRepeat { get; set; }
}

public class EtlTargetMappingWinRecs : EtlTargetMapping
{
    public int FieldId { get; set; }
    public int Occurrence { get; set; }
}

public class EtlTargetMappingDb : EtlTargetMapping
{
    public int FieldId { get; set; }
    public int Occurrence { get; set; }
}
