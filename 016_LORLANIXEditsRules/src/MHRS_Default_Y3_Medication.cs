using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Execute does nothing; Order 83 keeps its slot in the rule sequence.
    /// </summary>
    public class MHRS_Default_Y3_Medication : cFunction
    {
        public MHRS_Default_Y3_Medication(IModule module)
            : base(module, "MHRS_Default_Y3_Medication")
        {
            Order = 83;
        }

        public override void Execute(int occurrenceNumber)
        {
            // DO NOT CHANGE THIS FUNCTION UNLESS SO INSTRUCTED, ITS ONLY HERE FOR BACKWARDS COMPATABILITY
        }
    }
}
