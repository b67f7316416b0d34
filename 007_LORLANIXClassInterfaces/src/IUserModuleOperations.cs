/*
 * An enumerable set of module operation entries that can also be read by module ID.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IUserModuleOperations : System.Collections.Generic.IEnumerable<IUserModuleOperation>,
                                             System.Collections.IEnumerable
    {
        IUserModuleOperation this[eModuleID key] { get; }
    }
}
