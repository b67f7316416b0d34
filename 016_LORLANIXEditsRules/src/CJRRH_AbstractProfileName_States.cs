/*
 * Collection the factory builds for key FK49996; it includes one CJRRH_AbstractProfileName state,
 * created with the given module and externalOccurrence false.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_AbstractProfileName_States : cStates
    {
        public CJRRH_AbstractProfileName_States(
            IModule module)
        {
            Include(
                new CJRRH_AbstractProfileName(
                    module,
                    false));
        }
    }
}
