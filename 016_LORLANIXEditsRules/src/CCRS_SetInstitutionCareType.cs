using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    //this function sets the care type of the institution where the current chart/record resides - used for abstraction checkout
    public class CCRS_SetInstitutionCareType : cFunction
    {
        public CCRS_SetInstitutionCareType(IModule module)
            : base(module, "CCRS_SetInstCareType")
        {
        }

        /// <summary>
        /// Stores the enum's integer, not its name, in the Extra value at occurrence 1, whatever
        /// module type is loaded.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            //set the care type to InpatientManagement
            Module.Fields["FK200140"].FieldElements[1][eFieldValueKey.Extra] = ((int)eModuleType.CCRS).ToString();
        }
    }
}
