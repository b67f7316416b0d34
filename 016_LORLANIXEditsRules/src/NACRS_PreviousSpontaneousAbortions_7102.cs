/*
 * Edit 7102 passes the activity code and the FK31004 value to the rule method picked by the
 * record's fiscal year. Unlike edit 7101, it sends no arrival date and no FK30014 value.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// History:    2024-10-17	Code Update for V24-25/
    /// </summary>
    /// <remarks>
    /// ACTIVE_DIS,ADM_DT,ADM_PROV,ADM_TMO,ADVR_HLTH_CND_AFF_SITN,DIS_TMO,EXTERNAL_MOTHER_INDICATOR,HSP_FUNDING_SRC,PREV_SPONTANEOUS_ABORTIONS,POSTAL_CD
    /// </remarks>
    public class NACRS_PreviousSpontaneousAbortions_7102 : cEdit
    {
        public NACRS_PreviousSpontaneousAbortions_7102 (IModule module, bool externalOccurrence) : base(module, "7102", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If the factory returns null for that year, the check is skipped.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousSpontaneousAbortions_7102(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.Fields["FK31004"].FieldEdit());
        }
    }
}
