/*
 * A check that never matches: both IsMatch overloads return false for any layout and transmission.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ClientInterfaces
{
    public class LayoutTypeCheckNotApplicable : ILayoutTypeCheck
    {
        public bool IsMatch(ILayoutSet layout, string transmission)
        {
            return false;
        }

        public bool IsMatch(ILayoutSet layout, ITransmission transmission)
        {
            return false;
        }
    }
}
