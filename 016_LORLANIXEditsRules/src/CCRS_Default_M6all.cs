using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_M6all : cFunction
    {
        public CCRS_Default_M6all(IModule module) : base(module, "CCRS_Default_M6all") { }
        /// <summary>
        /// A "Y" in FK201772 fills the six items FK201773 to FK201778 with 26813, bracketed by the
        /// resLoad and load check levels.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            if ((occurrenceNumber > 0) && (Module.Fields[cFields.eFields.FK201772.ToString()].FieldElements[1][eFieldValueKey.Display] == "Y"))
            {
                Module.Fields.SuspendChecks(eSuspendLevel.resLoad);
                Module.Fields[cFields.eFields.FK201773.ToString()].FieldElements[1][eFieldValueKey.System] = "26813";
                Module.Fields[cFields.eFields.FK201774.ToString()].FieldElements[1][eFieldValueKey.System] = "26813";
                Module.Fields[cFields.eFields.FK201775.ToString()].FieldElements[1][eFieldValueKey.System] = "26813";
                Module.Fields[cFields.eFields.FK201776.ToString()].FieldElements[1][eFieldValueKey.System] = "26813";
                Module.Fields[cFields.eFields.FK201777.ToString()].FieldElements[1][eFieldValueKey.System] = "26813";
                Module.Fields[cFields.eFields.FK201778.ToString()].FieldElements[1][eFieldValueKey.System] = "26813";
                Module.Fields.SuspendChecks(eSuspendLevel.load);
            }
        }
    }
}
