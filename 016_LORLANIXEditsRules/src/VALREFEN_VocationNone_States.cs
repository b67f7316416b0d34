/*
 * Bundles the VocationNone rule with all twelve other vocation rules, from PaidFullTime through
 * RetiredDisable, thirteen in total, each built on one module. The factory returns this group for
 * its three keys ending in 23.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_VocationNone_States : cStates
    {
        public VALREFEN_VocationNone_States(IModule module)
        {
            Include(new VALREFEN_VocationNone(module));
            Include(new VALREFEN_PaidFullTime(module));
            Include(new VALREFEN_PaidPartTime(module));
            Include(new VALREFEN_PaidAdjusted(module));
            Include(new VALREFEN_UnPaidFullTime(module));
            Include(new VALREFEN_UnPaidPartTime(module));
            Include(new VALREFEN_UnPaidAdjusted(module));
            Include(new VALREFEN_StudentFullTime(module));
            Include(new VALREFEN_StudentPartTime(module));
            Include(new VALREFEN_StudentAdjusted(module));
            Include(new VALREFEN_UnEmployed(module));
            Include(new VALREFEN_RetiredAge(module));
            Include(new VALREFEN_RetiredDisable(module));
        }
    }
}
