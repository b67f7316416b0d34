/*
 * Rule function named MHRS_ResCode_Default; its Execute is empty, so running it changes no field
 * or record setting.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class MHRS_DefaultResidenceCode : cFunction
    {
        public MHRS_DefaultResidenceCode(IModule module)
            : base(module, "MHRS_ResCode_Default")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
        }
    }
}
