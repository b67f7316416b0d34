/*
 * For a positive occurrence where FK11320 is "Y" in either case and FK11319 is not "0", FK11319 is
 * replaced with a record ID. That ID comes from the cached look-up row found by validation code
 * "0", using a query built from the FK11319 element. When no row matches, FK11319 keeps its value.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
   public class DAD_DefaultIntervAnaestTech : cFunction
   {
      public DAD_DefaultIntervAnaestTech( IModule module): base(module, "DAD_DefaultIntervAnaestTech")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         if (occurrenceNumber > 0)
         {
            IFieldElement fieldElementAnaestheticCode = Module.Fields["FK11319"].FieldElements[occurrenceNumber];
            if
            (
               Module.Fields["FK11320"].FieldElements[occurrenceNumber][eFieldValueKey.Validate].ToUpper() == "Y"
               && fieldElementAnaestheticCode[eFieldValueKey.Validate] != "0"
            )
            {
               CachedQuery query = new CachedQueryFactory().CreateQuery(fieldElementAnaestheticCode, "0");
               ICachedLookUpRow result = CachedLookUps.GetInstance().FindByValidationCode(query);

               if (result != null)
               {
                  fieldElementAnaestheticCode[eFieldValueKey.Validate] = result.RecordId.ToString();
               }
            }
         }
      }
   }
}
