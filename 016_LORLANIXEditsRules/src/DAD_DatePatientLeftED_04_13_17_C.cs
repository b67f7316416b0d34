/*
 * Edit 04 13 17C forwards FieldEdit(1) of FK10309, FK10310, FK11404 and FK11405, in that order, to
 * the rule method picked by the record's fiscal year. The occurrence number is unused.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DatePatientLeftED_04_13_17_C : cEdit
    {
        /// <summary>
        /// externalOccurrence defaults to false, so the edit can be built from the module alone.
        /// </summary>
        public DAD_DatePatientLeftED_04_13_17_C(IModule module, bool externalOccurrence = false)
            : base(module, "04 13 17C", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DatePatientLeftED_04_13_17_C(
                    messages,
                    Module.Fields["FK10309"].FieldEdit(1),
                    Module.Fields["FK10310"].FieldEdit(1),
                    Module.Fields["FK11404"].FieldEdit(1),
                    Module.Fields["FK11405"].FieldEdit(1));
        }
    }
}
