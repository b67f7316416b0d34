/*
 * Delegates entirely to cCommonMethods.SetDADInterventionEpisodeNumber for the module. The
 * occurrence number is ignored, so every call does the same work.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
   public class DAD_DefaultInterventionEpisodeNumber : cFunction
   {
      public DAD_DefaultInterventionEpisodeNumber( IModule module): base(module, "DAD_DefaultInterventionEpisodeNumber")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         cCommonMethods.SetDADInterventionEpisodeNumber( Module);
      }
   }
}
