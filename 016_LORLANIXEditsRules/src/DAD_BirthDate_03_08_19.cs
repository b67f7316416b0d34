/*
 * Edit "03 08 19" passes FK10109 and then FK10302 to BirthDate_03_08_19 in the rule set selected
 * by fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_BirthDate_03_08_19 : cEdit
    {
        public DAD_BirthDate_03_08_19(IModule module, bool externalOccurrence = false) : base(module, "03 08 19", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Edit "04 01 19" checks FK10302 alone; this edit adds FK10109 before it.
            factory?.BirthDate_03_08_19(messages,
             Module.Fields["FK10109"].FieldEdit(1),
             Module.Fields["FK10302"].FieldEdit(1)
             );
        }

    }
}
