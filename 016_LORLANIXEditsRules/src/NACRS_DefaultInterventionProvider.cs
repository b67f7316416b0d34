/*
 * For DS records, when occurrence 1 triggers, FK30604 has a value and FK30816 is empty, copies
 * FK30604 into FK30816 and FK30605 into FK30817 on occurrence 1.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
	public class NACRS_DefaultInterventionProvider : cFunction
    {
		public NACRS_DefaultInterventionProvider(IModule module) : base(module, "NACRS_IntervProvider_Default")
		{
		}

		public override void Execute(int occurrenceNumber)
		{
            if (Module.ModuleElement.RecordElement[eRecordSettingKey.AmbulatoryCareGroup] != "DS")
            {
                return;
            }

            if(occurrenceNumber == 1 && cCommonMethods.ParseLong(Module.Fields["FK30604"].FieldElements[1][eFieldValueKey.System]) > 0 &&  cCommonMethods.ParseLong(Module.Fields["FK30816"].FieldElements[1][eFieldValueKey.System]) == 0)
            {
                Module.Fields["FK30816"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK30604"].FieldElements[1][eFieldValueKey.System];
                // FK30817 is replaced even when it already held a value or FK30605 is empty, so
                // the pair matches what was copied.
                Module.Fields["FK30817"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK30605"].FieldElements[1][eFieldValueKey.System];
            }
        }
	}
}
