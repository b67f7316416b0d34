/*
 * Derives a default transfer facility in FK10607 from the to-type code in FK10404. The ten listed
 * codes map to "9999". Codes starting with anything other than 60, 61 or 68, and the code 60999,
 * are left alone. All others become "0" plus their last three characters, so 61234 gives "0234".
 * Occurrence 0 returns at once.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_DefaultTransferToMADE : cFunction
   {
      public DAD_DefaultTransferToMADE( IModule module): base( module, "DAD_DefTransToMADE")
      {
      }

      public override void Execute(int occurrenceNumber)
      {
         if(occurrenceNumber == 0)
         {
            return;
         }

         IFieldEdit eToType = Module.Fields["FK10404"].FieldEdit( 1);
         IField fTransferFacilityMADE = Module.Fields[ "FK10607"];

         if
         (
            eToType.ValidateValue == "61999"
            || eToType.ValidateValue == "62996"
            || eToType.ValidateValue == "69599"
            || eToType.ValidateValue == "69399"
            || eToType.ValidateValue == "69498"
            || eToType.ValidateValue == "69496"
            || eToType.ValidateValue == "69798"
            || eToType.ValidateValue == "69799"
            || eToType.ValidateValue == "69899"
            || eToType.ValidateValue == "69699"
         )
         {
            cDefaultTransferFacilityMADE.Execute( fTransferFacilityMADE.FieldElements[1], "9999");
            return;
         }
         else if
         (
            eToType.ValidateValue == "60999"
            || eToType.ValidateValue == "61999"
            || ( eToType.Left(2) != "60" && eToType.Left(2) != "61" && eToType.Left(2) != "68")
         )
         {
            return;
         }

         cDefaultTransferFacilityMADE.Execute( fTransferFacilityMADE.FieldElements[1], "0" + eToType.Right(3));
      }
   }
}
