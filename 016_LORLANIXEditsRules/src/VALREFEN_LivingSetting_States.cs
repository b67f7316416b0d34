/*
 * Bundles the LivingSetting rule with eight living-arrangement rules, from LivingSpouse through
 * LivingTemp, plus the InformalSupport rule: ten rules in all, each built on one module. The
 * factory returns this group for three separate field keys.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_LivingSetting_States : cStates
    {
        public VALREFEN_LivingSetting_States(IModule module)
        {
            Include(new VALREFEN_LivingSetting(module));
            Include(new VALREFEN_LivingSpouse(module));
            Include(new VALREFEN_LivingFamily(module));
            Include(new VALREFEN_LivingUnPaid(module));
            Include(new VALREFEN_LivingPaid(module));
            Include(new VALREFEN_LivingAlone(module));
            Include(new VALREFEN_LivingHospital(module));
            Include(new VALREFEN_LivingOther(module));
            Include(new VALREFEN_LivingTemp(module));
            Include(new VALREFEN_InformalSupport(module));
        }
    }
}
