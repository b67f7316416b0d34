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
    public class NACRS_AutologousBloodTransfusion_6303 : cEdit
    {
        public NACRS_AutologousBloodTransfusion_6303 (IModule module, bool externalOccurrence) : base(module, "6303", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This has the same single-field shape as rule 6302 and also uses FK30923, but it goes
            // to its own year-specific method. Keep the edit number in the constructor and the
            // method name paired, because messages are reported under the base class code.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AutologousBloodTransfusion_6303(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.Fields["FK30923"].FieldEdit());
        }
    }
}
