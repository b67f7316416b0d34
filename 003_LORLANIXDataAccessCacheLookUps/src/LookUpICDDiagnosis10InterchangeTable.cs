/*
 * Table of diagnosis interchange rows; NewRow builds each row from one positional value array.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpICDDiagnosis10InterchangeTable : LookUpInterfaceTable<LookUpICDDiagnosis10InterchangeRow>, ICachedLookUpInterfaceTable
    {
        public override LookUpICDDiagnosis10InterchangeRow NewRow(object[] values)
        {
            return new LookUpICDDiagnosis10InterchangeRow(values);
        }
    }
}
