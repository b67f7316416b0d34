/*
 * Defines six states groups, one per communication or cognition field. Each group's constructor
 * includes the same six rules in the same order: VerbalCom, WrittenCom, AuditoryCom, ReadingCom,
 * FinanceManage and Orientation, all built on one module. Because the lists match, the factory
 * gets a matching rule set whichever of the six field keys it is asked for. The GlassHear group
 * repeats these six rules and appends one more.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_VerbalCom_States : cStates
    {
        public VALREFEN_VerbalCom_States(IModule module)
        {
            Include(new VALREFEN_VerbalCom(module));
            Include(new VALREFEN_WrittenCom(module));
            Include(new VALREFEN_AuditoryCom(module));
            Include(new VALREFEN_ReadingCom(module));
            Include(new VALREFEN_FinanceManage(module));
            Include(new VALREFEN_Orientation(module));
        }
    }
    /// <summary>
    /// Same six rules as the verbal group; only the class, and so the factory key that selects it,
    /// differs.
    /// </summary>
    public class VALREFEN_WrittenCom_States : cStates
    {
        public VALREFEN_WrittenCom_States(IModule module)
        {
            Include(new VALREFEN_VerbalCom(module));
            Include(new VALREFEN_WrittenCom(module));
            Include(new VALREFEN_AuditoryCom(module));
            Include(new VALREFEN_ReadingCom(module));
            Include(new VALREFEN_FinanceManage(module));
            Include(new VALREFEN_Orientation(module));
        }
    }
    /// <summary>
    /// Identical rule list to its five siblings; a change to one list should be made in all six to
    /// keep the sets aligned.
    /// </summary>
    public class VALREFEN_AuditoryCom_States : cStates
    {
        public VALREFEN_AuditoryCom_States(IModule module)
        {
            Include(new VALREFEN_VerbalCom(module));
            Include(new VALREFEN_WrittenCom(module));
            Include(new VALREFEN_AuditoryCom(module));
            Include(new VALREFEN_ReadingCom(module));
            Include(new VALREFEN_FinanceManage(module));
            Include(new VALREFEN_Orientation(module));
        }
    }
    /// <summary>
    /// Same six rules in the same order as the other groups in this file.
    /// </summary>
    public class VALREFEN_ReadingCom_States : cStates
    {
        public VALREFEN_ReadingCom_States(IModule module)
        {
            Include(new VALREFEN_VerbalCom(module));
            Include(new VALREFEN_WrittenCom(module));
            Include(new VALREFEN_AuditoryCom(module));
            Include(new VALREFEN_ReadingCom(module));
            Include(new VALREFEN_FinanceManage(module));
            Include(new VALREFEN_Orientation(module));
        }
    }
    /// <summary>
    /// Same six rules as its siblings, listed with FinanceManage in fifth place, as in every group
    /// here.
    /// </summary>
    public class VALREFEN_FinanceManage_States : cStates
    {
        public VALREFEN_FinanceManage_States(IModule module)
        {
            Include(new VALREFEN_VerbalCom(module));
            Include(new VALREFEN_WrittenCom(module));
            Include(new VALREFEN_AuditoryCom(module));
            Include(new VALREFEN_ReadingCom(module));
            Include(new VALREFEN_FinanceManage(module));
            Include(new VALREFEN_Orientation(module));
        }
    }
    /// <summary>
    /// The last of the six groups sharing one rule list; the GlassHear group also starts with these
    /// six.
    /// </summary>
    public class VALREFEN_Orientation_States : cStates
    {
        public VALREFEN_Orientation_States(IModule module)
        {
            Include(new VALREFEN_VerbalCom(module));
            Include(new VALREFEN_WrittenCom(module));
            Include(new VALREFEN_AuditoryCom(module));
            Include(new VALREFEN_ReadingCom(module));
            Include(new VALREFEN_FinanceManage(module));
            Include(new VALREFEN_Orientation(module));
        }
    }
}
