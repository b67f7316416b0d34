/*
 * Only at occurrence 1, passes the FK11003 element and the FK11004 and FK11005 values, parsed as
 * long, to cDefaultProviderType.Execute. Every other occurrence, including 0, is skipped.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
   public class DAD_DefaultProviderType : cFunction
   {
      public DAD_DefaultProviderType( IModule module): base(module, "DAD_PrvdrNum_DefaultType")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         if
         (
            occurrenceNumber == 1
         )
         {
            cDefaultProviderType.Execute( 
               Module.Fields["FK11003"].FieldElements[occurrenceNumber], 
               cCommonMethods.ParseLong( Module.Fields["FK11004"].FieldElements[occurrenceNumber][eFieldValueKey.Validate]),
               cCommonMethods.ParseLong( Module.Fields["FK11005"].FieldElements[occurrenceNumber][eFieldValueKey.Validate]));
         }
      }
   }
}
