/*
 * At occurrence 0, when the record is user-saved, FK10814 is positive and FK10815 is not, FK10815
 * is filled from cDefaultProviderService. That call receives FK10814, the code "702" and the
 * search date in yyyy/MM/dd form. A result of 0 or less leaves FK10815 unchanged. At a positive
 * occurrence, the module is asked instead to show the provider service list for that occurrence.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
   public class DAD_DefaultMADEProviderService : cFunction
   {
      public DAD_DefaultMADEProviderService( IModule module): base(module, "DAD_MADE_PrvdrNum_DefaultServ")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         if
         (
            occurrenceNumber == 0 
            && Module.GetUserSaved() == eUserSavedStatus.User
            && cCommonMethods.ParseLong( Module.Fields["FK10814"].FieldElements[1][eFieldValueKey.Validate]) > 0
            && cCommonMethods.ParseLong( Module.Fields["FK10815"].FieldElements[1][eFieldValueKey.Validate]) <= 0
         )
         {
            long defaultProviderService = cDefaultProviderService.Execute
            (
               false,
               cCommonMethods.ParseLong( Module.Fields["FK10814"].FieldElements[1][eFieldValueKey.Validate]),
               "702",
               Module.ModuleElement.RecordElement.SearchDate.ToString( "yyyy/MM/dd")
            );

            if (defaultProviderService > 0)
            {
               Module.Fields["FK10815"].FieldElements[1][eFieldValueKey.Validate] = defaultProviderService.ToString();
            }
         }
         else if (occurrenceNumber > 0)
         {
            Module.OnNeedUserResponse(eNeedUserResponseType.ShowMADEProviderServiceList, occurrenceNumber);
         }
      }
   }
}
