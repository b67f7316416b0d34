using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// History:    2024-10-17	Code Update for V24-25/
    ///             2024-07-30  Adjusted to the Edit Redesign since the code will now have an extra FY depended class. The Edit logic should be in one place per FY - X+1.
    /// </summary>
    /// <remarks>
    /// ACTIVE_DIS,ADM_DT,ADM_PROV,ADM_TMO,DIS_TMO,EXTERNAL_MOTHER_INDICATOR,FISCAL_YEAR,HSP_FUNDING_SRC,PREV_SPONTANEOUS_ABORTIONS,POSTAL_CD
    /// </remarks>
    public class NACRS_PreviousSpontaneousAbortions_7101 : cEdit
    {
        public NACRS_PreviousSpontaneousAbortions_7101 (IModule module, bool externalOccurrence) : base(module, "7101", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The arguments are the activity code, the arrival date, FK31004, then FK30014, in
            // this order. Keep it matching the year-specific method, because swapping the fields
            // would still compile. If the factory returns null for the fiscal year, no message is
            // raised at all.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousSpontaneousAbortions_7101(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.ModuleElement.RecordElement[eRecordSettingKey.HSP_Arrival_dt], Module.Fields["FK31004"].FieldEdit(), Module.Fields["FK30014"].FieldEdit());
        }
    }
}
