/*
 * For occurrences above 0, clears the system value of FK703405 when FK703403 displays "10" or when
 * FK703405 itself displays "11". The display value of FK703405 is not changed here.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_Default_R4 : cFunction
    {
        #region Methods

        #region Constructors

        public IRRS_LTC_Default_R4(IModule module) : base(module, "IRRS_LTC_Default_R4")
        {
            // Order 81 is the lowest value set among these rules.
            Order = 81;
        }

        #endregion

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                if (Module.Fields["FK703403"].FieldElements[1][eFieldValueKey.Display] == "10" || Module.Fields["FK703405"].FieldElements[1][eFieldValueKey.Display] == "11")
                {
                    Module.Fields["FK703405"].FieldElements[1][eFieldValueKey.System] = "";
                }
            }
        }

        #endregion
    }
}
