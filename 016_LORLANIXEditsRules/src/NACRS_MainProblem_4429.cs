/*
 * Runs edit 4429 on the main problem. It selects the fiscal year's method set from
 * NACRS_EditMethodFactory and passes it the message sink, the client ID, the FK30704 field edit at
 * position 1 and the full FK30704 collection.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_MainProblem_4429 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// MAIN PROBLEM (NACRS_4416) must be in the list for CCI to CIHI Project                                     
        /// </summary>
        public NACRS_MainProblem_4429(IModule module, bool externalOccurrence) : base(module,  "4429", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // No occurrence number is passed to MainProblem_4429. If Create returns null, the
            // null-conditional call does nothing and no message is added.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainProblem_4429(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], Module.Fields["FK30704"].FieldEdit(1), Module.Fields["FK30704"].FieldEdits());
        }
        #endregion
    }
}
