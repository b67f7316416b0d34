/*
 * Fills the encounter number FK300122 with a generated default for a nonzero occurrence while the
 * field is still empty.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class MHRS_SetDefaultEncounterNumber : cFunction
    {
        public MHRS_SetDefaultEncounterNumber(IModule module)
            : base(module, "MHRS_SetDefaultEncounterNumber")
        {
        }


        public override void Execute(int occurrenceNumber)
        {
            // Occurrence 0 and any existing encounter number, even one entered by the user, both
            // stop the rule.
            if (occurrenceNumber == 0 || Module.Fields["FK300122"].FieldElements[1][eFieldValueKey.System].Length > 0)
                return;

            IInstitution Institution = Module.CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(cCommonMethods.ParseLong(Module.Fields["FK300211"].FieldElements[1][eFieldValueKey.System]));
            // The institution from FK300211 must exist and have its UsingDefaultEncounter flag set
            // before a number is requested.
            if (Institution == null || !cCommonMethods.ParseBoolean(Institution.InstitutionElements[eProfileElement.UsingDefaultEncounter]))
                return;

            string NewEncounterNumber = cDataAccess.GetInstance().GetNewEncountertNumberDefault(Module.ModuleElement.ModuleType, Institution.RecordID);
            // An empty result from cDataAccess for this module type and institution leaves the
            // field as it was.
            if (NewEncounterNumber == "")
                return;

            Module.Fields["FK300122"].FieldElements[1][eFieldValueKey.System] = NewEncounterNumber;
        }
    }
}
