/*
 * Copies the system value of FK200120 at occurrence 1 into the record element's Gender setting on
 * every call. The occurrence number passed in is not used.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_GenderSet : cFunction
    {
        public CCRS_GenderSet(IModule module)
            : base(module, "CCRS_Gender_Set")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            //save Patient Gender
            Module.ModuleElement.RecordElement[eRecordSettingKey.Gender] = Module.Fields["FK200120"].FieldElements[1][eFieldValueKey.System];
        }
    }
}
