/*
 * Runs edit 45a37. It uses the record's fiscal year to get a method set from
 * NACRS_EditMethodFactory and calls ProblemCode_45a37 with the client ID, the message sink, the
 * occurrence number and the FK30704 field edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCode_45a37 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// Check MRDM v512 for details on 35, 36, 37, 38-sequential order of validation and filters
        /// </summary>
        public NACRS_ProblemCode_45a37(IModule module, bool externalOccurrence) : base(module,  "45a37", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is forwarded unchanged, as in the sibling 45a35, 45a36 and 45a38
            // edits. A null result from Create makes this line a no-op.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a37(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30704"].FieldEdits());
        }
        #endregion
    }
}
