/*
 * Runs edit 45a25, the fiscal-year and DB mask check on the problem code. It selects a method set
 * from NACRS_EditMethodFactory by fiscal year and forwards the client ID, messages, occurrence
 * number and FK30704 field edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCode_45a25 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// PROBLEM (NACRS_43a03) must be an acceptable value for the FY and DB mask
        /// </summary>
        public NACRS_ProblemCode_45a25(IModule module, bool externalOccurrence) : base(module,  "45a25", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the FK30704 collection is passed, not a single entry. When Create returns null,
            // ProblemCode_45a25 is never called.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a25(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30704"].FieldEdits());
        }
        #endregion
    }
}
