/*
 * Edit "04 13 17a" passes four fields, FK10309, FK10310, FK10302 and FK10303, to
 * DatePatientLeftED_04_13_17_A of the rule set for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_DatePatientLeftED_04_13_17_A : cEdit
    {
        public DAD_DatePatientLeftED_04_13_17_A(IModule module, bool externalOccurrence = false) : base(module, "04 13 17a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The first pair is the same as in edit "04 13 17b"; only the last two fields differ,
            // with FK10302 and FK10303 used here.
            factory?.DatePatientLeftED_04_13_17_A(messages,
             Module.Fields["FK10309"].FieldEdit(1),
             Module.Fields["FK10310"].FieldEdit(1),
             Module.Fields["FK10302"].FieldEdit(1),
             Module.Fields["FK10303"].FieldEdit(1)
             );
        }

    }
}
