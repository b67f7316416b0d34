/*
 * Collection the factory builds for key FK41304. It includes three liner states, in the order
 * manufacturer-other, product number, lot number; all three share the given module and are created
 * with externalOccurrence false.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_AcetabularInsertManufacturer_States : cStates
    {
        public CJRRH_AcetabularInsertManufacturer_States(
            IModule module)
        {
            Include(
                new CJRRH_AcetabularInsertLinerManufacturerOtherState(
                    module,
                    false));

            Include(
                new CJRRH_AcetabularInsertLinerProductNumberState(
                    module,
                    false));

            Include(
                new CJRRH_AcetabularInsertLinerLotNumberState(
                    module,
                    false));
        }
    }
}
