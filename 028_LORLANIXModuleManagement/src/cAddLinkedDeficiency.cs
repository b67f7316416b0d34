/*
 * Holds a module and a deficiency code. Execute rejects codes <= 0 and otherwise reads the code's
 * LinkCode through cGetDeficiencyCodeInformation. AddLinkDeficiency appends one occurrence across
 * a fixed group of FK20704xx fields, numbering it and storing a given deficiency code in it.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    public class cAddLinkedDeficiency
    {
        private long deficiencyCode;

        public cAddLinkedDeficiency(IModule module, long DeficiencyCode)
        {
            Module = module;
            deficiencyCode = DeficiencyCode;
        }

        private IModule Module { get; set; }

        public bool Execute()
        {
            // Non-positive codes stop here before any database call.
            if (deficiencyCode <= 0)
            {
                return false;
            }
            var ds = cGetDeficiencyCodeInformation.Execute(deficiencyCode);
            try
            {
                cCommonMethods.ParseLong(ds.Tables[0].Rows[0][0].ToString());
            }
            catch
            {
            }
            return false;
        }
        private void AddLinkDeficiency(long linkDeficiencyCode)
        {
            // The occurrence count comes from FK2070403, and the other fields are assumed to have
            // the same count.
            int occNumberToAdd = Module.Fields["FK2070403"].FieldElements.Count;
            // A field with no occurrences is left alone, so a first occurrence is never created
            // here.
            if (occNumberToAdd < 1)
            {
                return;
            }
            // With three occurrences, the new one is number 4.
            occNumberToAdd++; //add 1

            // Each cast throws InvalidCastException if a collection is not a cFieldElements,
            // because Include is called on that concrete type.
            var fe1 = (cFieldElements)Module.Fields["FK2070401"].FieldElements;
            var fe2 = (cFieldElements)Module.Fields["FK2070402"].FieldElements;
            var fe3 = (cFieldElements)Module.Fields["FK2070403"].FieldElements;
            var fe4 = (cFieldElements)Module.Fields["FK2070404"].FieldElements;
            var fe5 = (cFieldElements)Module.Fields["FK2070405"].FieldElements;
            var fe6 = (cFieldElements)Module.Fields["FK2070406"].FieldElements;
            var fe7 = (cFieldElements)Module.Fields["FK2070407"].FieldElements;
            var fe8 = (cFieldElements)Module.Fields["FK2070408"].FieldElements;
            var fe10 = (cFieldElements)Module.Fields["FK2070410"].FieldElements;
            var fe11 = (cFieldElements)Module.Fields["FK2070413"].FieldElements;
            var fe12 = (cFieldElements)Module.Fields["FK2070411"].FieldElements;
            var fe13 = (cFieldElements)Module.Fields["FK2070412"].FieldElements;
            var fe14 = (cFieldElements)Module.Fields["FK2070414"].FieldElements;
            var fe15 = (cFieldElements)Module.Fields["FK2070415"].FieldElements;
            var fe16 = (cFieldElements)Module.Fields["FK2070416"].FieldElements;

            fe1.Include(occNumberToAdd);
            fe2.Include(occNumberToAdd);
            fe3.Include(occNumberToAdd);
            fe4.Include(occNumberToAdd);
            fe5.Include(occNumberToAdd);
            fe6.Include(occNumberToAdd);
            fe7.Include(occNumberToAdd);
            fe8.Include(occNumberToAdd);
            fe10.Include(occNumberToAdd);
            fe11.Include(occNumberToAdd);
            fe12.Include(occNumberToAdd);
            fe13.Include(occNumberToAdd);
            fe14.Include(occNumberToAdd);
            fe15.Include(occNumberToAdd);
            fe16.Include(occNumberToAdd);
            // The new occurrence's FK2070403 holds its own number, and FK2070408 holds the linked
            // deficiency code.
            fe3[occNumberToAdd][eFieldValueKey.System] = occNumberToAdd.ToString();
            fe8[occNumberToAdd][eFieldValueKey.System] = linkDeficiencyCode.ToString();
            // The new occurrence count is stored in occurrence 1 of FK2070402.
            Module.Fields["FK2070402"].FieldElements[1][eFieldValueKey.System] = occNumberToAdd.ToString();
        }
    }
}
