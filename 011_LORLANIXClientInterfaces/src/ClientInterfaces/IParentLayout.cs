/*
 * An empty public class; it declares no members or behavior.
 */
namespace LORLANIX.ClientInterfaces
{
    public class IParentLayout
    {
    }
}
