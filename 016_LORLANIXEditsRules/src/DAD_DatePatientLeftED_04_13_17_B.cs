/*
 * Edit "04 13 17b" checks FK10309 and FK10310 with FK10402 and FK10403 through
 * DatePatientLeftED_04_13_17_B of the fiscal year's rule set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    public class DAD_DatePatientLeftED_04_13_17_B : cEdit
    {
        public DAD_DatePatientLeftED_04_13_17_B(IModule module, bool externalOccurrence = false) : base(module, "04 13 17b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // These are four positional arguments; keep FK10309, FK10310, FK10402 and FK10403 in
            // this order to match the rule method.
            factory?.DatePatientLeftED_04_13_17_B(messages,
             Module.Fields["FK10309"].FieldEdit(1),
             Module.Fields["FK10310"].FieldEdit(1),
             Module.Fields["FK10402"].FieldEdit(1),
             Module.Fields["FK10403"].FieldEdit(1)
             );
        }

    }
}
