/*
 * Holds a table name and occurrence number, both set once through the internal constructor and
 * exposed read-only, describing which occurrence of which table is to be deleted.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    public class cFieldDeleteOccurrence : IFieldDeleteOccurrence
    {
        #region Constructors

        internal cFieldDeleteOccurrence(string tableName, int occurrenceNumber)
        {
            TableName = tableName;
            OccurrenceNumber = occurrenceNumber;
        }

        #endregion

        #region Public Properties

        public string TableName {  get; private set; } // Only allow get in public

        public int OccurrenceNumber { get; private set; } // Only allow get in public

        #endregion
    }
}
