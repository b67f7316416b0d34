/*
 * Edit "04 05 05c" checks two fields of one record together, passing FK10305 then FK10306 to the
 * fiscal year's AdmissionCategory_04_05_05_C, which reports through messages.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    public class DAD_AdmissionCategory_04_05_05_C : cEdit
    {
        public DAD_AdmissionCategory_04_05_05_C(IModule module, bool externalOccurrence = false) : base(module, "04 05 05c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Both fields bind by position, so swapping these two lines would feed each value to
            // the other parameter.
            factory?.AdmissionCategory_04_05_05_C(messages,
             Module.Fields["FK10305"].FieldEdit(1),
             Module.Fields["FK10306"].FieldEdit(1)
             );
        }

    }
}
