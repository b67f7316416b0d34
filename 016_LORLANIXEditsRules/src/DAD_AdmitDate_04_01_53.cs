/*
 * Edit "04 01 53" checks FK10302 together with FK10109 via AdmitDate_04_01_53 of the fiscal year's
 * rule set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_AdmitDate_04_01_53 : cEdit
    {
        public DAD_AdmitDate_04_01_53(IModule module, bool externalOccurrence = false) : base(module, "04 01 53", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // FK10302 goes first and FK10109 second; edit "03 08 53" passes the same pair in the
            // opposite order.
            factory?.AdmitDate_04_01_53(messages,
             Module.Fields["FK10302"].FieldEdit(1),
             Module.Fields["FK10109"].FieldEdit(1)
             );
        }

    }
}
