/*
 * NewRow makes LookUpInterfaceTable produce LookUpInstitutionInterchangeRow objects, one for each
 * raw value array it is handed.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpInstitutionInterchangeTable : LookUpInterfaceTable<LookUpInstitutionInterchangeRow>
    {
        public override LookUpInstitutionInterchangeRow NewRow(object[] values)
        {
            return new LookUpInstitutionInterchangeRow(values);
        }
    }
}
