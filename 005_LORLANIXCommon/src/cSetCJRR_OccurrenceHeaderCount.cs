/*
 * For DAD, SDS and NACRS modules, counts the occurrences of one field whose validate value is L or
 * R. The count is stored as text in the System slot of the first occurrence of a matching header
 * field. Each module type has its own pair of field keys, and other module types are left
 * untouched.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.Common
{
    public static class cSetCJRR_OccurrenceHeaderCount
    {
        public static void Execute(IModule module)
        {
            if (module.ModuleElement.ModuleType != eModuleType.DAD &&
                module.ModuleElement.ModuleType != eModuleType.SDS &&
                module.ModuleElement.ModuleType != eModuleType.NACRS)
            {
                return;
            }

            var countableFieldKey = "";
            var headerFieldKey = "";
            if (module.ModuleElement.ModuleType == eModuleType.DAD)
            {
                headerFieldKey = "FK12902";
                countableFieldKey = "FK12905";
            }
            if (module.ModuleElement.ModuleType == eModuleType.SDS)
            {
                headerFieldKey = "FK22902";
                countableFieldKey = "FK22905";
            }
            if (module.ModuleElement.ModuleType == eModuleType.NACRS)
            {
                headerFieldKey = "FK32902";
                countableFieldKey = "FK32905";
            }
            if (countableFieldKey.IsNullOrWhiteSpace() || headerFieldKey.IsNullOrWhiteSpace()) return;


            var fieldElements = module.GetFieldElements(countableFieldKey);

            int count = 0;
            foreach (IFieldElement fieldElement in fieldElements)
            {
                // The comparison is exact and case-sensitive, so "l" or " L" is not counted.
                if (fieldElement.ValidateValue == "L" || fieldElement.ValidateValue =="R")
                {
                    count++;
                }
            }
            // Both branches write, so any existing header value is always replaced, with "0" when
            // no occurrence matches.
            if (count > 0)
            {
              // Writes through the element indexer directly, so occurrence 1 of the header field
              // must exist.
              module.Fields[headerFieldKey].FieldElements[1][eFieldValueKey.System] = count.ToString();
            }
            else
            {
                module.Fields[headerFieldKey].FieldElements[1][eFieldValueKey.System] = "0";
            }

        }
    }
}
