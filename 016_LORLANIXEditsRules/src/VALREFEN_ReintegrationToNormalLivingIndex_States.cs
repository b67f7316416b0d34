/*
 * Bundles eleven ReintegrationToNormalLivingIndex rules, from LivingQuarters through LifeEvents,
 * each built on the same module. The factory maps eleven consecutive keys, FK101902 to FK101912,
 * to this one group. Whichever of those fields is requested, a fresh group with all eleven rules
 * comes back.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_ReintegrationToNormalLivingIndex_States : cStates
    {
        public VALREFEN_ReintegrationToNormalLivingIndex_States(IModule module)
        {
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_LivingQuarters(module));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_Community(module));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_OutOfTownTrips(module));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_SelfCareNeeds(module));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_WorkActivity(module));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_Recreational(module));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_SocialActivities(module));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_FamilyRole(module));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_PersonalRelationships(module));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_PersonalComfort(module));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_LifeEvents(module));
        }
    }
}
