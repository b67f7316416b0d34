/*
 * Table contract with a long RecordId property and a single-row find by integer record id.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public interface ICachedRecordIdTable : ICachedTable
    {
        long RecordId { get; }

        ICachedRecordIdRow FindByRecordId(int recordId);
    }
}
