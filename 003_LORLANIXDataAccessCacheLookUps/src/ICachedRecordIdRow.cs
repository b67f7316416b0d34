/*
 * Row contract that adds an integer record id to any cached row.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public interface ICachedRecordIdRow : ICachedRow
    {
        int RecordId { get; }
    }
}
