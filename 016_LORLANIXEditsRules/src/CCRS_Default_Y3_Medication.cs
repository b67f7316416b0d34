/*
 * Defaults FK202411 to 26055 on each medication row that has a product in FK202403 and an FK202411
 * value that parses to 0. A positive occurrence number handles that row. Otherwise, every element
 * of FK202411 is visited.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_Y3_Medication : cFunction
    {
        public CCRS_Default_Y3_Medication(IModule module)
            : base(module, "CCRS_Default_Y3_Medication")
        {
            Order = 83;
        }

        public override void Execute(int occurrenceNumber)
        {
            //if called by field verify
            if (occurrenceNumber > 0)
            {
                AssignY3(occurrenceNumber);
            }
            //if called by edit check
            else
            {
                foreach (IFieldElement f in Module.Fields["FK202411"].FieldElements)
                {
                    AssignY3(f.OccurrenceNumber);
                }
            }
        }

        /// <summary>
        /// The test uses the parsed integer, not the text length. A row already holding any value
        /// that parses to a non-zero number is left as it is.
        /// </summary>
        private void AssignY3(int occurrenceNumber)
        {
            //medication product exists, Y3 not populated in record
            if (Module.Fields["FK202403"].FieldElements[occurrenceNumber][eFieldValueKey.System].Length > 0
                && cCommonMethods.ParseInteger(Module.Fields["FK202411"].FieldElements[occurrenceNumber][eFieldValueKey.System]) == 0)
            {
                Module.Fields["FK202411"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "26055";
            }
        }
    }
}
