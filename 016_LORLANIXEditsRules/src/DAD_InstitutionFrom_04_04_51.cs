/*
 * Edit "04 04 51" passes FK10304 and FK10306 to InstitutionFrom_04_04_51 of the fiscal year's rule
 * set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_InstitutionFrom_04_04_51 : cEdit
    {
        public DAD_InstitutionFrom_04_04_51(IModule module, bool externalOccurrence = false) : base(module, "04 04 51", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // FK10304 stays first, as in every InstitutionFrom edit here; the second field varies
            // by edit.
            factory?.InstitutionFrom_04_04_51(messages,
             Module.Fields["FK10304"].FieldEdit(1),
             Module.Fields["FK10306"].FieldEdit(1)
             );
        }

    }
}
