/*
 * Entity for a row of etl.Interfaces: name, interface type, discovery and selection flags and
 * comments, plus optional lists of the interface's sources, transforms and targets.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace LORLANIX.ClientInterfaces.DataLayer;

[Table(name: "Interfaces", Schema = "etl")]
public class EtlInterface
{
    public int Id { get; set; }

    public string? Name { get; set; }
    public EtlInterfaceType InterfaceType { get; set; }

    public bool IsAutoDiscovery { get; set; }
    public bool IsUserSelected { get; set; }
    public string? Comments { get; set; }

    public IList<EtlSource>? Source { get; set; }
    public IList<EtlTransform>? Transforms { get; set; }
    public IList<EtlTarget>? Target { get; set; }
}
