/*
 * Edit "04 13 19a" passes FK10309 and FK10302 to DatePatientLeftED_04_13_19_A in the rule set
 * selected by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_DatePatientLeftED_04_13_19_A : cEdit
    {
        public DAD_DatePatientLeftED_04_13_19_A(IModule module, bool externalOccurrence = false) : base(module, "04 13 19a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Edit "04 13 19b" takes the same first field but uses FK10402 in place of FK10302.
            factory?.DatePatientLeftED_04_13_19_A(messages,
             Module.Fields["FK10309"].FieldEdit(1),
             Module.Fields["FK10302"].FieldEdit(1)
             );
        }

    }
}
