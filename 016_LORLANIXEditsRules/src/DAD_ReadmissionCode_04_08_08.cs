/*
 * Edit "04 08 08" passes the record's state code and FK10308 to ReadmissionCode_04_08_08 of the
 * fiscal year's rule set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_ReadmissionCode_04_08_08 : cEdit
    {
        public DAD_ReadmissionCode_04_08_08(IModule module, bool externalOccurrence = false) : base(module, "04 08 08", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The state code is read from the record's settings and must come before the field,
            // matching the rule method's parameter order.
            factory?.ReadmissionCode_04_08_08(messages,
             Module.ModuleElement.RecordElement[eRecordSettingKey.StateCode],
             Module.Fields["FK10308"].FieldEdit(1)
             );
        }

    }
}
