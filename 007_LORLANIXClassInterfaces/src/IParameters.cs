/*
 * A disposable, enumerable parameter collection whose only own member is Include, which takes one
 * parameter.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IParameters : System.Collections.Generic.IEnumerable<IParameter>,
                                   System.Collections.IEnumerable,
                                   System.IDisposable
    {
        void Include(IParameter parameter);
    }
}
