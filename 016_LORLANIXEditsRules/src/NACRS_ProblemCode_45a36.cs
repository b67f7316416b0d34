/*
 * Runs edit 45a36 by resolving the record's fiscal year to a method set in
 * NACRS_EditMethodFactory. It then hands ProblemCode_45a36 the client ID, the messages, the
 * occurrence number and all FK30704 field edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCode_45a36 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// Check MRDM v512 for details on 35, 36, 37, 38-sequential order of validation and filters
        /// </summary>
        public NACRS_ProblemCode_45a36(IModule module, bool externalOccurrence) : base(module,  "45a36", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The arguments match those of 45a35, 45a37 and 45a38. The null-conditional call adds
            // nothing when no method set exists for the fiscal year.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a36(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30704"].FieldEdits());
        }
        #endregion
    }
}
