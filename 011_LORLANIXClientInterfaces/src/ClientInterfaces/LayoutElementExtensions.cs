/*
 * Casts an element to its incoming or outgoing interface, giving null instead of throwing when the
 * element is of the other kind.
 */
namespace LORLANIX.ClientInterfaces
{
    public static class LayoutElementExtensions
    {
        public static IIncomingLayoutElement AsIncomingElement( this ILayoutElement element )
        {
            return element as IIncomingLayoutElement;
        }

        public static IOutgoingLayoutElement AsOutgoingElement( this ILayoutElement element )
        {
            return element as IOutgoingLayoutElement;
        }
    }
}
