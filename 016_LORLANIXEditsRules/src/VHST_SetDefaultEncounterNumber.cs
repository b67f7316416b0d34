/*
 * Fills the display value of FK2050402 with a newly generated encounter number. This happens only
 * for a non-zero occurrence and only while that field is still empty, so an existing number is
 * never replaced.
 */
namespace LORLANIX.EditsRules
{
    public class VHST_SetDefaultEncounterNumber : cFunction
    {
        public VHST_SetDefaultEncounterNumber(LORLANIX.ClassInterfaces.IModule module)
   : base(module, "VHST_SetDefaultEncounterNumber")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber == 0 || Module.Fields["FK2050402"].FieldElements[1][ LORLANIX.ClassInterfaces.eFieldValueKey.Display].Length > 0)
                return;

            // The institution is looked up by the record ID parsed from the display value of
            // FK2050202. A missing institution, or AutoGenEncounterNum not parsing as true, ends
            // the method here.
            LORLANIX.ClassInterfaces.IInstitution institution = Module.CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(LORLANIX.Common.cCommonMethods.ParseLong(Module.Fields["FK2050202"].FieldElements[1][ LORLANIX.ClassInterfaces.eFieldValueKey.Display]));
            if (institution == null || !LORLANIX.Common.cCommonMethods.ParseBoolean(institution.InstitutionElements[LORLANIX.ClassInterfaces.eProfileElement.AutoGenEncounterNum]))
                return;

            string encounterNumber = LORLANIX.DataAccess.cDataAccess.GetInstance().GetNewEncountertNumberDefault(Module.ModuleElement.ModuleType, institution.RecordID);
            // An empty number from the data access leaves the field blank.
            if (encounterNumber == "")
                return;

            Module.Fields["FK2050402"].FieldElements[1][ LORLANIX.ClassInterfaces.eFieldValueKey.Display] = encounterNumber;
        }
    }
}
