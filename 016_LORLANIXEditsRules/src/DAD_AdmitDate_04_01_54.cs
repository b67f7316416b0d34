/*
 * Edit "04 01 54" passes three fields, FK10302, FK10109 and FK10306, to AdmitDate_04_01_54 of the
 * rule set for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_AdmitDate_04_01_54 : cEdit
    {
        public DAD_AdmitDate_04_01_54(IModule module, bool externalOccurrence = false) : base(module, "04 01 54", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // All three arguments bind by position; edit "03 08 54" uses the same fields in the
            // order FK10109, FK10306, FK10302.
            factory?.AdmitDate_04_01_54(messages,
             Module.Fields["FK10302"].FieldEdit(1),
             Module.Fields["FK10109"].FieldEdit(1),
             Module.Fields["FK10306"].FieldEdit(1)
             );
        }

    }
}
