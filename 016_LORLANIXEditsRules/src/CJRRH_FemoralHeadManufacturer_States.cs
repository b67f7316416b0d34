/*
 * Collection the factory builds for key FK41104. It includes three femoral head states, in the
 * order manufacturer-other, product number, lot number; all are created with the given module and
 * externalOccurrence false.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_FemoralHeadManufacturer_States : cStates
    {
        public CJRRH_FemoralHeadManufacturer_States(
            IModule module)
        {
            Include(
                new CJRRH_FemoralHeadManufacturerOtherState(
                    module,
                    false));

            Include(
                new CJRRH_FemoralHeadProductNumberState(
                    module,
                    false));

            Include(
                new CJRRH_FemoralHeadLotNumberState(
                    module,
                    false));
        }
    }
}
