/*
 * Edit "04 07 51" checks FK10307 together with FK10306 through the fiscal year's
 * AdmitByAmbulance_04_07_51.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_AdmitByAmbulance_04_07_51 : cEdit
    {
        public DAD_AdmitByAmbulance_04_07_51(IModule module, bool externalOccurrence = false) : base(module, "04 07 51", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // FK10307 comes before FK10306 here, the reverse of their numeric order, and must
            // match the rule method's parameters.
            factory?.AdmitByAmbulance_04_07_51(messages,
             Module.Fields["FK10307"].FieldEdit(1),
             Module.Fields["FK10306"].FieldEdit(1)
             );
        }

    }
}
