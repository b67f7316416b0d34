/*
 * Runs edit 45a38 through NACRS_EditMethodFactory, which is keyed by the record's fiscal year.
 * ProblemCode_45a38 receives the client ID, the message sink, the occurrence number and every
 * FK30704 field edit.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCode_45a38 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// Check MRDM v512 for details on 35, 36, 37, 38-sequential order of validation and filters
        /// </summary>
        public NACRS_ProblemCode_45a38(IModule module, bool externalOccurrence) : base(module,  "45a38", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This is the same call shape as 45a35 to 45a37 with a different method name. If
            // Create returns null, the check and any message are skipped.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a38(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30704"].FieldEdits());
        }
        #endregion
    }
}
