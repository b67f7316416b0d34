/*
 * Registers validation edits for the sex, gender identity, gender text, birth date and marital
 * status sections of the Irrs_LTC_EditsFactory partial class. Each private method takes the parent
 * IEdits and calls EditFactoryHelpers.Subscribe once per edit. Every call passes the factory's
 * module, the parent, a string edit name, a lambda that picks a method from an
 * IRRS_LTC_EditMethodsBase instance, and false. The lambda only selects the method, so no
 * validation logic lives here. Each section's name-to-method pairing is fixed by these calls.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public partial class Irrs_LTC_EditsFactory : IEditsFactory
	{
		#region Sex

		/// <summary>
		/// Besides the A2a length, valid-value and 0252 checks, this section also hangs edits for
		/// other fields (O1g mammogram, I2ab diagnosis) on the sex parent. A change to the sex
		/// edits can therefore also affect those edits.
		/// </summary>
		private void Sex(IEdits parent)
		{
			//InvalidMaxLength_A2a
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>
				(module, parent, "InvalidMaxLength_A2a",
					edits => edits.Sex_A2a_Length, false);

			//InvalidData_A2a
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>
				(module, parent, "InvalidData_A2a",
					edits => edits.Sex_A2a_ValidValues, false);
			// The "_2026" name selects the same Sex_A2a_ValidValues method as the line above. The
			// two subscriptions differ only in the name passed to Subscribe, and both run
			// identical logic.
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>
				(module, parent, "InvalidData_A2a_2026",
					edits => edits.Sex_A2a_ValidValues, false);

			//0252
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0252",
				edits => edits.Sex_A2a_0252, false);

			//0322
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>
				(module, parent, "IRRS_0322", edits => edits.Mammogram_O1g_0322, false);
			// The same pattern holds here: IRRS_0322 and IRRS_0322_2026 both map to
			// Mammogram_O1g_0322. Any change to that method affects both names.
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>
				(module, parent, "IRRS_0322_2026", edits => edits.Mammogram_O1g_0322, false);

			//0049
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0049",
				edits => edits.DiseaseDx_ICD10CA_I2ab_0049, false);
		}
		#endregion

		#region GenderId

		/// <summary>
		/// Gender identity has three checks on field A2b: length, valid values and rule 0039.
		/// </summary>
		private void GenderId(IEdits parent)
		{
			//InvalidMaxLength_A2b
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>
				(module, parent, "InvalidMaxLength_A2b",
					edits => edits.GenderId_A2b_Length, false);

			//InvalidData_A2b
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>
				(module, parent, "InvalidData_A2b",
					edits => edits.GenderId_A2b_ValidValues, false);
			// This line reuses GenderId_A2b_ValidValues under the "_2026" name. It follows the
			// same dual-name pattern as the sex valid-value edit.
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>
				(module, parent, "InvalidData_A2b_2026",
					edits => edits.GenderId_A2b_ValidValues, false);

			//IRRS_0039
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0039",
				edits => edits.GenderId_A2b_0039, false);
		}
		#endregion

		#region GenderID_Text

		/// <summary>
		/// The free-text gender field A2c gets a length check and three numbered rules. Each rule
		/// name carries an "_A2c" suffix, so the same rule number can be subscribed separately for
		/// other fields.
		/// </summary>
		private void GenderID_Text(IEdits parent)
		{
			//InvalidMaxLength_A2c
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>
				(module, parent, "InvalidMaxLength_A2c",
					edits => edits.GenderID_Text_A2c_length, false);

			//IRRS_0382
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0382_A2c",
				edits => edits.GenderID_Text_A2c_0382, false);
			//IRRS_0405
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0405_A2c",
				edits => edits.GenderID_Text_A2c_0405, false);
			//IRRS_0408
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0408_A2c",
				edits => edits.GenderID_Text_A2c_0408, false);
		}
		#endregion

		#region BirthDate

		/// <summary>
		/// Only the first four subscriptions and IRRS_0176 target A3 birth date methods. The rest
		/// attach edits for B1, B2, I2ab and a series of 0405 rules on other fields (A5c, A10,
		/// A10a, A2c, EBI, B5b, R4, N1g1) to the same parent. The 0405 edits are told apart only by
		/// their field suffix.
		/// </summary>
		private void BirthDate(IEdits parent)
		{
			//LORLANIX_Date_A3  (Irrs)
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>
				(this.module, parent, "LORLANIX_Date_A3",
				edits => (messages, module) =>
				{
					// Unlike the other subscriptions, this one wraps the method in an explicit
					// (messages, module) lambda instead of passing the method group directly. The
					// lambda forwards both arguments unchanged. Here module is the value supplied
					// when the edit runs, not the factory's field.
					edits.BirthDate_A3_LORLANIX_Date(messages, module);
				}, false);

			//0003
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>
				(this.module, parent, "IRRS_0003_A3",
				edits => edits.BirthDate_A3_0003, false);

			//InvalidDate_A3
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>
				(this.module, parent, "InvalidDate_A3",
				edits => edits.BirthDate_A3_IsValid, false);

			//0009
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>
				(this.module, parent, "IRRS_0009",
				edits => edits.Birthdate_A3_0009, false);

			//B1
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>
				(this.module, parent, "Zero_One_Two_or_Eight_B1",
				edits => edits.ControlOverMoveToLTC_B1_ValidValues, false);

			//IRRS_0405_A5c
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0405_A5c",
				edits => edits.CaseRecordNumber_A5c_0405, false);

			//IRRS_0405_A10
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0405_A10",
				edits => edits.GoalsOfCarePrimary_A10_0405, false);

			//IRRS_0405_A10a
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0405_A10a",
				edits => edits.ExpressedGoalsOfCare_Text_A10a_0405, false);

			//IRRS_0405_A2c
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0405_A2c",
				edits => edits.GenderID_Text_A2c_0405, false);
			
			//IRRS_0405_EBI
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0405_EBI",
				edits => edits.ExternalBusinessIdentifier_EBI_0405, false);

			//IRRS_0405_B5b
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0405_B5b",
				edits => edits.AdmittedFromFacilityNumber_B5b_0405, false);

			//IRRS_0405_R4
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0405_R4",
				edits => edits.DischargeToFacilityNumber_R4_0405, false);

			//IRRS_0405_N1g1
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0405_N1g1",
				edits => edits.DrugIdentificationNumber_N1g1_0405, false);

			//IRRS_0048
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0048",
				edits => edits.DiseaseDx_ICD10CA_I2ab_0048, false);

			//IRRS_0176
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0176",
				edits => edits.Birthdate_A3_0176, false);

			//IRRS_0253
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0253",
				edits => edits.DateStayBegan_B2_0253, false);
		}
		#endregion

		#region MaritalStatus

		/// <summary>
		/// Marital status A4 has two checks: a valid-value check under the name InvalidValue_A4,
		/// which differs from the InvalidData_ prefix used in the other sections, and rule 0348.
		/// </summary>
		private void MaritalStatus(IEdits parent)
		{
			//InvalidValue_A4
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>
				(module, parent, "InvalidValue_A4",
					edits => edits.MaritalStatus_A4_ValidValues, false);
			//0348
			EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0348",
				edits => edits.MaritalStatus_A4_0348, false);
		}
		#endregion
	}
}
