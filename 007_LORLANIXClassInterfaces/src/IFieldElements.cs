/*
 * An enumerable, disposable collection of field elements, indexed by occurrence number rather than
 * list position, with a count and a ReSet call.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IFieldElements : System.Collections.Generic.IEnumerable<IFieldElement>,
                                      System.Collections.IEnumerable,
                                      System.IDisposable
    {
        IFieldElement this[int occurrenceNumber] { get; }

        int Count { get; }

        void ReSet();
    }
}
