/*
 * Runs edit 45a46, a date-range check on post admission comorbidity. The record's fiscal year
 * picks a method set in NACRS_EditMethodFactory, and ProblemCode_45a46 gets the client ID, the
 * message sink, the occurrence number and the FK30704 field edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCode_45a46 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// POST ADMISSION COMORBIDITY (NACRS_45a10) must be within the applicable DB date range
        /// </summary>
        public NACRS_ProblemCode_45a46(IModule module, bool externalOccurrence) : base(module,  "45a46", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The arguments match 45a42's, but ProblemCode_45a46 is called instead. The ?.
            // operator stops the call when Create returns null.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a46(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30704"].FieldEdits());
        }
        #endregion
    }
}
