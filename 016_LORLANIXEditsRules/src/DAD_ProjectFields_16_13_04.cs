using System;
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Ensure that Project Fields, Added Care Days, and Patient Care Stream fields are correctly populated.
    /// Need to make sure that '8888888' or '9999999' is not entered into int's on the enc ini form!
    /// </summary>
    public class DAD_ProjectFields_16_13_04 : cEdit
    {
        /// <summary>
        /// Registers this check under edit code "16 13 04".
        /// </summary>
        public DAD_ProjectFields_16_13_04(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "16 13 04", externalOccurrence)
        {
        }

        /// <summary>
        /// When Create returns no rule set for the record's fiscal year, the ?. leaves this check
        /// without effect.
        /// </summary>
        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            // Passes the caller's occurrence number unchanged and all occurrences of each field.
            // The nine field arguments are read by position. FK11725 is the last argument, and the
            // rule-set method must expect it in that place.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectFields_16_13_04(messages, occurrenceNumber,
                // FAC (Facility Type - CMG Based)
                Module.Fields["FK11703"].FieldEdits(),
                Module.Fields["FK11716"].FieldEdits(), // PSYADC (Psychiatric Added Care Days)
                Module.Fields["FK11717"].FieldEdits(), // IMC1 (Intensive Mental Health Care Day 1)
                Module.Fields["FK11718"].FieldEdits(), // IMC2 (Intensive Mental Health Care Day 2)
                Module.Fields["FK11719"].FieldEdits(), // IMC3 (Intensive Mental Health Care Day 3)
                Module.Fields["FK11720"].FieldEdits(), // IMC4 (Intensive Mental Health Care Day 4)
                Module.Fields["FK11723"].FieldEdits(), // PPCS1 (Primary Psychiatric Patient Care Stream 1)
                Module.Fields["FK11724"].FieldEdits(), // PPCS2 (Primary Psychiatric Patient Care Stream 2)
                Module.Fields["FK11725"].FieldEdits()
                );
        }
    }
}
