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
    public class NACRS_AntiInhibitorCoagulantFEIBA_18201 : cEdit
    {
        public NACRS_AntiInhibitorCoagulantFEIBA_18201 (IModule module, bool externalOccurrence) : base(module, "18201", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The anti-inhibitor coagulant field FK30944 is checked together with the activity
            // code. Only this one field is read. If the factory has no rule set for the fiscal
            // year, the call is skipped and no message is produced.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AntiInhibitorCoagulantFEIBA_18201(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.Fields["FK30944"].FieldEdit());
        }
    }
}
