/*
 * Bundles the same six communication and cognition rules that the VerbalCom family of groups uses,
 * then appends the GlassHear rule. GlassHear is the only rule here built with its flag set to
 * false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_GlassHear_States : cStates
    {
        public VALREFEN_GlassHear_States(IModule module)
        {
            Include(new VALREFEN_VerbalCom(module));
            Include(new VALREFEN_WrittenCom(module));
            Include(new VALREFEN_AuditoryCom(module));
            Include(new VALREFEN_ReadingCom(module));
            Include(new VALREFEN_FinanceManage(module));
            Include(new VALREFEN_Orientation(module));
            Include(new VALREFEN_GlassHear(module, false));
        }
    }
}
