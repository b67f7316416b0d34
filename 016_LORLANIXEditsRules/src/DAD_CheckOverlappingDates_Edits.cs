/*
 * Groups two overlap checks on transfer-in/out records for one module, one comparing dates and one
 * comparing date-times, both marked non-external.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {
   public class DAD_CheckOverlappingDates_Edits : cEdits {
      public DAD_CheckOverlappingDates_Edits(IModule module) {
         Include(new DAD_CheckOverlappingDate_TransferInOut(module, false));
         Include(new DAD_CheckOverlappingDateTime_TransferInOut(module, false));
      }
   }
}
