using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Ensure that Project Fields, Added Care Days, and Patient Care Stream fields are correctly populated.
    /// Need to make sure that '8888888' or '9999999' is not entered into int's on the enc ini form!
    /// </summary>
    public class DAD_ProjectFields_16_04_04 : cEdit
    {
        /// <summary>
        /// Registers this check under edit code "16 04 04".
        /// </summary>
        public DAD_ProjectFields_16_04_04(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "16 04 04", externalOccurrence)
        {
        }

        /// <summary>
        /// The rule set is chosen by the record's fiscal year. When none exists, the ?. skips the
        /// check and no message is written.
        /// </summary>
        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            // Passes the occurrence number through unchanged, unlike the joint-identifier checks,
            // which may replace it with 0. Every field is passed with all its occurrences, through
            // FieldEdits. The ten arguments are read by position, so the order from FK11703
            // through FK11714 must match the rule-set method.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectFields_16_04_04(messages, occurrenceNumber,
                // FAC (Facility Type - CMG Based)
                Module.Fields["FK11703"].FieldEdits(),
                Module.Fields["FK11706"].FieldEdits(), // ADC (Added Care Days)
                Module.Fields["FK11707"].FieldEdits(), // PCS1 (Patient Care Stream 1)
                Module.Fields["FK11708"].FieldEdits(), // PCS2 (Patient Care Stream 2)
                Module.Fields["FK11709"].FieldEdits(), // PCS3 (Patient Care Stream 3)
                Module.Fields["FK11710"].FieldEdits(), // PCS4 (Patient Care Stream 4)
                Module.Fields["FK11711"].FieldEdits(), // PCS5 (Patient Care Stream 5)
                Module.Fields["FK11712"].FieldEdits(), // PCS6 (Patient Care Stream 6)
                Module.Fields["FK11713"].FieldEdits(), // PCS7 (Patient Care Stream 7)
                Module.Fields["FK11714"].FieldEdits()); // PCS8 (Patient Care Stream 8)
        }
    }
}
