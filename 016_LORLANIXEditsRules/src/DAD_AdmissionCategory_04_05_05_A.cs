/*
 * Edit "04 05 05a" picks the rule set for the record's fiscal year and passes it the state code
 * and FK10305's FieldEdit(1). AdmissionCategory_04_05_05_A records any findings in messages.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_AdmissionCategory_04_05_05_A : cEdit
    {
        public DAD_AdmissionCategory_04_05_05_A(IModule module, bool externalOccurrence = false) : base(module, "04 05 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // When Create yields null, the null-conditional call skips the edit, and the field
            // lookups in its arguments never run.
            factory?.AdmissionCategory_04_05_05_A(messages,
             Module.ModuleElement.RecordElement[eRecordSettingKey.StateCode],
             Module.Fields["FK10305"].FieldEdit(1)
             );
        }

    }
}
