/*
 * Validates the "03 01 54 PE" health care number edit. The edit methods that DAD_EditMethodFactory
 * returns for the record's fiscal year receive FK10014, the Language setting, FK10102, FK10107 and
 * FK10306.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit "03 01 54 PE". It passes FK10306 where 03 01 09 passes FK10103.
    /// </summary>
    public class DAD_PE_HealthCareNumber_03_01_54 : cEdit
    {
        /// <summary>
        /// externalOccurrence defaults to false, so the module alone is enough to build this edit.
        /// </summary>
        public DAD_PE_HealthCareNumber_03_01_54(IModule module, bool externalOccurrence = false)
            : base(module, "03 01 54 PE", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Nothing runs if Create returns null, and occurrenceNumber is not used.
            mod?.PE_HealthCareNumber_03_01_54(messages, Module.Fields["FK10014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.Language], Module.Fields["FK10102"].FieldEdit(1), Module.Fields["FK10107"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
        }
    }
}
