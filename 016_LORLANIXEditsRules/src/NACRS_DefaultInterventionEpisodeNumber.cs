using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// NACRS_DefaultInterventionEpisodeNumber Class
    /// 
    /// When user exits the MIS and/or the Intervention occurrence count field, then intervention episode number will default to
    /// the MIS episode number.
    /// </summary>
    public class NACRS_DefaultInterventionEpisodeNumber : cFunction
    {
        public NACRS_DefaultInterventionEpisodeNumber(IModule module) : base(module, "NACRS_DefaultInterventionEpisodeNumber")
        {
        }

        /// <summary>
        /// Ignores the occurrence number; the whole record is recalculated on each call.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            cCommonMethods.SetNACRSInterventionEpisodeNumber(Module);
        }
    }
}
