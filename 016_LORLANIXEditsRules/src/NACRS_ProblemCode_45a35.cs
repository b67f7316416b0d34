/*
 * Runs edit 45a35 through the fiscal-year method set returned by NACRS_EditMethodFactory. It
 * passes ProblemCode_45a35 the client ID, the message sink, the occurrence number and the FK30704
 * field edit collection.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCode_45a35 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// Check MRDM v512 for details on 35, 36, 37, 38-sequential order of validation and filters
        /// </summary>
        public NACRS_ProblemCode_45a35(IModule module, bool externalOccurrence) : base(module,  "45a35", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Edits 45a35 to 45a38 pass identical arguments and differ only in the factory method
            // they call. A null factory result skips this one.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a35(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30704"].FieldEdits());
        }
        #endregion
    }
}
