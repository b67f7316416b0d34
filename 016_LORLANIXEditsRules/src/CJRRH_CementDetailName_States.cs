/*
 * Collection the factory builds for key FK41404. It includes the states keyed FK41405, FK41406 and
 * FK41407, in that order, each created with externalOccurrence false; each of them reads the edits
 * of field FK41404.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_CementDetailName_States : cStates
    {
        public CJRRH_CementDetailName_States(
            IModule module)
        {
            Include(
                new CJRRH_CementDetailsNameOtherState(
                    module,
                    false));

            Include(
                new CJRRH_CementDetailsProductNumberState(
                    module,
                    false));

            Include(
                new CJRRH_CementDetailsLotNumberState(
                    module,
                    false));
        }
    }
}
