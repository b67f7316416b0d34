/*
 * Contract for a recode that maps one string value to another.
 */
namespace LORLANIX.ClientInterfaces
{
    public interface IMappingRecode
    {
        string GetValue(string value);
    }
}
