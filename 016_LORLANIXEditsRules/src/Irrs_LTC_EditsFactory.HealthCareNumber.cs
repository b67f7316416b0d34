/*
 * Attaches validation checks to the edit nodes for the healthcare number fields of an IRRS LTC
 * record. Each private method takes a parent IEdits and makes a series of
 * EditFactoryHelpers.Subscribe calls. Each call pairs a string code with a selector that names one
 * check method on IRRS_LTC_EditMethodsBase, and passes the class member module and the parent
 * along with it. No method here reads anything another writes. The A5a and A5b methods attach
 * overlapping sets of checks, so the same rule code appears under both parents.
 */
using LORLANIX.ClassInterfaces;
using System;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
	public partial class Irrs_LTC_EditsFactory : IEditsFactory
	{
		/// <summary>
		/// Builds the check list for the healthcare identification number (A5a), in 26 entries: the
		/// fourteen A5a number checks, eight 0382 checks whose selectors name other fields, three
		/// more A5a and province checks, and a valid-value check.
		/// </summary>
		private void HealthCareNumber(IEdits parent)
		{
            // Codes IRRS_0012 to IRRS_0025 map one to one onto the A5a check with the same number,
            // fourteen entries in all. The same fourteen entries reappear in ProvIssuingHCN, so
            // editing one list does not update the other.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0012", edits => edits.HealthcareIdentificationNumber_A5a_0012);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0013", edits => edits.HealthcareIdentificationNumber_A5a_0013);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0014", edits => edits.HealthcareIdentificationNumber_A5a_0014);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0015", edits => edits.HealthcareIdentificationNumber_A5a_0015);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0016", edits => edits.HealthcareIdentificationNumber_A5a_0016);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0017", edits => edits.HealthcareIdentificationNumber_A5a_0017);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0018", edits => edits.HealthcareIdentificationNumber_A5a_0018);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0019", edits => edits.HealthcareIdentificationNumber_A5a_0019);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0020", edits => edits.HealthcareIdentificationNumber_A5a_0020);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0021", edits => edits.HealthcareIdentificationNumber_A5a_0021);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0022", edits => edits.HealthcareIdentificationNumber_A5a_0022);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0023", edits => edits.HealthcareIdentificationNumber_A5a_0023);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0024", edits => edits.HealthcareIdentificationNumber_A5a_0024);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0025", edits => edits.HealthcareIdentificationNumber_A5a_0025);
            // All eight 0382 entries share one rule number, so each code carries a field suffix
            // (A5c, A2c, N1g1, EBI, A10, A10a, B5b, R4) to keep the codes distinct from each
            // other. Each selector names the check for that suffix's field, not an A5a check.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0382_A5c", edits => edits.CaseRecordNumber_A5c_0382);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0382_A2c", edits => edits.GenderID_Text_A2c_0382);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0382_N1g1", edits => edits.DrugIdentificationNumber_N1g1_0382);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0382_EBI", edits => edits.ExternalBusinessIdentifier_EBI_0382);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0382_A10", edits => edits.GoalsOfCarePrimary_A10_0382);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0382_A10a", edits => edits.ExpressedGoalsOfCare_Text_A10a_0382);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0382_B5b", edits => edits.AdmittedFromFacilityNumber_B5b_0382);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0382_R4", edits => edits.DischargeToFacilityNumber_R4_0382);
            // Here IRRS_0187, 0364 and 0365 follow the 0382 group, while in ProvIssuingHCN they
            // come straight after 0025. The codes and selectors are identical in both lists.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0187", edits => edits.HealthcareIdentificationNumber_A5a_0187);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0364", edits => edits.ProvinceIssuingHealthcareIdentificationNumber_A5b_0364);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0365", edits => edits.ProvinceIssuingHealthcareIdentificationNumber_A5b_0365);
            // The valid-value check for A5a is keyed by InvalidValue_A5a rather than an IRRS
            // number. It is attached only under this parent, not under ProvIssuingHCN.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "InvalidValue_A5a", edits => edits.HealthcareIdentificationNumber_A5a_ValidValues);
        }

        /// <summary>
        /// Takes a parent but makes no Subscribe call, so this method attaches no checks to it.
        /// </summary>
        private void HCNVersion(IEdits parent) { }

		/// <summary>
		/// Builds the 18-entry check list for the province issuing the healthcare number (A5b). It
		/// starts with the field's own valid-value check, then repeats the A5a and province rule
		/// codes used in HealthCareNumber. It leaves out the 0382 group and the A5a valid-value
		/// check.
		/// </summary>
		private void ProvIssuingHCN(IEdits parent)
        {
            // Unlike HealthCareNumber, where the valid-value entry comes last, this field's
            // valid-value check is the first entry.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "InvalidValue_A5b", edits => edits.ProvIssuingHCN_A5b_ValidValues);
            // Codes and selectors from here to the end match their counterparts in
            // HealthCareNumber entry for entry, so renaming a check method means changing both
            // lists.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0012", edits => edits.HealthcareIdentificationNumber_A5a_0012);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0013", edits => edits.HealthcareIdentificationNumber_A5a_0013);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0014", edits => edits.HealthcareIdentificationNumber_A5a_0014);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0015", edits => edits.HealthcareIdentificationNumber_A5a_0015);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0016", edits => edits.HealthcareIdentificationNumber_A5a_0016);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0017", edits => edits.HealthcareIdentificationNumber_A5a_0017);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0018", edits => edits.HealthcareIdentificationNumber_A5a_0018);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0019", edits => edits.HealthcareIdentificationNumber_A5a_0019);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0020", edits => edits.HealthcareIdentificationNumber_A5a_0020);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0021", edits => edits.HealthcareIdentificationNumber_A5a_0021);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0022", edits => edits.HealthcareIdentificationNumber_A5a_0022);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0023", edits => edits.HealthcareIdentificationNumber_A5a_0023);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0024", edits => edits.HealthcareIdentificationNumber_A5a_0024);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0025", edits => edits.HealthcareIdentificationNumber_A5a_0025);
            // These three close the list. They are the same 0187, 0364 and 0365 entries
            // HealthCareNumber places after its 0382 group.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0187", edits => edits.HealthcareIdentificationNumber_A5a_0187);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0364", edits => edits.ProvinceIssuingHealthcareIdentificationNumber_A5b_0364);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0365", edits => edits.ProvinceIssuingHealthcareIdentificationNumber_A5b_0365);
        }



    }
}
