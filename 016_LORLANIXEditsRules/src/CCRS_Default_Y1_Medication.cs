/*
 * Gives each medication row that has a product in FK202403 but an empty FK202409 a new record key
 * from the data access layer. A positive occurrence number handles just that row. Otherwise, every
 * element of FK202409 is visited by its own occurrence number.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_Y1_Medication : cFunction
    {
        public CCRS_Default_Y1_Medication(IModule module)
            : base(module, "CCRS_Default_Y1_Medication")
        {
            Order = 83;
        }

        public override void Execute(int occurrenceNumber)
        {
            //if called by field verify
            if (occurrenceNumber > 0)
            {
                AssignY1(occurrenceNumber);
            }
            //if called by edit check
            else
            {
                foreach (IFieldElement f in Module.Fields["FK202409"].FieldElements)
                {
                    AssignY1(f.OccurrenceNumber);
                }
            }
        }

        /// <summary>
        /// A link id that is already filled is never replaced, so repeated calls leave existing ids
        /// as they are and only fill empty ones.
        /// </summary>
        private void AssignY1(int occurrenceNumber)
        {
            //medication product exists, link id values empty
            if (Module.Fields["FK202403"].FieldElements[occurrenceNumber][eFieldValueKey.System].Length > 0
                && Module.Fields["FK202409"].FieldElements[occurrenceNumber][eFieldValueKey.System].Length == 0)
            {
                // The key is fetched once per row that qualifies, and a row that does not qualify
                // uses no key.
                Module.Fields["FK202409"].FieldElements[occurrenceNumber][eFieldValueKey.System] = LORLANIX.DataAccess.cDataAccess.GetInstance().GetNextRecordKey().ToString();
            }
        }
    }
}
