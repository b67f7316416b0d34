/*
 * Collection the factory builds for key FK41004. It includes three femoral component states, in
 * the order manufacturer-other, product number, lot number; each is given the same module and
 * externalOccurrence false.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_FemoralComponentManufacturer_States : cStates
    {
        public CJRRH_FemoralComponentManufacturer_States(
            IModule module)
        {
            Include(
                new CJRRH_FemoralComponentManufacturerOtherState(
                    module,
                    false));

            Include(
                new CJRRH_FemoralComponentProductNumberState(
                    module,
                    false));

            Include(
                new CJRRH_FemoralComponentLotNumberState(
                    module,
                    false));
        }
    }
}
