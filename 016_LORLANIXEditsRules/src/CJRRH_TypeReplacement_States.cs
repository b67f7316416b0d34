/*
 * Collection the factory builds for key FK40124. It includes four states, for replacement type,
 * primary procedure type, diagnosis grouping and reason for revision, in that order, all sharing
 * the given module and created with externalOccurrence false.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_TypeReplacement_States : cStates
    {
        public CJRRH_TypeReplacement_States(
            IModule module)
        {
            Include(
                new CJRRH_TypeReplacementState(
                    module,
                    false));

            Include(
                new CJRRH_TypePrimaryProcedureState(
                    module,
                    false));

            Include(
                new CJRRH_DiagnosisGroupingState(
                    module,
                    false));

            Include(
                new CJRRH_ReasonRevisionState(
                    module,
                    false));
        }
    }
}
