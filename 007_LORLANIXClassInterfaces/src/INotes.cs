/*
 * A disposable note collection indexed by occurrence number, with a count, an update flag,
 * creation returning an int, deletion by occurrence and a ReSet taking a record ID.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface INotes : System.Collections.Generic.IEnumerable<INote>,
                              System.Collections.IEnumerable,
                              System.IDisposable
    {
        INote this[int occurrenceNumber] { get; }

        int Count { get; }
        bool IsUpdateValue { get; }
        int CreateOccurrence();
        void DeleteOccurrence(int occurence);
        void ReSet(long recordID);
    }
}
