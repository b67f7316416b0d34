/*
 * Edit "04 04 21" hands FK10304 alone to InstitutionFrom_04_04_21 in the rule set picked by fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_InstitutionFrom_04_04_21 : cEdit
    {
        public DAD_InstitutionFrom_04_04_21(IModule module, bool externalOccurrence = false) : base(module, "04 04 21", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // No rule set for the year means no lookup and no message from this edit.
            factory?.InstitutionFrom_04_04_21(messages,
             Module.Fields["FK10304"].FieldEdit(1)
             );
        }

    }
}
