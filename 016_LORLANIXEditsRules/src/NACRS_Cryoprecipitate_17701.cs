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
    public class NACRS_Cryoprecipitate_17701 : cEdit
    {
        public NACRS_Cryoprecipitate_17701 (IModule module, bool externalOccurrence) : base(module, "17701", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The cryoprecipitate field FK30924 is checked together with the activity code. Each
            // call looks up the rule set again from the record's fiscal year. If none exists for
            // that year, the null-conditional call skips the rule silently.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Cryoprecipitate_17701(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.Fields["FK30924"].FieldEdit());
        }

    }
}
