/*
 * Registers a function under VHST_ModLink_Set; its Execute changes nothing.
 */
namespace LORLANIX.EditsRules
{
    public class VHST_SetModuleLink : cFunction
    {
        public VHST_SetModuleLink(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "VHST_ModLink_Set")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
        }
    }
}
