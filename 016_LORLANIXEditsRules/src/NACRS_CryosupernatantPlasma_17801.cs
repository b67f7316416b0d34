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
    public class NACRS_CryosupernatantPlasma_17801 : cEdit
    {
        public NACRS_CryosupernatantPlasma_17801 (IModule module, bool externalOccurrence) : base(module, "17801", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The cryosupernatant plasma field FK30928 is checked together with the activity code.
            // The occurrence number is not passed on, so the result is the same for each
            // occurrence. With no rule set for the fiscal year, nothing is reported.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CryosupernatantPlasma_17801(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.Fields["FK30928"].FieldEdit());
        }
    }
}
