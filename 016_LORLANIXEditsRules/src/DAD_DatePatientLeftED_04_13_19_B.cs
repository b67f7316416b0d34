/*
 * Edit "04 13 19b" checks FK10309 together with FK10402 via DatePatientLeftED_04_13_19_B of the
 * fiscal year's rule set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_DatePatientLeftED_04_13_19_B : cEdit
    {
        public DAD_DatePatientLeftED_04_13_19_B(IModule module, bool externalOccurrence = false) : base(module, "04 13 19b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // With no rule set for the year, neither field is read and no message is added here.
            factory?.DatePatientLeftED_04_13_19_B(messages,
             Module.Fields["FK10309"].FieldEdit(1),
             Module.Fields["FK10402"].FieldEdit(1)
             );
        }

    }
}
