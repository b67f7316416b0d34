using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_J4all : cFunction
    {
        public CCRS_Default_J4all(IModule module) : base(module, "CCRS_Default_J4all") { }
        /// <summary>
        /// A "Y" in FK201462 marks the section as answered the same way throughout, and its four
        /// items all get code 26718.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            if ((occurrenceNumber > 0) && (Module.Fields[cFields.eFields.FK201462.ToString()].FieldElements[1][eFieldValueKey.Display] == "Y"))
            {
                // Checks drop to resLoad while the items are written and are put back to load
                // afterward, the same bracketing every default rule here uses.
                Module.Fields.SuspendChecks(eSuspendLevel.resLoad);
                Module.Fields[cFields.eFields.FK201463.ToString()].FieldElements[1][eFieldValueKey.System] = "26718";
                Module.Fields[cFields.eFields.FK201464.ToString()].FieldElements[1][eFieldValueKey.System] = "26718";
                Module.Fields[cFields.eFields.FK201465.ToString()].FieldElements[1][eFieldValueKey.System] = "26718";
                Module.Fields[cFields.eFields.FK201466.ToString()].FieldElements[1][eFieldValueKey.System] = "26718";
                Module.Fields.SuspendChecks(eSuspendLevel.load);
            }
        }
    }
}
