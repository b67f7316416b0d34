/*
 * Collection the factory builds for key FK40122; it includes one CJRRH_SurgeryDateState, created
 * with the given module and externalOccurrence false.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_SurgeryDate_States : cStates
    {
        public CJRRH_SurgeryDate_States(
            IModule module)
        {
            Include(
                new CJRRH_SurgeryDateState(
                    module,
                    false));
        }
    }
}
