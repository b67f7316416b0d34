using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// History:    2024-10-17	Code Update for V24-25/
    /// </summary>
    /// <remarks>
    /// ACTIVE_DIS,ADM_DT,ADM_PROV,ADM_TMO,ADVR_HLTH_CND_AFF_SITN,PREV_FULL_TERM_DELS_BY_SING_VAGINAL_DEL,DIS_TMO,EXTERNAL_MOTHER_INDICATOR,HSP_FUNDING_SRC,POSTAL_CD
    /// </remarks>
    public class NACRS_PreviousTermDeliveries_6902 : cEdit
    {
        public NACRS_PreviousTermDeliveries_6902 (IModule module, bool externalOccurrence) : base(module, "6902", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The field passed is FK31002, the previous term deliveries key that rule 6901 uses.
            // Only the activity code goes with it. A null rule set skips the check.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTermDeliveries_6902(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.Fields["FK31002"].FieldEdit());
        }
    }
}
