/*
 * Writes the continuing care type code that matches the current module into FK700003 on the first
 * occurrence.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Determine the Module and set ContinuingCareTypeCode accordingly.
    /// </summary>
    public class IRRS_LTC_SetModuleLink : cFunction
    {
        #region Entry Points

        public IRRS_LTC_SetModuleLink(IModule module) : base(module, "IRRS_LTC_ModLink_Set") { }

        public override void Execute(int occurrenceNumber)
        {
            // "7066" is kept for any module not listed below.
            string code = "7066";

            // Only the first matching module changes the code; for example, CurrentIRRS_04 gives
            // "7069" and CurrentIRRS_0R gives "7073".
            if (Module.ModuleElement.ModuleID == eModuleID.CurrentIRRS_02)
                code = "7067";
            else if (Module.ModuleElement.ModuleID == eModuleID.CurrentIRRS_03)
                code = "7068";
            else if (Module.ModuleElement.ModuleID == eModuleID.CurrentIRRS_04)
                code = "7069";
            else if (Module.ModuleElement.ModuleID == eModuleID.CurrentIRRS_05)
                code = "7070";
            else if (Module.ModuleElement.ModuleID == eModuleID.CurrentIRRS_06)
                code = "7071";
            else if (Module.ModuleElement.ModuleID == eModuleID.CurrentIRRS_0R)
                code = "7073";

            // Written on every run, so FK700003 always matches the current module's code.
            Module.Fields["FK700003"].FieldElements[1][eFieldValueKey.System] = code;
        }
        #endregion Entry Points
    }
}
