/*
 * Row contract that adds an integer hospital link to a record-id row.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public interface ICachedLookUpHospitalLinkRow : ICachedRecordIdRow
    {
        int HospitalLink { get; }
    }
}
