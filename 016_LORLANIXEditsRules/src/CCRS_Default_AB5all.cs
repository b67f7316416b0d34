/*
 * When the occurrence number is above zero and FK200312 at occurrence 1 is exactly "Y", sets
 * FK200313 through FK200317 at occurrence 1 to 26117.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_AB5all : cFunction
    {
        public CCRS_Default_AB5all(IModule module)
            : base(module, "CCRS_Default_AB5all")
        {
        }

        /// <summary>
        /// The comparison is case-sensitive, so "y" does not trigger the defaults, and the writes
        /// always go to occurrence 1.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            //if 89: at least 1 occurrence above this column
            if (occurrenceNumber > 0
                && Module.Fields["FK200312"].FieldElements[1][eFieldValueKey.System] == "Y")
            {
                Module.Fields["FK200313"].FieldElements[1][eFieldValueKey.System] = "26117";
                Module.Fields["FK200314"].FieldElements[1][eFieldValueKey.System] = "26117";
                Module.Fields["FK200315"].FieldElements[1][eFieldValueKey.System] = "26117";
                Module.Fields["FK200316"].FieldElements[1][eFieldValueKey.System] = "26117";
                Module.Fields["FK200317"].FieldElements[1][eFieldValueKey.System] = "26117";
            }
        }
    }
}
