/*
 * Decides, per project occurrence, whether the DAD project data fields 5 through 16 are enabled,
 * by taking a base result from the inherited CheckProjectDataField and then overriding it. Each
 * public override reads an occurrence number: a positive value checks that one occurrence, zero
 * checks every entry in projectNumbers, and a negative value adds nothing. The project number list
 * and the data-field lists are parallel and indexed by occurrence minus one, so they must line up
 * entry for entry. Each private Check method then keeps the base result or sets FieldStatus to
 * None and FieldEnabled to Enable or Disable, and the result is added to the caller's
 * IStateResults through Include.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
	/// Datatype: 'DAD'
	/// Version: '0000'
	/// Timestamp: '01/07/2008 11:23:06 AM'
    /// </summary>
	public partial class DAD_StateMethods0000 : DAD_StateMethodsBase
	{
		#region DAD_ProjectDataField_6_Methods

		/// <summary>
		/// Builds the state for data field 5 of one occurrence: a SystemRequire result from the
		/// base check is returned as is; otherwise a project number whose ValidateValue is "150"
		/// clears the status and enables the field, and any other value leaves the base result
		/// unchanged.
		/// </summary>
		private IStateResult CheckDAD_ProjectDataField5(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField5)
		{
			// The base check receives the project number's SystemValueAsInt, while the override
			// below compares ValidateValue as a string, so the two forms of the project number
			// decide different parts of the result.
			var result = CheckProjectDataField(projectDataField5, occurrenceNumber, projectNumber.SystemValueAsInt);

			// An early return keeps a SystemRequire status from being replaced by the None status
			// set below.
			if (result.FieldStatus == eFieldStatus.SystemRequire)
			{
				return result;
			}

			// Only an exact string match counts: "150" with spaces or a leading zero does not
			// enable the field.
			if (projectNumber.ValidateValue == "150")
			{
				result.FieldStatus = eFieldStatus.None;
				result.FieldEnabled = eFieldEnabled.Enable;
			}

			return result;
		}

		/// <summary>
		/// If Project Data 6 (&lt; Project #15 Age of Enrollment Cap) is true (Value = 150) field is enabled;
		/// otherwise disabled and cleared.
		/// </summary>
		public override void DAD_ProjectDataField6(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField6s)
		{
			// Occurrence numbers are 1-based: for example, occurrence 3 reads index 2 of both
			// lists, and occurrence 0 means check every occurrence.
			if (occurrenceNumber > 0)
			{
				// If occurrenceNumber is larger than either list's count, the List indexer throws
				// ArgumentOutOfRangeException before any result is included.
				stateResults.Include(CheckDAD_ProjectDataField6(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField6s[occurrenceNumber - 1]));
			}
			else if (occurrenceNumber == 0)
			{
				// In the check-all path each project number supplies its own OccurrenceNumber,
				// which both selects the matching data field and is passed on to the base check.
				foreach (var f in projectNumbers)
				{
					// A project number whose OccurrenceNumber is 0 would index -1 and throw, so
					// every entry must carry an occurrence of 1 or more that fits the data-field
					// list.
					stateResults.Include(CheckDAD_ProjectDataField6(f.OccurrenceNumber, f, projectDataField6s[f.OccurrenceNumber - 1]));
				}
			}
		}

		/// <summary>
		/// Same rule as field 5: a SystemRequire result from the base check stands, a project
		/// number of "150" clears the status and enables the field, and anything else keeps the
		/// base result.
		/// </summary>
		private IStateResult CheckDAD_ProjectDataField6(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField6)
		{
			var result = CheckProjectDataField(projectDataField6, occurrenceNumber, projectNumber.SystemValueAsInt);

			if (result.FieldStatus == eFieldStatus.SystemRequire)
			{
				return result;
			}

			// When the project number is not "150" the base result is returned unchanged, whatever
			// the base check decided.
			if (projectNumber.ValidateValue == "150")
			{
				result.FieldStatus = eFieldStatus.None;
				result.FieldEnabled = eFieldEnabled.Enable;
			}

			return result;
		}

		/// <summary>
		/// If Project Data 7 (&lt; Project #15 Age of Enrollment Cap) is true (Value = 150) field is enabled;
		/// otherwise disabled and cleared.
		/// </summary>
		public override void DAD_ProjectDataField7(IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField7s, List<IFieldEdit> projectDataField1s)
		{
			// Dispatches like the other overrides; the institution type and institution number are
			// the same for every occurrence, while the project number, field 7 and field 1 are
			// picked per occurrence at the same index.
			if (occurrenceNumber > 0)
			{
				stateResults.Include(CheckDAD_ProjectDataField7(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField7s[occurrenceNumber - 1], projectDataField1s[occurrenceNumber - 1]));
			}
			else if (occurrenceNumber == 0)
			{
				foreach (var f in projectNumbers)
				{
					stateResults.Include(CheckDAD_ProjectDataField7(f.OccurrenceNumber, instutionType, institutionNumber, f, projectDataField7s[f.OccurrenceNumber - 1], projectDataField1s[f.OccurrenceNumber - 1]));
				}
			}
		}

		/// <summary>
		/// Field 7 is enabled either by project number "150" alone, or by project number "100"
		/// together with the institution and field 1 conditions tested below.
		/// </summary>
		private IStateResult CheckDAD_ProjectDataField7(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField7, IFieldEdit projectDataField1)
		{
			var result = CheckProjectDataField(projectDataField7, occurrenceNumber, projectNumber.SystemValueAsInt);

			if (result.FieldStatus == eFieldStatus.SystemRequire)
			{
				return result;
			}

			// Worked case: project number "100", institution number whose Left(1) is "5",
			// institution type "1" and field 1 of "n" gives "N" after ToUpper, so field 7 is
			// enabled; with field 1 of "Y" the base result is kept.
			if (projectNumber.ValidateValue == "150" || 
				(projectNumber.ValidateValue == "100" &&
				institutionNumber.Left(1) == "5" &&
				instutionType == "1" &&
			    projectDataField1.ValidateValue.ToUpper() == "N"))
			{
				result.FieldStatus = eFieldStatus.None;
				result.FieldEnabled = eFieldEnabled.Enable;
			}

			return result;
		}

		/// <summary>
		/// If Project Data 8 (&gt; Project Data 7) is true (Value = 150) field is enabled;
		/// otherwise disabled and cleared.
		/// </summary>
		public override void DAD_ProjectDataField8(IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField8s, List<IFieldEdit> projectDataField7s)
		{
			// The field 7 list is read at the same index as the field 8 list, so field 8 of an
			// occurrence depends on field 7 of that same occurrence only.
			if (occurrenceNumber > 0)
			{
				stateResults.Include(CheckDAD_ProjectDataField8(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField8s[occurrenceNumber - 1], projectDataField7s[occurrenceNumber - 1]));
			}
			else if (occurrenceNumber == 0)
			{
				foreach (var f in projectNumbers)
				{
					stateResults.Include(CheckDAD_ProjectDataField8(f.OccurrenceNumber, instutionType, institutionNumber, f, projectDataField8s[f.OccurrenceNumber - 1], projectDataField7s[f.OccurrenceNumber - 1]));
				}
			}
		}

		/// <summary>
		/// Mirrors the field 7 check, but the "100" branch needs field 7 to be "Y" instead of field
		/// 1 being "N".
		/// </summary>
		private IStateResult CheckDAD_ProjectDataField8(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField8, IFieldEdit projectDataField7)
		{
			var result = CheckProjectDataField(projectDataField8, occurrenceNumber, projectNumber.SystemValueAsInt);

			if (result.FieldStatus == eFieldStatus.SystemRequire)
			{
				return result;
			}

			// The ToUpper call makes "y" and "Y" equal; for example project number "100",
			// institution Left(1) "5", type "1" and field 7 of "y" enables field 8.
			if (projectNumber.ValidateValue == "150" ||
				(projectNumber.ValidateValue == "100" &&
				institutionNumber.Left(1) == "5" &&
				instutionType == "1" &&
				projectDataField7.ValidateValue.ToUpper() == "Y"))
			{
				result.FieldStatus = eFieldStatus.None;
				result.FieldEnabled = eFieldEnabled.Enable;
			}

			return result;
		}

		/// <summary>
		/// If Project Data 9 (= Project #17 Age of Doctoral Cap) is true (Value = 150) field is enabled;
		/// otherwise disabled and cleared.
		/// </summary>
		public override void DAD_ProjectDataField9(IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField9s, List<IFieldEdit> projectDataField7s)
		{
			// Although a field 7 list is accepted, only the project number and field 9 lists are
			// indexed, so the lists that are read must be aligned and long enough.
			if (occurrenceNumber > 0)
			{
				stateResults.Include(CheckDAD_ProjectDataField9(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField9s[occurrenceNumber - 1]));
			}
			else if (occurrenceNumber == 0)
			{
				foreach (var f in projectNumbers)
				{
					stateResults.Include(CheckDAD_ProjectDataField9(f.OccurrenceNumber, instutionType, institutionNumber, f, projectDataField9s[f.OccurrenceNumber - 1]));
				}
			}
		}

		/// <summary>
		/// Field 9 is enabled by project number "150", or by project number "100" when the
		/// institution number's Left(1) is "5" and the institution type is "1"; no other data field
		/// is consulted.
		/// </summary>
		private IStateResult CheckDAD_ProjectDataField9(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField9)
		{
			var result = CheckProjectDataField(projectDataField9, occurrenceNumber, projectNumber.SystemValueAsInt);

			if (result.FieldStatus == eFieldStatus.SystemRequire)
			{
				return result;
			}

			// Both branches set the same None status and Enable state, so they act as one
			// condition split in two.
			if (projectNumber.ValidateValue == "150")
			{
				result.FieldStatus = eFieldStatus.None;
				result.FieldEnabled = eFieldEnabled.Enable;
			}
			else if (projectNumber.ValidateValue == "100" &&
					institutionNumber.Left(1) == "5" && 
					instutionType == "1")
			{
				// Reached only after the SystemRequire early return, so this branch never
				// overrides a required status.
				result.FieldStatus = eFieldStatus.None;
				result.FieldEnabled = eFieldEnabled.Enable;
			}

			return result;
		}
		#endregion

		#region DAD_ProjectDataField_10_to_13_Methods
		// Project Data 10 relates to Project Number 16.
		/// <summary>
		/// If Project Data 10 (&gt; 15 Age of Enrollment Cap) is true (Value = 150) field is enabled;
		/// otherwise disabled and cleared.
		/// </summary>
		public override void DAD_ProjectDataField10(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField10s, List<IFieldEdit> projectDataField7s)
		{
			// Only the project number and field 10 lists are indexed; the field 7 list passed in
			// is not read by this method.
			if (occurrenceNumber > 0)
			{
				stateResults.Include(CheckDAD_ProjectDataField10(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField10s[occurrenceNumber - 1]));
			}
			else if (occurrenceNumber == 0)
			{
				foreach (var f in projectNumbers)
				{
					stateResults.Include(CheckDAD_ProjectDataField10(f.OccurrenceNumber, f, projectDataField10s[f.OccurrenceNumber - 1]));
				}
			}
		}

		/// <summary>
		/// Same three-way outcome as field 5: SystemRequire is kept, "150" enables with status
		/// None, and anything else returns the base result.
		/// </summary>
		private IStateResult CheckDAD_ProjectDataField10(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField10)
		{
			var result = CheckProjectDataField(projectDataField10, occurrenceNumber, projectNumber.SystemValueAsInt);

			if (result.FieldStatus == eFieldStatus.SystemRequire)
			{
				return result;
			}

			// No institution condition applies here, so a project number of "100" never enables
			// field 10.
			if (projectNumber.ValidateValue == "150")
			{
				result.FieldStatus = eFieldStatus.None;
				result.FieldEnabled = eFieldEnabled.Enable;
			}

			return result;
		}

		// Project Data 11 relates to Project Number 18. Please see K.30 to level the value to apply based on Institution Type. 
		/// <summary>
		/// If Project Data 11 (&gt; Project #18 Age of Masters Cap) is true (Value = 150) field is enabled;
		/// otherwise disabled and cleared.
		/// </summary>
		public override void DAD_ProjectDataField11(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField11s, List<IFieldEdit> projectDataField7s)
		{
			// Dispatches to the field 11 check using only the project number and field 11 lists;
			// the field 7 list is not read.
			if (occurrenceNumber > 0)
			{
				stateResults.Include(CheckDAD_ProjectDataField11(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1]));
			}
			else if (occurrenceNumber == 0)
			{
				foreach (var f in projectNumbers)
				{
					stateResults.Include(CheckDAD_ProjectDataField11(f.OccurrenceNumber, f, projectDataField11s[f.OccurrenceNumber - 1]));
				}
			}
		}

		/// <summary>
		/// Field 11 follows the same rule as field 10: SystemRequire is kept, "150" enables with
		/// status None, and anything else returns the base result.
		/// </summary>
		private IStateResult CheckDAD_ProjectDataField11(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField11)
		{
			var result = CheckProjectDataField(projectDataField11, occurrenceNumber, projectNumber.SystemValueAsInt);

			if (result.FieldStatus == eFieldStatus.SystemRequire)
			{
				return result;
			}

			if (projectNumber.ValidateValue == "150")
			{
				result.FieldStatus = eFieldStatus.None;
				result.FieldEnabled = eFieldEnabled.Enable;
			}

			return result;
		}

		// Project Data 12 relates to Project Number 19 & 19a.
		/// <summary>
		/// If Project Data 12 (&gt; 15 Age of Enrollment Cap) is true (Value = 150) field is enabled;
		/// otherwise disabled and cleared.
		/// </summary>
		public override void DAD_ProjectDataField12(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField12s, List<IFieldEdit> projectDataField11s)
		{
			// The field 11 list is read at the same index as field 12, since the field 12 state
			// depends on the field 11 value of the same occurrence.
			if (occurrenceNumber > 0)
			{
				stateResults.Include(CheckDAD_ProjectDataField12(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField12s[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1]));
			}
			else if (occurrenceNumber == 0)
			{
				foreach (var f in projectNumbers)
				{
					stateResults.Include(CheckDAD_ProjectDataField12(f.OccurrenceNumber, f, projectDataField12s[f.OccurrenceNumber - 1], projectDataField11s[f.OccurrenceNumber - 1]));
				}
			}
		}

		/// <summary>
		/// Field 12 has three outcomes when the project number is "150": enabled if field 11 is not
		/// "0", disabled if field 11 is "0", and otherwise the base result is kept.
		/// </summary>
		private IStateResult CheckDAD_ProjectDataField12(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField12, IFieldEdit projectDataField11)
		{
			var result = CheckProjectDataField(projectDataField12, occurrenceNumber, projectNumber.SystemValueAsInt);

			// Here the SystemRequire test is part of the first condition rather than an early
			// return, so a SystemRequire result skips only this branch and can still reach the
			// branch below.
			if (result.FieldStatus != eFieldStatus.SystemRequire &&
				projectNumber.ValidateValue == "150" &&
				projectDataField11.ValidateValue != "0")
			{
				result.FieldStatus = eFieldStatus.None;
				result.FieldEnabled = eFieldEnabled.Enable;
			}
			else if (projectNumber.ValidateValue == "150" &&
				projectDataField11.ValidateValue == "0")
			{
				// This branch does not test FieldStatus, so project number "150" with field 11
				// equal to "0" sets status None and Disable even when the base check returned
				// SystemRequire.
				result.FieldStatus = eFieldStatus.None;
				result.FieldEnabled = eFieldEnabled.Disable;
			}

			return result;
		}

		// Project Data 13 relates to Project Number 19 & 19a.
		/// <summary>
		/// If Project Data 13 (&gt; Clinician Age of Enrollment Cap) is true (Value = 150) field is enabled;
		/// otherwise disabled and cleared.
		/// </summary>
		public override void DAD_ProjectDataField13(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField13s, List<IFieldEdit> projectDataField11s, List<IFieldEdit> projectDataField12s)
		{
			// Only the project number, field 13 and field 11 lists are indexed; the field 12 list
			// passed in is not read.
			if (occurrenceNumber > 0)
			{
				stateResults.Include(CheckDAD_ProjectDataField13(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField13s[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1]));
			}
			else if (occurrenceNumber == 0)
			{
				foreach (var f in projectNumbers)
				{
					stateResults.Include(CheckDAD_ProjectDataField13(f.OccurrenceNumber, f, projectDataField13s[f.OccurrenceNumber - 1], projectDataField11s[f.OccurrenceNumber - 1]));
				}
			}
		}

		/// <summary>
		/// Same logic as field 12, keyed on field 11: with project number "150", a field 11 other
		/// than "0" enables field 13 and a field 11 of "0" disables it.
		/// </summary>
		private IStateResult CheckDAD_ProjectDataField13(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField13, IFieldEdit projectDataField11)
		{
			var result = CheckProjectDataField(projectDataField13, occurrenceNumber, projectNumber.SystemValueAsInt);

			// An empty field 11 is not equal to "0", so project number "150" with a blank field 11
			// enables field 13 unless the base result was SystemRequire.
			if (result.FieldStatus != eFieldStatus.SystemRequire &&
				projectNumber.ValidateValue == "150" &&
				projectDataField11.ValidateValue != "0")
			{
				result.FieldStatus = eFieldStatus.None;
				result.FieldEnabled = eFieldEnabled.Enable;
			}
			else if (projectNumber.ValidateValue == "150" &&
				projectDataField11.ValidateValue == "0")
			{
				// Disabling here also replaces a SystemRequire status with None, because the
				// SystemRequire test appears only in the first branch.
				result.FieldStatus = eFieldStatus.None;
				result.FieldEnabled = eFieldEnabled.Disable;
			}

			return result;
		}
		#endregion

		#region DAD_ProjectDataField_14_to_16_Methods

		// Project Data 14 relates to Project Number 20 & 20a.
		/// <summary>
		/// If Project Data 14 (&gt; 15 Age of Enrollment Cap) is true (Value = 150) field is enabled;
		/// otherwise disabled and cleared.
		/// </summary>
		public override void DAD_ProjectDataField14(IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField11s, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s, List<IFieldEdit> projectDataField12s)
		{
			// Dispatches with ten parallel lists read at the same index; each one must hold at
			// least as many entries as the largest occurrence number used.
			if (occurrenceNumber > 0)
			{
				stateResults.Include(CheckDAD_ProjectDataField14(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]));
			}
			else if (occurrenceNumber == 0)
			{
				// Every list is indexed by the occurrence of the project number being checked, so
				// a gap or a different order in any list pairs field 14 with another occurrence's
				// data.
				foreach (var f in projectNumbers)
				{
					stateResults.Include(CheckDAD_ProjectDataField14(f.OccurrenceNumber, instutionType, institutionNumber, f, projectDataField11s[f.OccurrenceNumber - 1], projectDataField14s[f.OccurrenceNumber - 1], projectDataField15s[f.OccurrenceNumber - 1], projectDataField16s[f.OccurrenceNumber - 1], projectDataField17s[f.OccurrenceNumber - 1], projectDataField21s[f.OccurrenceNumber - 1], projectDataField22s[f.OccurrenceNumber - 1], projectDataField23s[f.OccurrenceNumber - 1], projectDataField24s[f.OccurrenceNumber - 1]));
				}
			}
		}

		/// <summary>
		/// Field 14 is enabled by project number "150" with field 11 not "0", or by project number
		/// "100" at an institution whose Left(1) is "5" and type is "1" when any of fields 14 to 17
		/// or 21 to 24 is non-empty.
		/// </summary>
		private IStateResult CheckDAD_ProjectDataField14(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField11, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24)
		{
			var result = CheckProjectDataField(projectDataField14, occurrenceNumber, projectNumber.SystemValueAsInt);

			// Because && binds tighter than ||, the SystemRequire test guards only the "150" part;
			// the "100" part can enable the field and clear a SystemRequire status. For example,
			// "100", Left(1) "5", type "1" and only field 22 holding one character (length 1)
			// enables field 14.
			if (result.FieldStatus != eFieldStatus.SystemRequire &&
				(projectNumber.ValidateValue == "150" && projectDataField11.ValidateValue != "0") ||
				(projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1" &&
				 (projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0 || projectDataField16.ValidateValue.Length > 0 ||
				  projectDataField17.ValidateValue.Length > 0 || projectDataField21.ValidateValue.Length > 0 || projectDataField22.ValidateValue.Length > 0 || 
				  projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0)))
			{
				result.FieldStatus = eFieldStatus.None;
				result.FieldEnabled = eFieldEnabled.Enable;
			}
			else if (projectNumber.ValidateValue == "150" &&
				projectDataField11.ValidateValue == "0")
			{
				// Project number "150" with field 11 of "0" disables field 14 and sets status
				// None, whatever status the base check returned.
				result.FieldStatus = eFieldStatus.None;
				result.FieldEnabled = eFieldEnabled.Disable;
			}

			return result;
		}

		// Project Data 15 relates to Project Number 20 & 20a.
		/// <summary>
		/// If Project Data 15 (&gt; Clinician Age of Enrollment Cap) is true (Value = 150) field is enabled;
		/// otherwise disabled and cleared.
		/// </summary>
		public override void DAD_ProjectDataField15(IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField11s, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s, List<IFieldEdit> projectDataField12s)
		{
			// Takes the same lists as field 14 and indexes them the same way; only the checked
			// field changes to field 15.
			if (occurrenceNumber > 0)
			{
				stateResults.Include(CheckDAD_ProjectDataField15(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]));
			}
			else if (occurrenceNumber == 0)
			{
				foreach (var f in projectNumbers)
				{
					stateResults.Include(CheckDAD_ProjectDataField15(f.OccurrenceNumber, instutionType, institutionNumber, f, projectDataField11s[f.OccurrenceNumber - 1], projectDataField14s[f.OccurrenceNumber - 1], projectDataField15s[f.OccurrenceNumber - 1], projectDataField16s[f.OccurrenceNumber - 1], projectDataField17s[f.OccurrenceNumber - 1], projectDataField21s[f.OccurrenceNumber - 1], projectDataField22s[f.OccurrenceNumber - 1], projectDataField23s[f.OccurrenceNumber - 1], projectDataField24s[f.OccurrenceNumber - 1]));
				}
			}
		}

		/// <summary>
		/// Field 15 uses the same conditions as field 14, including the test of field 15's own
		/// ValidateValue length, so a value already entered in field 15 can keep it enabled under
		/// the "100" branch.
		/// </summary>
		private IStateResult CheckDAD_ProjectDataField15(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField11, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24)
		{
			var result = CheckProjectDataField(projectDataField15, occurrenceNumber, projectNumber.SystemValueAsInt);

			// The same precedence applies as for field 14: the SystemRequire test covers only the
			// "150" part, not the "100" part after the ||.
			if (result.FieldStatus != eFieldStatus.SystemRequire &&
				(projectNumber.ValidateValue == "150" && projectDataField11.ValidateValue != "0") ||
				(projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1" &&
				 (projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0 || projectDataField16.ValidateValue.Length > 0 ||
				  projectDataField17.ValidateValue.Length > 0 || projectDataField21.ValidateValue.Length > 0 || projectDataField22.ValidateValue.Length > 0 || 
				  projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0)))
			{
				result.FieldStatus = eFieldStatus.None;
				result.FieldEnabled = eFieldEnabled.Enable;
			}
			else if (projectNumber.ValidateValue == "150" &&
				projectDataField11.ValidateValue == "0")
			{
				// With project number "150" and field 11 of "0", field 15 ends disabled with
				// status None.
				result.FieldStatus = eFieldStatus.None;
				result.FieldEnabled = eFieldEnabled.Disable;
			}

			return result;
		}

		// Project Data 16 relates to Project Number 20 & 20a.
		/// <summary>
		/// If Project Data 16 (&gt; 16 Age of PMH Enrollment) is true (Value = 150) field is enabled;
		/// otherwise disabled and cleared.
		/// </summary>
		public override void DAD_ProjectDataField16(IStateResults stateResults, int occurrenceNumber, IFieldEdit institutionNumber, string instutionType, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s, List<IFieldEdit> projectDataField12s)
		{
			// This signature takes institutionNumber before instutionType, the reverse of fields 7
			// to 9, 14 and 15, while the private check takes them in the usual order.
			if (occurrenceNumber > 0)
			{
				// No field 11 list is passed to the field 16 check, so the "150" rules that depend
				// on field 11 do not apply to field 16.
				stateResults.Include(CheckDAD_ProjectDataField16(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]));
			}
			else if (occurrenceNumber == 0)
			{
				foreach (var f in projectNumbers)
				{
					stateResults.Include(CheckDAD_ProjectDataField16(f.OccurrenceNumber, instutionType, institutionNumber, f, projectDataField14s[f.OccurrenceNumber - 1], projectDataField15s[f.OccurrenceNumber - 1], projectDataField16s[f.OccurrenceNumber - 1], projectDataField17s[f.OccurrenceNumber - 1], projectDataField21s[f.OccurrenceNumber - 1], projectDataField22s[f.OccurrenceNumber - 1], projectDataField23s[f.OccurrenceNumber - 1], projectDataField24s[f.OccurrenceNumber - 1]));
				}
			}
		}

		/// <summary>
		/// Field 16 has a single override: project number "100", institution Left(1) "5", type "1"
		/// and at least one non-empty field among 14 to 17 and 21 to 24; otherwise the base result
		/// is kept.
		/// </summary>
		private IStateResult CheckDAD_ProjectDataField16(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24)
		{
			var result = CheckProjectDataField(projectDataField16, occurrenceNumber, projectNumber.SystemValueAsInt);

			// Here the SystemRequire test covers the whole condition because only && joins its
			// parts, so a SystemRequire status is never replaced; project number "150" alone does
			// not enable field 16.
			if (result.FieldStatus != eFieldStatus.SystemRequire &&
				projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1" &&
				(projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0 || projectDataField16.ValidateValue.Length > 0 ||
				projectDataField17.ValidateValue.Length > 0 || projectDataField21.ValidateValue.Length > 0 || projectDataField22.ValidateValue.Length > 0 ||
				projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0))
			{
				result.FieldStatus = eFieldStatus.None;
				result.FieldEnabled = eFieldEnabled.Enable;
			}

			return result;
		}

		#endregion
	}
}
