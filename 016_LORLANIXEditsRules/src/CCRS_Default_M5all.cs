using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_M5all : cFunction
    {
        public CCRS_Default_M5all(IModule module) : base(module, "CCRS_Default_M5all") { }
        /// <summary>
        /// A "Y" in FK201752 fills the nine items FK201753 to FK201761 with 26808. Checks are
        /// lowered to resLoad during the writes and restored to load after.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            if ((occurrenceNumber > 0) && (Module.Fields[cFields.eFields.FK201752.ToString()].FieldElements[1][eFieldValueKey.Display] == "Y"))
            {
                Module.Fields.SuspendChecks(eSuspendLevel.resLoad);
                Module.Fields[cFields.eFields.FK201753.ToString()].FieldElements[1][eFieldValueKey.System] = "26808";
                Module.Fields[cFields.eFields.FK201754.ToString()].FieldElements[1][eFieldValueKey.System] = "26808";
                Module.Fields[cFields.eFields.FK201755.ToString()].FieldElements[1][eFieldValueKey.System] = "26808";
                Module.Fields[cFields.eFields.FK201756.ToString()].FieldElements[1][eFieldValueKey.System] = "26808";
                Module.Fields[cFields.eFields.FK201757.ToString()].FieldElements[1][eFieldValueKey.System] = "26808";
                Module.Fields[cFields.eFields.FK201758.ToString()].FieldElements[1][eFieldValueKey.System] = "26808";
                Module.Fields[cFields.eFields.FK201759.ToString()].FieldElements[1][eFieldValueKey.System] = "26808";
                Module.Fields[cFields.eFields.FK201760.ToString()].FieldElements[1][eFieldValueKey.System] = "26808";
                Module.Fields[cFields.eFields.FK201761.ToString()].FieldElements[1][eFieldValueKey.System] = "26808";
                Module.Fields.SuspendChecks(eSuspendLevel.load);
            }
        }
    }
}
