/*
 * Defines a cFunction subclass that passes its module and a fixed function name to the base
 * constructor and sets its inherited Order value to 92.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using System.Drawing.Imaging;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_CalculateAdmissionAge : cFunction
    {
        public IRRS_LTC_CalculateAdmissionAge(IModule module) : base(module, "IRRS_LTC_Birth_Admit_CalcAge")
        {
            // This runs after the base constructor, so 92 replaces any Order value the base
            // assigned.
            Order = 92;
        }

        //================================================================================
        // execute function
        //================================================================================
        public override void Execute(int occurrenceNumber)
        {
        }
    }
}
