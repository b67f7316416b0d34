/*
 * Derives a default transfer facility in FK10606 from the from-type code in FK10304. The ten
 * listed codes map to "9999". Codes starting with anything other than 60, 61 or 68, and the code
 * 60999, are left alone. All remaining codes become "0" plus their last three characters, so 68123
 * gives "0123". Occurrence 0 returns at once.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_DefaultTransferFromMADE : cFunction
   {
      public DAD_DefaultTransferFromMADE( IModule module) : base( module, "DAD_DefTransFromMADE")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         if ( occurrenceNumber == 0)
         {
            return;
         }

         IFieldEdit eFromType = Module.Fields["FK10304"].FieldEdit( 1);
         IField fTransferFacilityMADE = Module.Fields["FK10606"];

         if
         (
            eFromType.ValidateValue == "61999"
            || eFromType.ValidateValue == "62996"
            || eFromType.ValidateValue == "69599"
            || eFromType.ValidateValue == "69399"
            || eFromType.ValidateValue == "69498"
            || eFromType.ValidateValue == "69496"
            || eFromType.ValidateValue == "69798"
            || eFromType.ValidateValue == "69799"
            || eFromType.ValidateValue == "69899"
            || eFromType.ValidateValue == "69699"
         )
         {
            cDefaultTransferFacilityMADE.Execute( fTransferFacilityMADE.FieldElements[1], "9999");
            return;
         }
         else if
         (
            eFromType.ValidateValue == "60999"
            || eFromType.ValidateValue == "61999"
            || ( eFromType.Left( 2) != "60" && eFromType.Left( 2) != "61" && eFromType.Left( 2) != "68")
         )
         {
            return;
         }

         cDefaultTransferFacilityMADE.Execute( fTransferFacilityMADE.FieldElements[1], "0" + eFromType.Right( 3));
      }
   }
}
