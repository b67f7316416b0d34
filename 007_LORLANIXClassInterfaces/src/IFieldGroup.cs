/*
 * An enumerable group of fields, reachable by string key, whose members share numbered occurrences
 * that callers test, load, create, delete and count.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IFieldGroup : System.Collections.Generic.IEnumerable<IField>,
                                   System.Collections.IEnumerable
    {
        IField this[string key] { get; }

        //GroupHeaderID
        int HeaderFieldID { get; }
        string Header { get; }
        IField OccurrenceField { get; }

        bool OccurrenceIsEmpty(int occurrenceNumber);
        bool OccurrenceExists(int occurrenceNumber);
        void LoadOccurrence(int occurrenceNumber);
        /// <summary>
        /// Creation and single deletion each have a plain form and a form with the simple flag, and
        /// every create and delete call returns an int.
        /// </summary>
        int CreateOccurrence();
        int CreateOccurrence(bool simple);
        int DeleteOccurrence(int occurrenceNumber);
        int DeleteOccurrence(int occurrenceNumber, bool simple);
        int DeleteOccurrences();
        int GetOccurrenceCount();
    }
}
