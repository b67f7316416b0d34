using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_P1aall : cFunction
    {
        public CCRS_Default_P1aall(IModule module) : base(module, "CCRS_Default_P1aall") { }
        /// <summary>
        /// A "Y" in FK202003 fills eighteen items, FK202004 to FK202021, with code 26853. The fill
        /// runs for any record type but only for a positive occurrence.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            if ((occurrenceNumber > 0) && (Module.Fields[cFields.eFields.FK202003.ToString()].FieldElements[1][eFieldValueKey.Display] == "Y"))
            {
                // Checks are held at resLoad for the whole block of writes and set back to load
                // once the last item is written. If an item is added to this section, it belongs
                // inside the bracket.
                Module.Fields.SuspendChecks(eSuspendLevel.resLoad);
                Module.Fields[cFields.eFields.FK202004.ToString()].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields[cFields.eFields.FK202005.ToString()].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields[cFields.eFields.FK202006.ToString()].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields[cFields.eFields.FK202007.ToString()].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields[cFields.eFields.FK202008.ToString()].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields[cFields.eFields.FK202009.ToString()].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields[cFields.eFields.FK202010.ToString()].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields[cFields.eFields.FK202011.ToString()].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields[cFields.eFields.FK202012.ToString()].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields[cFields.eFields.FK202013.ToString()].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields[cFields.eFields.FK202014.ToString()].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields[cFields.eFields.FK202015.ToString()].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields[cFields.eFields.FK202016.ToString()].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields[cFields.eFields.FK202017.ToString()].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields[cFields.eFields.FK202018.ToString()].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields[cFields.eFields.FK202019.ToString()].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields[cFields.eFields.FK202020.ToString()].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields[cFields.eFields.FK202021.ToString()].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields.SuspendChecks(eSuspendLevel.load);
            }
        }
    }
}
