/*
 * Maps etl.Transforms rows, which tie a source id to a target id within an interface, ordered by
 * ExecutionOrder and ArgOrder. EtlTranformMapping has no members.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace LORLANIX.ClientInterfaces.DataLayer;

[Table(name: "Transforms", Schema = "etl")]
public class EtlTransform
{
    public int InterfaceId { get; set; }
    public int TransformId { get; set; }
    public int TargetId { get; set; }
    public int ExecutionOrder { get; set; }
    public int SourceId { get; set; }
    public int ArgOrder { get; set; }
}

public class EtlTranformMapping
{
}
