/*
 * Writes a module link code to FK100004 as its Display value, choosing the code from the module's
 * ID.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_SetModuleLink : cFunction
    {
        public VALREFEN_SetModuleLink(IModule module) : base(module, "VALREFEN_ModLink_Set") { }

        public override void Execute(int occurrenceNumber)
        {
            // 7017 is kept when no ModuleID check matches; otherwise the first check that matches
            // in the chain decides the code.
            string code = "7017";  //VALREFEN
            if(Module.ModuleElement.ModuleID == eModuleID.None)
            {
                code = "7018";
            }else
                if (Module.ModuleElement.ModuleID == eModuleID.None)
            {
                code = "7019";
            }
            else
               if (Module.ModuleElement.ModuleID == eModuleID.None)
            {
                code = "7020";
            }
            else
               if (Module.ModuleElement.ModuleID == eModuleID.None)
            {
                code = "7021";
            }

            Module.Fields["FK100004"].FieldElements[1][eFieldValueKey.Display] = code;
        }
    }
}
