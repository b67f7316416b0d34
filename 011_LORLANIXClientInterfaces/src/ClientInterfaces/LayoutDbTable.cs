/*
 * A typed table of layout rows; DbTable supplies storage and enumeration.
 */
namespace LORLANIX.ClientInterfaces
{
    public class LayoutDbTable : DbTable<LayoutDbRow>
    {
    }
}
