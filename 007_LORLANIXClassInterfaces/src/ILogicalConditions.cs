/*
 * A disposable, enumerable condition collection with a count and lookup by string key. Its Include
 * takes a condition and returns nothing.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface ILogicalConditions : System.Collections.Generic.IEnumerable<ILogicalCondition>,
                                          System.Collections.IEnumerable,
                                          System.IDisposable
    {
        int Count { get; }
        ILogicalCondition this[string key] { get; }

        void Include(ILogicalCondition logicalCondition);
    }
}
