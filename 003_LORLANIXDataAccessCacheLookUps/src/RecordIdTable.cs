/*
 * Table with a unique one-to-one index on record id, so FindByRecordId returns a single row for
 * each id.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public abstract class RecordIdTable<T> : CachedTable<T> where T : RecordIdRow
    {
        private OneToOneIndex<int, T> recordIdIndex;

        public RecordIdTable()
        {
            recordIdIndex = IndexFactory.OneToOne(this, r => r.RecordId);
        }

        public T FindByRecordId(int recordId)
        {
            return recordIdIndex.Find(recordId);
        }
    }
}
