/*
 * A disposable, enumerable field list whose only lookup is by string key.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IFieldList : System.Collections.Generic.IEnumerable<IField>,
                                  System.Collections.IEnumerable,
                                  System.IDisposable
    {
        IField this[string key] { get; }
    }
}
