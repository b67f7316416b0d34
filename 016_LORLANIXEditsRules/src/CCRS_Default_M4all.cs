using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_M4all : cFunction
    {
        public CCRS_Default_M4all(IModule module) : base(module, "CCRS_Default_M4all") { }
        /// <summary>
        /// A "Y" in FK201732 fills the seven items FK201733 to FK201739 with 26803. Occurrence 0
        /// never triggers the fill.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            if ((occurrenceNumber > 0) && (Module.Fields[cFields.eFields.FK201732.ToString()].FieldElements[1][eFieldValueKey.Display] == "Y"))
            {
                Module.Fields.SuspendChecks(eSuspendLevel.resLoad);
                Module.Fields[cFields.eFields.FK201733.ToString()].FieldElements[1][eFieldValueKey.System] = "26803";
                Module.Fields[cFields.eFields.FK201734.ToString()].FieldElements[1][eFieldValueKey.System] = "26803";
                Module.Fields[cFields.eFields.FK201735.ToString()].FieldElements[1][eFieldValueKey.System] = "26803";
                Module.Fields[cFields.eFields.FK201736.ToString()].FieldElements[1][eFieldValueKey.System] = "26803";
                Module.Fields[cFields.eFields.FK201737.ToString()].FieldElements[1][eFieldValueKey.System] = "26803";
                Module.Fields[cFields.eFields.FK201738.ToString()].FieldElements[1][eFieldValueKey.System] = "26803";
                Module.Fields[cFields.eFields.FK201739.ToString()].FieldElements[1][eFieldValueKey.System] = "26803";
                Module.Fields.SuspendChecks(eSuspendLevel.load);
            }
        }
    }
}
