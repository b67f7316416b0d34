/*
 * Collection the factory builds for key FK41204. It passes the same module to three acetabular
 * component states and includes them in the order manufacturer-other, product number, lot number,
 * each created with externalOccurrence false.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Utility;

    public class CJRRH_AcetabularComponentManufacturer_States : cStates
    {
        public CJRRH_AcetabularComponentManufacturer_States(
            IModule module)
        {
            Include(
                new CJRRH_AcetabularComponentManufacturerOtherState(
                    module,
                    false));

            Include(
                new CJRRH_AcetabularComponentProductNumberState(
                    module,
                    false));

            Include(
                new CJRRH_AcetabularComponentLotNumberState(
                    module,
                    false));
        }
    }
}
