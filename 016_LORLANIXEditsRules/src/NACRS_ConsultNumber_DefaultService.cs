using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// NACRS_ConsultNumber_DefaultService class
    /// 
    /// When user selects a value in the Consult Telehealth Provider Number field for any occurrence, run this default to
    /// validate if the Provider Service (NACRS) is populated, populate the first valid one, or provider number as "0".
    /// </summary>
    public class NACRS_ConsultNumber_DefaultService : cFunction
    {
        public NACRS_ConsultNumber_DefaultService(IModule module) : base(module, "NACRS_ConsultNum_DefaultServ")
        {
            // Run this action after action on field Provider Number (NACRS)
        }

        /// <summary>
        /// Only positive occurrences trigger the prompt; occurrence 0 does nothing.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                Module.OnNeedUserResponse(eNeedUserResponseType.ShowConsultServiceList, occurrenceNumber);
            } 
        }
    }
}
