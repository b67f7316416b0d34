/*
 * For DS records, when occurrence 1 triggers, copies FK30605 into FK30817 on occurrence 1 if
 * FK30605 has a value and FK30817 is still empty.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public class NACRS_DefaultInterventionProviderService : cFunction
    {
        public NACRS_DefaultInterventionProviderService(IModule module) : base(module, "NACRS_IntervProviderServ_Default")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (Module.ModuleElement.RecordElement[eRecordSettingKey.AmbulatoryCareGroup] != "DS")
            {
                return;
            }

            // Any existing FK30817 value is left untouched, and any other occurrence number,
            // including 0, does nothing.
            if(occurrenceNumber == 1 && cCommonMethods.ParseLong(Module.Fields["FK30605"].FieldElements[1][eFieldValueKey.System]) > 0 &&  cCommonMethods.ParseLong(Module.Fields["FK30817"].FieldElements[1][eFieldValueKey.System]) == 0)
            {
                Module.Fields["FK30817"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK30605"].FieldElements[1][eFieldValueKey.System];
            }
        }
    }
}
