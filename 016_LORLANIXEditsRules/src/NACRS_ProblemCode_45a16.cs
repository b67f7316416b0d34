/*
 * Runs edit 45a16, the date-range check on the problem code. The record's fiscal year selects a
 * method set from NACRS_EditMethodFactory, and ProblemCode_45a16 receives the client ID, messages,
 * the occurrence number and FK30704 field edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCode_45a16 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// PROBLEM (NACRS_43a03) must be within the applicable DB date range
        /// </summary>
        public NACRS_ProblemCode_45a16(IModule module, bool externalOccurrence) : base(module,  "45a16", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The single FK30704 entry at position 1 is passed beside the full collection. The
            // edit is skipped entirely when Create yields null for the fiscal year.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a16(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30704"].FieldEdit(1), Module.Fields["FK30704"].FieldEdits());
        }
        #endregion
    }
}
