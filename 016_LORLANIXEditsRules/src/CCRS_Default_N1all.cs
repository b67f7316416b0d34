using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_N1all : cFunction
    {
        public CCRS_Default_N1all(IModule module) : base(module, "CCRS_Default_N1all") { }
        /// <summary>
        /// A "Y" in FK201803 fills FK201804 to FK201806 with 26818, only for a positive occurrence.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            if ((occurrenceNumber > 0) && (Module.Fields[cFields.eFields.FK201803.ToString()].FieldElements[1][eFieldValueKey.Display] == "Y"))
            {
                Module.Fields.SuspendChecks(eSuspendLevel.resLoad);
                Module.Fields[cFields.eFields.FK201804.ToString()].FieldElements[1][eFieldValueKey.System] = "26818";
                Module.Fields[cFields.eFields.FK201805.ToString()].FieldElements[1][eFieldValueKey.System] = "26818";
                Module.Fields[cFields.eFields.FK201806.ToString()].FieldElements[1][eFieldValueKey.System] = "26818";
                Module.Fields.SuspendChecks(eSuspendLevel.load);
            }
        }
    }
}
