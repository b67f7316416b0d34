/*
 * Edit "04 14 16" passes FK10310 and then FK10309 to TimePatientLeftED_04_14_16 of the fiscal
 * year's rule set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_TimePatientLeftED_04_14_16 : cEdit
    {
        public DAD_TimePatientLeftED_04_14_16(IModule module, bool externalOccurrence = false) : base(module, "04 14 16", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;

            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // FK10310 comes before FK10309 here, the reverse of edit "04 13 16"; the arguments
            // bind by position.
            factory?.TimePatientLeftED_04_14_16
                (
                    messages,
                    Module.Fields["FK10310"].FieldEdit(1),
                    Module.Fields["FK10309"].FieldEdit(1)
                );
        }
    }
}
