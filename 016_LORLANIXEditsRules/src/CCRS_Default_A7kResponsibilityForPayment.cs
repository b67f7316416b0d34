using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Defaults all service values to 'Government' (26078) when Primary Coverage Type = 'Private (unkown)' (1)
    /// </summary>
    public class CCRS_Default_A7kResponsibilityForPayment : cFunction
    {
        public CCRS_Default_A7kResponsibilityForPayment(IModule module)
            : base(module, "CCRS_Default_A7k")
        {
        }

        /// <summary>
        /// The occurrence number only gates the call: the test field and all ten written fields use
        /// occurrence 1, whichever occurrence was passed. The match on "1" is an exact string
        /// comparison.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            //if 89: at least 1 occurrence above this column

            if (occurrenceNumber > 0 && Module.Fields["FK200232"].FieldElements[1][eFieldValueKey.System] == "1")

            {
                // FK200222 through FK200231 are overwritten whatever they held before. Checks are
                // not suspended around these writes, unlike in the G1 defaults.
                Module.Fields["FK200222"].FieldElements[1][eFieldValueKey.System] = "26078";
                Module.Fields["FK200223"].FieldElements[1][eFieldValueKey.System] = "26078";
                Module.Fields["FK200224"].FieldElements[1][eFieldValueKey.System] = "26078";
                Module.Fields["FK200225"].FieldElements[1][eFieldValueKey.System] = "26078";
                Module.Fields["FK200226"].FieldElements[1][eFieldValueKey.System] = "26078";
                Module.Fields["FK200227"].FieldElements[1][eFieldValueKey.System] = "26078";
                Module.Fields["FK200228"].FieldElements[1][eFieldValueKey.System] = "26078";
                Module.Fields["FK200229"].FieldElements[1][eFieldValueKey.System] = "26078";
                Module.Fields["FK200230"].FieldElements[1][eFieldValueKey.System] = "26078";
                Module.Fields["FK200231"].FieldElements[1][eFieldValueKey.System] = "26078";
            }

        }
    }
}
