/*
 * Edit "03 08 53" hands FK10109 and FK10302, in that order, to BirthDate_03_08_53 of the fiscal
 * year's rule set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_BirthDate_03_08_53 : cEdit
    {
        public DAD_BirthDate_03_08_53(IModule module, bool externalOccurrence = false) : base(module, "03 08 53", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Any findings are added to the same messages collection the caller passed in.
            factory?.BirthDate_03_08_53(messages,
             Module.Fields["FK10109"].FieldEdit(1),
             Module.Fields["FK10302"].FieldEdit(1)
             );
        }

    }
}
