/*
 * Registers a function under VHST_Disch_Admit_CalcLOS with Order 94; its Execute changes nothing.
 */
namespace LORLANIX.EditsRules
{
    public class VHST_CalculateLOS : cFunction
    {
        public VHST_CalculateLOS(LORLANIX.ClassInterfaces.IModule module)
    : base(module, "VHST_Disch_Admit_CalcLOS")
        {
            Order = 94;
        }

        public override void Execute(int occurrenceNumber)
        {
        }
    }
}
