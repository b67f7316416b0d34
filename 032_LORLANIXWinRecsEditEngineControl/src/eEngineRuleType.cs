/*
 * Rule kinds, whose integers go into LOCK_EditUDE's RuleType column.
 */
namespace LORLANIX.WinRecs.EditEngineControls
{
    public enum eEngineRuleType
    {
        None = 0,
        Field = 1,
        Logic = 2,
        Edit = 3
    }
}
