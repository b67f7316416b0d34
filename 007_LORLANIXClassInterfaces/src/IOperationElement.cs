/*
 * A set of bool flags keyed by eOperationElement, enumerable by key, which can import another such
 * set.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IOperationElement : System.Collections.Generic.IEnumerable<eOperationElement>,
                                         System.Collections.IEnumerable
    {
        bool this[eOperationElement key] { get; set; }
        void Import(IOperationElement operationElements);
    }
}
