/*
 * Edit "04 13 08" passes the record's state code, then FK10309 and FK10310, to
 * DatePatientLeftED_04_13_08 of the fiscal year's rule set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_DatePatientLeftED_04_13_08 : cEdit
    {
        public DAD_DatePatientLeftED_04_13_08(IModule module, bool externalOccurrence = false) : base(module, "04 13 08", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The state code comes from the record's settings rather than from Fields, and it must
            // stay the first argument after messages.
            factory?.DatePatientLeftED_04_13_08(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.StateCode],
             Module.Fields["FK10309"].FieldEdit(1),
             Module.Fields["FK10310"].FieldEdit(1)
             );
        }

    }
}
