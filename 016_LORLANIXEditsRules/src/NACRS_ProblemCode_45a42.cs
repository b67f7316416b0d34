/*
 * Runs edit 45a42, the date-range check on post admission comorbidity. It selects the fiscal
 * year's method set from NACRS_EditMethodFactory and passes the client ID, messages, occurrence
 * number and FK30704 field edits to ProblemCode_45a42.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCode_45a42 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// POST ADMISSION COMORBIDITY (NACRS_45a10) must be within the applicable DB date range
        /// </summary>
        public NACRS_ProblemCode_45a42(IModule module, bool externalOccurrence) : base(module,  "45a42", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Unlike 45a16, this passes no single FK30704 entry, only the full collection. A null
            // factory result skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a42(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30704"].FieldEdits());
        }
        #endregion
    }
}
