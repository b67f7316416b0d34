namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// Builds VALREFEN interchange rows from value arrays.
    /// </summary>
    public class LookUpICDDiagnosisVALREFENInterchangeTable : LookUpInterfaceTable<LookUpICDDiagnosisVALREFENInterchangeRow>, ICachedLookUpInterfaceTable
    {
        public override LookUpICDDiagnosisVALREFENInterchangeRow NewRow(object[] values)
        {
            return new LookUpICDDiagnosisVALREFENInterchangeRow(values);
        }
    }
}
