/*
 * Runs the sequence edit 47a06 on intervention codes. It picks an edit method set from
 * NACRS_EditMethodFactory by the record's fiscal year and passes it the message sink, the
 * occurrence number, the parsed context occurrence and every FK30704-style FK30806 field edit.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionCode_47a06 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// DIAGNOSTIC/THERAPEUTIC/INTERVENTION CODE (NACRS_47a06) must be sequential with DIAGNOSTIC/THERAPEUTIC/INTERVENTION CODE (NACRS_47a06)
        /// </summary>
        public NACRS_InterventionCode_47a06(IModule module, bool externalOccurrence) : base(module,  "47a06", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // ContextOccurrence is a record setting turned into an int by
            // cCommonMethods.ParseInteger and passed next to occurrenceNumber unchanged. The ?.
            // operator skips the call when Create returns null for that fiscal year.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_47a06(messages, occurrenceNumber, cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.ContextOccurrence]), Module.Fields["FK30806"].FieldEdits());
        }
        #endregion
    }
}
