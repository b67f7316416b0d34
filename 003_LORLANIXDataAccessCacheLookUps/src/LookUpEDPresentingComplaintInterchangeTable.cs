/*
 * NewRow makes LookUpInterfaceTable produce LookUpEDPresentingComplaintInterchangeRow objects, one
 * for each raw value array it is handed.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpEDPresentingComplaintInterchangeTable : LookUpInterfaceTable<LookUpEDPresentingComplaintInterchangeRow>
    {
        public override LookUpEDPresentingComplaintInterchangeRow NewRow(object[] values)
        {
            return new LookUpEDPresentingComplaintInterchangeRow(values);
        }
    }
}
