/*
 * A typed table of layout list rows; DbTable supplies storage and enumeration.
 */
namespace LORLANIX.ClientInterfaces
{
    public class LayoutListDbTable : DbTable<LayoutListDbRow>
    {
    }
}
