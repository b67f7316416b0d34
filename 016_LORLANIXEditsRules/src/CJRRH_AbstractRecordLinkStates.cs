/*
 * Collection the factory builds for key FK40014; it includes a single
 * CJRRH_AbstractInstitutionNumberState, created with the given module and externalOccurrence
 * false.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_AbstractRecordLink_States : cStates
    {
        public CJRRH_AbstractRecordLink_States(
            IModule module)
        {
            Include(
                new CJRRH_AbstractInstitutionNumberState(
                    module,
                    false));
        }
    }
}
