/*
 * Picks whether a module combo lists module types or module IDs, each with its own selection
 * delegate.
 */
namespace LORLANIX.WinRecs.EditEngineControls
{
    public delegate void ModuleComboSelectTypeEvent(ClassInterfaces.eModuleType moduleType);

    public delegate void ModuleComboSelectIDEvent(ClassInterfaces.eModuleID moduleID);

    public enum eModuleComboListType
    {
        Type,
        ID
    }
}
