/*
 * Passes FK12504, FK12502 and FK12505 to cSetOccurrenceHeaderCount.Execute for this module on
 * every call. The occurrence number is not used.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
   public class DAD_SetMADE_FacilityStudyOccCount : cFunction
   {
      public DAD_SetMADE_FacilityStudyOccCount( IModule module) : base( module, "DAD_SetMADE_FacilityStudyOccCount")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         cSetOccurrenceHeaderCount.Execute( Module, "FK12504", "FK12502", "FK12505");
      }
   }
}
