/*
 * NewRow makes LookUpInterfaceTable produce LookUpCCRTPROTOCOLInterchangeRow objects, one for each
 * raw value array it is handed.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpCCRTPROTOCOLInterchangeTable : LookUpInterfaceTable<LookUpCCRTPROTOCOLInterchangeRow>
    {
        public override LookUpCCRTPROTOCOLInterchangeRow NewRow(object[] values)
        {
            return new LookUpCCRTPROTOCOLInterchangeRow(values);
        }
    }
}
