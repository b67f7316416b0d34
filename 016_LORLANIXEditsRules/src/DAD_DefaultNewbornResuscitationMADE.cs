/*
 * When the occurrence is positive and FK12105 is exactly "Y", each of the six fields FK12106 to
 * FK12111 is set to the record ID that cCommonMethods.GetLookUpRecordID returns for code "N". Each
 * call passes that field's own first element. The "Y" comparison is case-sensitive, unlike the
 * FK11320 check in DAD_DefaultIntervAnaestTech, which uppercases first.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
   public class DAD_DefaultNewbornResuscitationMADE : cFunction
   {
      public DAD_DefaultNewbornResuscitationMADE( IModule module) : base( module, "DAD_DefaultNewbornResuscitation")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         if ( occurrenceNumber > 0 && Module.Fields["FK12105"].FieldElements[1][eFieldValueKey.Validate] == "Y")
         {
            Module.Fields["FK12106"].FieldElements[1][eFieldValueKey.Validate] = cCommonMethods.GetLookUpRecordID(Module.Fields["FK12106"].FieldElements[1], "N");
            Module.Fields["FK12107"].FieldElements[1][eFieldValueKey.Validate] = cCommonMethods.GetLookUpRecordID(Module.Fields["FK12107"].FieldElements[1], "N");
            Module.Fields["FK12108"].FieldElements[1][eFieldValueKey.Validate] = cCommonMethods.GetLookUpRecordID(Module.Fields["FK12108"].FieldElements[1], "N");
            Module.Fields["FK12109"].FieldElements[1][eFieldValueKey.Validate] = cCommonMethods.GetLookUpRecordID(Module.Fields["FK12109"].FieldElements[1], "N");
            Module.Fields["FK12110"].FieldElements[1][eFieldValueKey.Validate] = cCommonMethods.GetLookUpRecordID(Module.Fields["FK12110"].FieldElements[1], "N");
            Module.Fields["FK12111"].FieldElements[1][eFieldValueKey.Validate] = cCommonMethods.GetLookUpRecordID(Module.Fields["FK12111"].FieldElements[1], "N");
         }
      }
   }
}
