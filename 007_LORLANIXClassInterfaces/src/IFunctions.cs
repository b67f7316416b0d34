/*
 * A disposable, enumerable function collection. Include returns an IFunction, and Execute takes
 * the same occurrence and verify level arguments as a single function's Execute.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IFunctions : System.Collections.Generic.IEnumerable<IFunction>,
                                  System.Collections.IEnumerable,
                                  System.IDisposable
    {
        IFunction Include(IFunction function);
        void Execute(int occurrenceNumber, eVerifyLevel verifyLevel);
    }
}
