/*
 * Row contract that adds a string interface code to a record-id row.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public interface ICachedLookUpInterfaceRow : ICachedRecordIdRow
    {
        string InterfaceCode { get; }
    }
}
