using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 45a06 checks that FK30704 occurrences run in sequence.
    /// </summary>
    public class NACRS_ProblemCode_45a06 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// POST ADMISSION COMORBIDITY LIST TYPE (NACRS_45a04) must be sequential with POST ADMISSION COMORBIDITY LIST TYPE (NACRS_45a04)
        /// </summary>
        public NACRS_ProblemCode_45a06(IModule module, bool externalOccurrence) : base(module,  "45a06", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // ContextOccurrence is stored as a string and parsed to an integer here. The rule
            // method gets both the current and the context occurrence, plus the whole FK30704
            // list. A null rule set skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a06(messages, occurrenceNumber, cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.ContextOccurrence]), Module.Fields["FK30704"].FieldEdits());
        }
        #endregion
    }
}
