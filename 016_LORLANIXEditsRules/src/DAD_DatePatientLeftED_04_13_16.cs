/*
 * Edit "04 13 16" checks FK10309 together with FK10310 through DatePatientLeftED_04_13_16; unlike
 * edit "04 13 08", it passes no state code.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_DatePatientLeftED_04_13_16 : cEdit
    {
        public DAD_DatePatientLeftED_04_13_16(IModule module, bool externalOccurrence = false) : base(module, "04 13 16", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Both fields are fetched only when a rule set exists for the year.
            factory?.DatePatientLeftED_04_13_16(messages,
             Module.Fields["FK10309"].FieldEdit(1),
             Module.Fields["FK10310"].FieldEdit(1)
             );
        }

    }
}
