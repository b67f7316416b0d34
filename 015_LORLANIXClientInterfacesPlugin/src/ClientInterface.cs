using LORLANIX.ClientInterfaces;

namespace LORLANIX.ClientInterfaces.Plugin;

/// <summary>
/// Wraps one interchange layout row as an IClientInterface; LayoutType is exposed as the enum name
/// string.
/// </summary>
internal class ClientInterface(LayoutType layoutType, int id, string name, string description) : IClientInterface
{
    private readonly LayoutType layoutType = layoutType;

    public string LayoutType
    {
        get { return layoutType.ToString(); }
    }

    public bool IsBatchIn => layoutType.IsBatchIn();

    public bool IsBatchOut => layoutType.IsBatchOut();

    /// <summary>
    /// Auto-batch is only the FixedAutoVisitBI and DelimitAutoVisitBI layouts; any other type, Unknown
    /// included, gives false.
    /// </summary>
    public bool IsAutoBatch => layoutType.OneOf(LORLANIX.ClientInterfaces.LayoutType.FixedAutoVisitBI, LORLANIX.ClientInterfaces.LayoutType.DelimitAutoVisitBI);

    public int Id { get; } = id;
    public string Name { get; } = name;
    public string Description { get; } = description;
}
