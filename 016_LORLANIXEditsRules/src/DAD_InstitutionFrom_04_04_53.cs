/*
 * Edit "04 04 53" passes FK10304 and FK10903 to InstitutionFrom_04_04_53 in the rule set selected
 * by fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_InstitutionFrom_04_04_53 : cEdit
    {
        public DAD_InstitutionFrom_04_04_53(IModule module, bool externalOccurrence = false) : base(module, "04 04 53", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The second field, FK10903, is not used by any other edit in this group.
            factory?.InstitutionFrom_04_04_53(messages,
             Module.Fields["FK10304"].FieldEdit(1),
             Module.Fields["FK10903"].FieldEdit(1)
             );
        }

    }
}
