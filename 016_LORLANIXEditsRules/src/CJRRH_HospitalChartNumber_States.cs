/*
 * Collection the factory builds for key FK40121; it includes one CJRRH_HospitalChartNumberState,
 * created from the given module with externalOccurrence false.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_HospitalChartNumber_States : cStates
    {
        public CJRRH_HospitalChartNumber_States(
            IModule module)
        {
            Include(
                new CJRRH_HospitalChartNumberState(
                    module,
                    false));
        }
    }
}
