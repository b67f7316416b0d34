/*
 * Edit "04 05 05b" hands FK10305's FieldEdit(1) alone to the fiscal year's
 * AdmissionCategory_04_05_05_B, with no record settings involved.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_AdmissionCategory_04_05_05_B : cEdit
    {
        public DAD_AdmissionCategory_04_05_05_B(IModule module, bool externalOccurrence = false) : base(module, "04 05 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            // The rule set is looked up again on every Validate call; nothing is cached from one
            // call to the next.
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            factory?.AdmissionCategory_04_05_05_B(messages,
             Module.Fields["FK10305"].FieldEdit(1)
             );
        }

    }
}
