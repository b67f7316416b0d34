/*
 * Runs edit 45a15, which compares post admission comorbidity with problem. It chooses a
 * fiscal-year method set through NACRS_EditMethodFactory and calls ProblemCode_45a15 with the
 * client ID, the message sink, the occurrence number and FK30704 data.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCode_45a15 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// POST ADMISSION COMORBIDITY (NACRS_45a10) must not be congruent with PROBLEM (NACRS_43a03)             
        /// </summary>
        public NACRS_ProblemCode_45a15(IModule module, bool externalOccurrence) : base(module,  "45a15", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FieldEdit(1) and FieldEdits() both read FK30704, so the method gets a single entry
            // alongside the whole list. A null factory result leaves messages untouched.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a15(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30704"].FieldEdit(1), Module.Fields["FK30704"].FieldEdits());
        }
        #endregion
    }
}
