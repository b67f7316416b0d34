/*
 * Copies the system value of field FK300302 into the record's Gender setting on every call,
 * whatever the occurrence number, so the setting follows the field.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class MHRS_GenderSet : cFunction
    {
        public MHRS_GenderSet(IModule module)
            : base(module, "MHRS_Gender_Set")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            Module.ModuleElement.RecordElement[eRecordSettingKey.Gender] = Module.Fields["FK300302"].FieldElements[1][eFieldValueKey.System];
        }
    }
}
