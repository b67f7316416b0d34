/*
 * Runs edit 15 15 05a by passing the record's MentalHealthFlag setting, the messages, the FK10903
 * edit set, and the index-1 entries of FK10306 and FK11614 to the rule object chosen by fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthLegalStatusUponArrivalToEd_15_15_05a : cEdit
    {
        /// <summary>
        /// externalOccurrence defaults to false, so this edit can be built from a module alone.
        /// </summary>
        public DAD_MentalHealthLegalStatusUponArrivalToEd_15_15_05a(IModule module, bool externalOccurrence = false)
            : base(module, "15 15 05a", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null from Create skips the flag read, the field lookups and the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthLegalStatusUponArrivalToEd_15_15_05a(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.MentalHealthFlag],
                Module.Fields["FK10903"].FieldEdits(),
                Module.Fields["FK10306"].FieldEdit(1),
                Module.Fields["FK11614"].FieldEdit(1)
                );
        }
    }
}
