using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// History:    2024-10-17	Code Update for V24-25/
    ///             2024-07-30  Adjusted to the Edit Redesign since the code will now have an extra FY depended class. The Edit logic should be in one place per FY - X+1.
    /// </summary>
    /// <remarks>
    /// ACTIVE_DIS,ADM_DT,ADM_PROV,ADM_TMO,DIS_TMO,EXTERNAL_MOTHER_INDICATOR,HSP_FUNDING_SRC,NB_GEST_AGE_WEEKS,NB_TYPE,PROCEDURE_CD,POSTAL_CD,PROCEDURE_DT
    /// </remarks>
    public class NACRS_UnitPlasma_6602 : cEdit
    {
        public NACRS_UnitPlasma_6602 (IModule module, bool externalOccurrence) : base(module, "6602", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The plasma unit field FK30913 is checked together with the activity code. The
            // occurrence number is ignored, so every call gives the same outcome. A null result
            // from the factory for the fiscal year means no message is added.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.UnitPlasma_6602(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.Fields["FK30913"].FieldEdit());
        }

    }
}
