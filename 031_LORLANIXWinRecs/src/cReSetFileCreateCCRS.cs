/*
 * Resets in-memory field values of a saved CCRS module without touching the database. Occurrence 1
 * of three fields gets fixed codes and three more are blanked. When FK202411 exists, each of its
 * occurrences and the matching FK202412 occurrence are adjusted. The login, type and state checks
 * are the same as those of the database reset classes.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal static class cReSetFileCreateCCRS
    {
        public static void Execute(IModule module)
        {
            if (!cCheckLogInStatus.GetInstance().Execute()) return;
            if (module == null || module.ModuleElement.ModuleType != eModuleType.CCRS || module.ModuleElement.RecordElement.RecordState == eRecordState.New) return;
            module.Fields["FK203504"].FieldElements[1][eFieldValueKey.System] = "27090";
            module.Fields["FK203505"].FieldElements[1][eFieldValueKey.System] = "27091";
            module.Fields["FK200153"].FieldElements[1][eFieldValueKey.System] = "26055";
            module.Fields["FK203507"].FieldElements[1][eFieldValueKey.System] = "";
            module.Fields["FK203402"].FieldElements[1][eFieldValueKey.System] = "";
            module.Fields["FK203403"].FieldElements[1][eFieldValueKey.System] = "";
            if (module.Fields.FieldExists("FK202411"))
            {
                foreach (IFieldElement fieldElement in module.Fields["FK202411"].FieldElements)
                {
                    // Only values that parse above zero are rewritten as 26055, so empty or
                    // non-numeric occurrences keep their values.
                    if (cCommonMethods.ParseInteger(fieldElement[eFieldValueKey.System]) > 0 && fieldElement[eFieldValueKey.System] != "26055")
                    {
                        fieldElement[eFieldValueKey.System] = "26055";
                    }
                    // FK202412 is read at the same occurrence number, so it needs an occurrence
                    // for every FK202411 occurrence. A value of "1" becomes "0", and any other
                    // value is left alone.
                    if (module.Fields["FK202412"].FieldElements[fieldElement.OccurrenceNumber][eFieldValueKey.System] == "1")
                    {
                        module.Fields["FK202412"].FieldElements[fieldElement.OccurrenceNumber][eFieldValueKey.System] = "0";
                    }
                }
            }
        }
    }
}
