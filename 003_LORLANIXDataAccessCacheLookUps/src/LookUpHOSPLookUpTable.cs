/*
 * Table of HOSP lookup rows; NewRow builds each row from a positional value array.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpHOSPLookUpTable : RecordIdTable<LookUpHOSPLookUpRow>
    {
        public override LookUpHOSPLookUpRow NewRow(object[] values)
        {
            return new LookUpHOSPLookUpRow(values);
        }
    }
}
