using System;
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Ensure that NACRS specific fields are correctly populated.
    /// Need to make sure that '8888888' or '9999999' is not entered into int's on the enc ini form!
    /// </summary>
    public class DAD_ProjectFields_16_13_05_B : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_ProjectFields_16_13_05_B"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_ProjectFields_16_13_05_B(ClassInterfaces.IModule module, bool externalOccurrence = false) : base(module, "16 13 05B", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate NACRS specific fields are correctly populated.
        /// </summary>
        /// <param name="occurrenceNumber">The occurrence number.</param>
        /// <param name="messages">The messages.</param>
        /// <remarks>
        /// Need to make sure that '8888888' or '9999999' is not entered into int's on the enc ini form!
        /// </remarks>
        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            // Registers under "16 13 05B". When no rule set exists for the record's fiscal year,
            // the ?. skips the check and no message is produced. The occurrence number is passed
            // through unchanged. FK10302 and FK10303 are passed as occurrence 1 only, and every
            // other field with all its occurrences. The argument list matches the 16 13 05A check
            // exactly. If one list changes without the other, the two edits will read different
            // fields. The order is positional and must match the rule-set method.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectFields_16_13_05_B(messages, occurrenceNumber,
                // FAC (Facility Type - CMG Based)
                Module.Fields["FK11703"].FieldEdits(),
                // 10.3.02 (Institution From) - DT
                Module.Fields["FK10302"].FieldEdit(1),
                // 10.3.03 (Institution To) - LD
                Module.Fields["FK10303"].FieldEdit(1),
                Module.Fields["FK11716"].FieldEdits(), // PSYADC (Psychiatric Added Care Days)
                Module.Fields["FK11717"].FieldEdits(), // IMC1 (Intensive Mental Health Care Day 1)
                Module.Fields["FK11718"].FieldEdits(), // IMC2 (Intensive Mental Health Care Day 2)
                Module.Fields["FK11719"].FieldEdits(), // IMC3 (Intensive Mental Health Care Day 3)
                Module.Fields["FK11720"].FieldEdits(), // IMC4 (Intensive Mental Health Care Day 4)
                Module.Fields["FK11723"].FieldEdits(), // PPCS1 (Primary Psychiatric Patient Care Stream 1)
                Module.Fields["FK11724"].FieldEdits(), // PPCS2 (Primary Psychiatric Patient Care Stream 2)
                Module.Fields["FK11725"].FieldEdits(), // PPCS3 (Primary Psychiatric Patient Care Stream 3)
                Module.Fields["FK11726"].FieldEdits(), // PPCS4 (Primary Psychiatric Patient Care Stream 4)
                Module.Fields["FK11727"].FieldEdits(), // SPCS1 (Second Patient Care Stream 1)
                Module.Fields["FK11728"].FieldEdits(), // SPCS2 (Second Patient Care Stream 2)
                Module.Fields["FK11729"].FieldEdits()); // MJRDED77
        }
    }
}
