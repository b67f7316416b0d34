/*
 * For a positive occurrence whose FK11703 value parses to a positive project ID, copies the 24
 * default values of that project's cached LookUpProjectsRow into the matching data fields at the
 * same occurrence. Field checks are suspended at group level while the values are copied. They are
 * turned off again on both exits: when the row is missing and after the last assignment. A
 * non-positive occurrence or ID does nothing.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
   public class DAD_DefaultProjectDataFields: cFunction
   {
      public DAD_DefaultProjectDataFields( IModule module): base(module, "DAD_ProjNum_DefaultFlds")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         if 
         ( 
            occurrenceNumber > 0
         )
         {
            // Any FK11703 value that parses to 0 or less skips all defaults, and checks are never
            // suspended.
            int projectID = cCommonMethods.ParseInteger(Module.Fields["FK11703"].FieldElements[occurrenceNumber][eFieldValueKey.Validate]);
            if (projectID > 0)
            {
               // Each later exit from this block must call SuspendChecks(eSuspendLevel.Off). Any
               // new return added here needs the same call, or checks stay suspended.
               Module.Fields.SuspendChecks( eSuspendLevel.Group);
               LookUpProjectsRow row = CachedLookUps.GetInstance().LookUpProjectsTable.FindByRecordId(projectID);
               // An ID missing from the cached table leaves every data field as it was.
               if (row == null)
               {
                  Module.Fields.SuspendChecks(eSuspendLevel.Off);
                  return;
               }
               // Defaults 1 to 13 are converted with ToString, while 14 to 24 are assigned
               // directly as text.
               Module.Fields["FK11704"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = row.DataFieldDefault1.ToString();
               Module.Fields["FK11705"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = row.DataFieldDefault2.ToString();
               Module.Fields["FK11706"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = row.DataFieldDefault3.ToString();
               Module.Fields["FK11707"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = row.DataFieldDefault4.ToString();
               Module.Fields["FK11708"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = row.DataFieldDefault5.ToString();
               Module.Fields["FK11709"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = row.DataFieldDefault6.ToString();
               Module.Fields["FK11710"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = row.DataFieldDefault7.ToString();
               Module.Fields["FK11711"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = row.DataFieldDefault8.ToString();
               Module.Fields["FK11712"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = row.DataFieldDefault9.ToString();
               Module.Fields["FK11713"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = row.DataFieldDefault10.ToString();
               Module.Fields["FK11714"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = row.DataFieldDefault11.ToString();
               Module.Fields["FK11715"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = row.DataFieldDefault12.ToString();
               Module.Fields["FK11716"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = row.DataFieldDefault13.ToString();
               Module.Fields["FK11717"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = row.DataFieldDefault14;
               Module.Fields["FK11718"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = row.DataFieldDefault15;
               Module.Fields["FK11719"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = row.DataFieldDefault16;
               Module.Fields["FK11720"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = row.DataFieldDefault17;
               // The target keys skip FK11721 and FK11722, so default 18 lands in FK11723. FK11721
               // is the count field that DAD_SetProjectOccCount passes to
               // cSetOccurrenceHeaderCount.
               Module.Fields["FK11723"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = row.DataFieldDefault18;
               Module.Fields["FK11724"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = row.DataFieldDefault19;
               Module.Fields["FK11725"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = row.DataFieldDefault20;
               Module.Fields["FK11726"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = row.DataFieldDefault21;
               Module.Fields["FK11727"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = row.DataFieldDefault22;
               Module.Fields["FK11728"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = row.DataFieldDefault23;
               Module.Fields["FK11729"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = row.DataFieldDefault24;
               // Restores checks only once all 24 fields have been assigned.
               Module.Fields.SuspendChecks( eSuspendLevel.Off);
            }
         }
      }
   }
}
