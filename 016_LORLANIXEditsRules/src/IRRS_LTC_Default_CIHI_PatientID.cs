using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Fills CIHI patient ID FK704409 from chart number FK700305 and institution FK700111, but
    /// never overwrites a value already present.
    /// </summary>
    public class IRRS_LTC_Default_CIHI_PatientID : cFunction
    {
        public IRRS_LTC_Default_CIHI_PatientID(ClassInterfaces.IModule module)
            : base(module, "IRRS_LTC_Default_CIHI_PatientID")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // We only want to run this when the CIHI_PatientID is empty
            if (Module.Fields["FK704409"].FieldElements[1][eFieldValueKey.System].Length > 0)
                return;

            // A lookup needs both IDs, so the edit stops if either one parses to zero.
            long PersonnelID = cCommonMethods.ParseLong(Module.Fields["FK700305"].FieldElements[1][eFieldValueKey.System]);
            long InstitutionID = cCommonMethods.ParseLong(Module.Fields["FK700111"].FieldElements[1][eFieldValueKey.System]);

            // WHen Empty there is no way to get an answer
            if (PersonnelID == 0 || InstitutionID == 0)
                return;

            // The lookup result is stored as returned, even if it is empty.
            Module.Fields["FK704409"].FieldElements[1][eFieldValueKey.System] = cIRRS_DataAccessMethods.GetCIHI_PatientID(PersonnelID, InstitutionID);
        }
    }
}
