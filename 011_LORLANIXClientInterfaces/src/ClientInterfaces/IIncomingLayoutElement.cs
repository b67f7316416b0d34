namespace LORLANIX.ClientInterfaces
{
    /// <summary>
    /// Layout element of an incoming layout: the record field is the mapping target.
    /// </summary>
    public interface IIncomingLayoutElement : ILayoutElement, IIncomingLayoutMapping
    {
    }

    /// <summary>
    /// Layout element of an outgoing layout: the record field is the mapping source.
    /// </summary>
    public interface IOutgoingLayoutElement : ILayoutElement, IOutgoingLayoutMapping
    {
    }
}
