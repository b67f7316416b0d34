/*
 * Row base that adds an integer hospital link to the record id.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public abstract class LookUpHospitalLinkRow : RecordIdRow, ICachedLookUpHospitalLinkRow
    {
        public int HospitalLink { get; protected set; }
    }
}
