/*
 * Fills an empty encounter number FK700411 with a new default from the data access layer when the
 * institution in FK700111 is found in the profile and has AutoGenEncounterNum set. It runs only
 * for nonzero occurrence numbers and never replaces an existing value; it is one of the steps of
 * the institution-number bundle.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_SetDefaultEncounterNumber : cFunction
    {
        public IRRS_LTC_SetDefaultEncounterNumber(ClassInterfaces.IModule module)
            : base(module, "IRRS_LTC_SetDefaultEncounterNumber")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // Only set on Occurrence Count edits
            if (occurrenceNumber == 0)
            {
                return;
            }

            // We only want to run this when the Encounter Number is empty
            if (Module.Fields["FK700411"].FieldElements[1][eFieldValueKey.System].Length > 0)
            {
                return;
            }

            IInstitution Institution = Module.CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(cCommonMethods.ParseLong(Module.Fields["FK700111"].FieldElements[1][eFieldValueKey.System]));

            // Institution could not be found in Profile
            if (Institution == null)
            {
                return;
            }

            if (!cCommonMethods.ParseBoolean(Institution.InstitutionElements[eProfileElement.AutoGenEncounterNum]))
            {
                return;
            }

            // The default is keyed by module type and institution record ID.
            string NewEncounterNumberDefault = cDataAccess.GetInstance().GetNewEncountertNumberDefault(Module.ModuleElement.ModuleType, Institution.RecordID);

            // An empty default leaves the field blank, so a later run can still fill it.
            if (NewEncounterNumberDefault == "")
            {
                return;
            }

            Module.Fields["FK700411"].FieldElements[1][eFieldValueKey.System] = NewEncounterNumberDefault;
        }
    }
}
