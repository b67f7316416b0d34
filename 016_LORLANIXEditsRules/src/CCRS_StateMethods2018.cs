/*
 * Decides, for each CCRS form field, whether it is enabled or disabled and which status it
 * carries, by returning a cStateResult built for a fixed field key such as "FK200120". Most
 * overrides branch on the module type through the inherited IsAdmissionReEntry, IsFAAssessment,
 * IsQAAssessment, IsUpdate and IsDischarge checks, and many return null when the module type is
 * outside the set they handle. Some results also depend on another field: helpers disable a field
 * when a reference field's ValidateValue matches a given string, and two overrides read FK203504
 * from the module. The admission-date override can query submission data through
 * cGetCCRS_Check_Submission before deciding. The class declares no fields, so each override works
 * only from its arguments and the inherited checks.
 */
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
	public partial class CCRS_StateMethods2018: CCRS_StateMethodsBase
	{
		/// <summary>
		/// Passes the field state helper straight to CCRS_StateMethodsBase; this class adds no
		/// setup of its own.
		/// </summary>
		internal CCRS_StateMethods2018(IFieldStateHelper fieldStateHelper) : base(fieldStateHelper)
		{
		}
		
		#region Helper Functions

		// Helper function that sets the field's status based on the AA7 value
		private IStateResult SetFieldStatusByAA7(string fieldKey, string AA7)
		{
			eFieldStatus preferredStatus = eFieldStatus.None;

			if (AA7 == "1")
				preferredStatus = eFieldStatus.None;

			// Builds an enabled result for fieldKey carrying preferredStatus; CCRS_Gender_AA2,
			// CCRS_HealthCareNumber_AA5a, CCRS_HCNProvince_AA5b, CCRS_LiveAlone_AB3 and
			// CCRS_PostalCode_AB4 call it only on their admission re-entry paths.
			return new cStateResult(fieldKey, 1, eFieldEnabled.Enable, preferredStatus, false);
		}

		// Helper function that sets the field's status based on the AA7 value and gets the reffield value
		private IStateResult SetFieldStatusByAA7ByValue(string fieldKey, string AA7, IFieldEdit refField, string value)
		{
			// Enabled is the default, so only an exact match with the reference value below turns
			// the field off.
			eFieldEnabled enabled = eFieldEnabled.Enable;
			eFieldStatus preferredStatus = eFieldStatus.None;

			if (AA7 == "1")
				preferredStatus = eFieldStatus.None;

			// C# string equality is ordinal and case-sensitive, so with value "Y" a ValidateValue
			// of "y" or "N" leaves the field enabled.
			if (refField.ValidateValue == value)
			{
				// Set the field disabled and valid
				enabled = eFieldEnabled.Disable;
				preferredStatus = eFieldStatus.None;
			}

			return new cStateResult(fieldKey, 1, enabled, preferredStatus, false);
		}

		// Helper function enables a field based on the ref value but does not modify the status
		private IStateResult SetFieldEnableByValue(string fieldKey, IFieldEdit refField, string value, eFieldStatus status)
		{
			eFieldEnabled enabled = eFieldEnabled.Enable;
			// Unlike the AA7 helpers, the caller's status is passed through unchanged and only the
			// enabled flag depends on the match; for example ValidateValue "1" against value "1"
			// gives Disable with the given status.
			if (refField.ValidateValue == value)
			{
				// Set the field disabled
				enabled = eFieldEnabled.Disable;
			}

			return new cStateResult(fieldKey, 1, enabled, status, false);
		}
		#endregion

		#region Overrides

		public override IStateResult CCRS_RegionID()
		{  // Disable
			// Region and hospital IDs take no arguments, so their fields come back disabled on
			// every call, for any module type.
			return new cStateResult("FK200103", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
		}


		public override IStateResult CCRS_HospitalID()
		{  // Disable
			return new cStateResult("FK200104", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
		}


		public override IStateResult CCRS_InstitutionNumber_AA6(IModule module)
		{
			// When the system value of FK203504 equals "27089", FK200140 is disabled; any other
			// value enables it. This never returns null.
			if (module.GetFieldElement("FK203504").SystemValue == "27089") // Is a rehab facility 
			{
				return new cStateResult("FK200140", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
			}
			else
			{
				return new cStateResult("FK200140", 1, eFieldEnabled.Enable, eFieldStatus.None, false); 
			}
		}


		public override IStateResult CCRS_AssessmentReferenceDate_A3(eModuleID AppID)
		{
			// Only FA and QA modules get an enabled FK200208 result; every other module type gets
			// null rather than a disabled result.
			if(IsFAAssessment(AppID) || IsQAAssessment(AppID))
				return new cStateResult("FK200208", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
			else
				return null;
		}


		public override IStateResult CCRS_ElementEffectiveDate_Z12(eModuleID AppID)
		{
			// Only update modules get an enabled FK200506 result; all others get null.
			if(IsUpdate(AppID))
				return new cStateResult("FK200506", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
			else
				return null;
		}


        public override IStateResult CCRS_URI_AA1(eModuleID AppID, IFieldEdit IsFileCreate)
        {
            eFieldEnabled Enabled = eFieldEnabled.Disable;

			// FK200110 comes back disabled on every call, whatever AppID and IsFileCreate hold.
			return new cStateResult("FK200110", 1, Enabled, eFieldStatus.None, false);
        }


		public override IStateResult CCRS_Gender_AA2(eModuleID AppID, string AA7)
		{
			// Unlike the health card overrides below, a module that is not an admission re-entry
			// still gets a disabled FK200120 result here, never null.
			if (IsAdmissionReEntry(AppID))
			{
				return SetFieldStatusByAA7("FK200120", AA7);
			}
			else
			{
				return new cStateResult("FK200120", 1, eFieldEnabled.Disable, eFieldStatus.None, false);	//normally disabled unless a re-entry element
			}
		}


		public override IStateResult CCRS_BirthDate_AA3a(eModuleID AppID, string AA7)
		{
			eFieldEnabled enabled = eFieldEnabled.Disable;
			eFieldStatus status = eFieldStatus.None;

			// Both conditions must hold: a re-entry with AA7 "1" enables FK200121, while a
			// re-entry with AA7 "2" or any non-re-entry module leaves it disabled. Because &&
			// short-circuits, AA7.ToString() runs only for re-entry modules, and on those AA7 must
			// not be null or ToString throws.
			if (IsAdmissionReEntry(AppID) && AA7.ToString() == "1")
			{
				enabled = eFieldEnabled.Enable;
			}
			
			return new cStateResult("FK200121", 1, enabled, status, false);
		}


		public override IStateResult CCRS_BirthDateEstimated_AA3b(eModuleID AppID, string AA7)
		{
			eFieldEnabled enabled = eFieldEnabled.Disable;
			eFieldStatus status = eFieldStatus.None;

			// Same rule as the birth date above, applied to FK200122; AA7 is compared directly
			// here, so a null AA7 simply fails the test.
			if (IsAdmissionReEntry(AppID) && AA7 == "1")
			{
				enabled = eFieldEnabled.Enable;
				status = eFieldStatus.None;
			}

			return new cStateResult("FK200122", 1, enabled, status , false );
		}


		public override IStateResult CCRS_AboriginalIdentity_AA4a(eModuleID AppID)
		{
			eFieldEnabled enabled = eFieldEnabled.Disable;
			eFieldStatus status = eFieldStatus.None;
			// Re-entry/FA/QA
			if (IsAdmissionReEntry(AppID) || IsFAAssessment(AppID) || IsQAAssessment(AppID))
			{
				enabled = eFieldEnabled.Enable;
				status = eFieldStatus.None;
			}
 
			// AA4a, AA4b and AA4c share one rule and differ only in field key (FK200123, FK200124,
			// FK200125): enabled for re-entry, FA or QA, disabled for every other module, never
			// null.
			return new cStateResult("FK200123", 1, enabled, status, false);
		}


		public override IStateResult CCRS_AboriginalIdentity_AA4b(eModuleID AppID)
		{
			eFieldEnabled enabled = eFieldEnabled.Disable;
			eFieldStatus status = eFieldStatus.None;
			// Re-entry/FA/QA
			if (IsAdmissionReEntry(AppID) || IsFAAssessment(AppID) || IsQAAssessment(AppID))
			{
				enabled = eFieldEnabled.Enable;
				status = eFieldStatus.None;
			}
 
			return new cStateResult("FK200124", 1, enabled, status, false);
		}


		public override IStateResult CCRS_AboriginalIdentity_AA4c(eModuleID AppID)
		{
			eFieldEnabled enabled = eFieldEnabled.Disable;
			eFieldStatus status = eFieldStatus.None;
			// Re-entry/FA/QA
			if (IsAdmissionReEntry(AppID) || IsFAAssessment(AppID) || IsQAAssessment(AppID))
			{
				enabled = eFieldEnabled.Enable;
				status = eFieldStatus.None;
			}
 
			return new cStateResult("FK200125", 1, enabled, status, false);
		}


		public override IStateResult CCRS_HealthCareNumber_AA5a(eModuleID AppID, string AA7)
		{
			// Three outcomes: re-entry goes through SetFieldStatusByAA7 and is enabled, update, FA
			// or QA get a disabled FK200130, and a module none of these checks accept gets null.
			if (IsAdmissionReEntry(AppID))
			{
				return SetFieldStatusByAA7("FK200130", AA7);
			}
			else if (IsUpdate(AppID) || IsFAAssessment(AppID) || IsQAAssessment(AppID))
			{
				return new cStateResult("FK200130", 1, eFieldEnabled.Disable, eFieldStatus.None, false);	//normally disabled unless a re-entry element
			}
			else
			{
				// Not enabled
				return null; 
			}
		}

		public override IStateResult CCRS_HCNVersion(eModuleID AppID, IFieldEdit hcnProvince)
		{
			eFieldEnabled enabled = eFieldEnabled.Disable;

			// The version field can be enabled only when the province value is exactly "ON" and
			// the module is a re-entry or update; for example "ON" on an update gives Enable, "QC"
			// on an update gives Disable.
			if (hcnProvince.ValidateValue == "ON")
			{
				if (IsAdmissionReEntry(AppID) || IsUpdate(AppID))
				{
					enabled = eFieldEnabled.Enable;
				}
				else
				{
					enabled = eFieldEnabled.Disable;
				}
			}
			else
			{
				enabled = eFieldEnabled.Disable;
			}
			
			// Element 0501 40
			if (IsAdmissionReEntry(AppID) || IsUpdate(AppID))
			{
				// The module check is repeated for the return, so for any module that is neither
				// re-entry nor update the result is null and the province check above has no
				// visible effect.
				return new cStateResult("FK200131", 1, enabled, eFieldStatus.None, false);
			}
			else
			{
				// Not enabled
				return null; 
			}
		}
		
		public override IStateResult CCRS_HCNProvince_AA5b(eModuleID AppID, string AA7)
		{
			if (IsAdmissionReEntry(AppID))
			{
				return SetFieldStatusByAA7("FK200132", AA7);
			}
			else if (IsUpdate(AppID) || IsFAAssessment(AppID) || IsQAAssessment(AppID) || IsDischarge(AppID))
			{
				// IsDischarge is included here, unlike CCRS_HealthCareNumber_AA5a, so a module for
				// which only IsDischarge holds gets a disabled FK200132 rather than null.
				return new cStateResult("FK200132", 1, eFieldEnabled.Disable, eFieldStatus.None, false);	//normally disabled unless a re-entry element
			}
			else
			{
				// Not enabled
				return null; 
			}
		}


		public override IStateResult CCRS_AssessmentType_AA7(eModuleID AppID)
		{
			// AA7 gets a disabled result only for admission re-entry; other module types get null.
			if(IsAdmissionReEntry(AppID))
				return new cStateResult("FK200150", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
			else
				return null;
		}


		public override IStateResult CCRS_AssessmentType_AA8(eModuleID AppID)
		{
			// One override serves two field keys: FA modules get FK200151 and QA modules FK200158,
			// both disabled. FA is tested first, so a module that both checks accept would get
			// FK200151.
			if (IsFAAssessment(AppID))
				return new cStateResult("FK200151", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
			else if (IsQAAssessment(AppID))
				return new cStateResult("FK200158", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
			else
				return null;
		}


		public override IStateResult CCRS_AssessmentType_AA9()
		{
			// Like Y3 and A6a below, this takes no module type and returns a disabled result on
			// every call.
			return new cStateResult("FK200152", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
		}


		public override IStateResult CCRS_SubmissionType_Y3()
		{
			return new cStateResult("FK200153", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
		}


		public override IStateResult CCRS_MaritalStatus_A5(eModuleID AppID)
		{
			// Each of the three accepted module types (re-entry, FA, QA) builds the same enabled
			// FK200210 result; anything else gets null.
			if (IsAdmissionReEntry(AppID) )
			{
				return new cStateResult("FK200210", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
			}
			else if (IsFAAssessment(AppID) )
			{
				return new cStateResult("FK200210", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
			}
			else if (IsQAAssessment(AppID))
			{
				return new cStateResult("FK200210", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
			}
			else
			{
				return null;
			}
		}

		
		public override IStateResult CCRS_ChartNumber_A6a()
		{
			return new cStateResult("FK200211", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
		}


		public override IStateResult CCRS_RegisterNumber_A6b(eModuleID AppID)
		{
			// Register number follows the Gender pattern: enabled for re-entry, disabled
			// otherwise, never null.
			if(IsAdmissionReEntry(AppID))
			{
				return new cStateResult("FK200212", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
			}
			else
			{
				return new cStateResult("FK200212", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
			}
		}


		public override IStateResult CCRS_ResponsiblePayment_A7a(eModuleID AppID, IFieldEdit A7k)
		{
			// element 0501/67
			if((IsAdmissionReEntry(AppID) || IsFAAssessment(AppID)))
			{
				eFieldStatus preferredStatus = eFieldStatus.None;
				
				if(IsFAAssessment(AppID))
				{
					preferredStatus = eFieldStatus.None;
				}
				// For re-entry or FA modules the decision goes to the inherited
				// DisableFieldByValue with the field key, the A7k field and the value "1". A7a to
				// A7j repeat this with keys FK200222 to FK200231, and each returns null for other
				// module types.
				return DisableFieldByValue("FK200222", A7k, "1", preferredStatus);
			}
			else
			{
				return null;
			}
		}


		public override IStateResult CCRS_ResponsiblePayment_A7b(eModuleID AppID, IFieldEdit A7k)
		{
			// element 0501/68
			if((IsAdmissionReEntry(AppID) || IsFAAssessment(AppID)))
			{
				eFieldStatus preferredStatus = eFieldStatus.None;
				
				if(IsFAAssessment(AppID))
				{
					preferredStatus = eFieldStatus.None;
				}
				return DisableFieldByValue("FK200223", A7k, "1", preferredStatus);
			}
			else
			{
				return null;
			}
		}


		public override IStateResult CCRS_ResponsiblePayment_A7c(eModuleID AppID, IFieldEdit A7k)
		{
			// element 0501/69
			if((IsAdmissionReEntry(AppID) || IsFAAssessment(AppID)))
			{
				eFieldStatus preferredStatus = eFieldStatus.None;
				
				if(IsFAAssessment(AppID))
				{
					preferredStatus = eFieldStatus.None;
				}
				return DisableFieldByValue("FK200224", A7k, "1", preferredStatus);
			}
			else
			{
				return null;
			}
		}


		public override IStateResult CCRS_ResponsiblePayment_A7d(eModuleID AppID, IFieldEdit A7k)
		{
			// element 0501/70
			if((IsAdmissionReEntry(AppID) || IsFAAssessment(AppID)))
			{
				eFieldStatus preferredStatus = eFieldStatus.None;
				
				if(IsFAAssessment(AppID))
				{
					preferredStatus = eFieldStatus.None;
				}
				return DisableFieldByValue("FK200225", A7k, "1", preferredStatus);
			}
			else
			{
				return null;
			}
		}


		public override IStateResult CCRS_ResponsiblePayment_A7e(eModuleID AppID, IFieldEdit A7k)
		{
			// element 0501/71
			if((IsAdmissionReEntry(AppID) || IsFAAssessment(AppID)))
			{
				eFieldStatus preferredStatus = eFieldStatus.None;
				
				if(IsFAAssessment(AppID))
				{
					preferredStatus = eFieldStatus.None;
				}
				return DisableFieldByValue("FK200226", A7k, "1", preferredStatus);
			}
			else
			{
				return null;
			}
		}


		public override IStateResult CCRS_ResponsiblePayment_A7f(eModuleID AppID, IFieldEdit A7k)
		{
			// element 0501/72
			if((IsAdmissionReEntry(AppID) || IsFAAssessment(AppID)))
			{
				eFieldStatus preferredStatus = eFieldStatus.None;
				
				if(IsFAAssessment(AppID))
				{
					preferredStatus = eFieldStatus.None;
				}
				return DisableFieldByValue("FK200227", A7k, "1", preferredStatus);
			}
			else
			{
				return null;
			}
		}


		public override IStateResult CCRS_ResponsiblePayment_A7g(eModuleID AppID, IFieldEdit A7k)
		{
			// element 0501/73
			if((IsAdmissionReEntry(AppID) || IsFAAssessment(AppID)))
			{
				eFieldStatus preferredStatus = eFieldStatus.None;
				
				if(IsFAAssessment(AppID))
				{
					preferredStatus = eFieldStatus.None;
				}
				return DisableFieldByValue("FK200228", A7k, "1", preferredStatus);
			}
			else
			{
				return null;
			}
		}


		public override IStateResult CCRS_ResponsiblePayment_A7h(eModuleID AppID, IFieldEdit A7k)
		{
			// element 0501/74
			if((IsAdmissionReEntry(AppID) || IsFAAssessment(AppID)))
			{
				eFieldStatus preferredStatus = eFieldStatus.None;
				
				if(IsFAAssessment(AppID))
				{
					preferredStatus = eFieldStatus.None;
				}
				return DisableFieldByValue("FK200229", A7k, "1", preferredStatus);
			}
			else
			{
				return null;
			}
		}


		public override IStateResult CCRS_ResponsiblePayment_A7i(eModuleID AppID, IFieldEdit A7k)
		{
			// element 0501/75
			if((IsAdmissionReEntry(AppID) || IsFAAssessment(AppID)))
			{
				eFieldStatus preferredStatus = eFieldStatus.None;
				
				if(IsFAAssessment(AppID))
				{
					preferredStatus = eFieldStatus.None;
				}
				return DisableFieldByValue("FK200230", A7k, "1", preferredStatus);
			}
			else
			{
				return null;
			}
		}


		public override IStateResult CCRS_ResponsiblePayment_A7j(eModuleID AppID, IFieldEdit A7k)
		{
			// element 0501/76
			if((IsAdmissionReEntry(AppID) || IsFAAssessment(AppID)))
			{
				eFieldStatus preferredStatus = eFieldStatus.None;
				
				if(IsFAAssessment(AppID))
				{
					preferredStatus = eFieldStatus.None;
				}
				return DisableFieldByValue("FK200231", A7k, "1", preferredStatus);
			}
			else
			{
				return null;
			}
		}


		public override IStateResult CCRS_ResponsiblePayment_A7k(eModuleID AppID)
		{
			if((IsAdmissionReEntry(AppID) || IsFAAssessment(AppID)))
			{
				eFieldStatus preferredStatus = eFieldStatus.None;
				
				if(IsFAAssessment(AppID))
				{
					preferredStatus = eFieldStatus.None;
				}
				// A7k itself, the field that A7a to A7j hand to DisableFieldByValue, is enabled
				// for re-entry or FA modules and null for all others.
				return new cStateResult("FK200232", 1, eFieldEnabled.Enable, preferredStatus, false);
			}
			else
			{
				return null;
			}
		}


		public override IStateResult CCRS_AdvancedDirectives_A10All(eModuleID AppID)
		{
			// FA and QA 
			if (IsFAAssessment(AppID) || IsQAAssessment(AppID))
				return new cStateResult("FK200242", 1, eFieldEnabled.Disable, eFieldStatus.None, false); 
			// A10All and A10a to A10h (FK200242 to FK200250) are disabled for FA and QA modules
			// and null for all others; there is no re-entry branch, unlike the A11 and A12
			// overrides below.
			return null;
		}


		public override IStateResult CCRS_AdvancedDirectives_A10a(eModuleID AppID)
		{
			// FA and QA 
			if(IsFAAssessment(AppID) || IsQAAssessment(AppID))
				return new cStateResult("FK200243", 1, eFieldEnabled.Disable, eFieldStatus.None, false); 
			return null;
		}


		public override IStateResult CCRS_AdvancedDirectives_A10b(eModuleID AppID)
		{
			// FA and QA 
			if(IsFAAssessment(AppID) || IsQAAssessment(AppID))
				return new cStateResult("FK200244", 1, eFieldEnabled.Disable, eFieldStatus.None, false); 
			return null;
		}


		public override IStateResult CCRS_AdvancedDirectives_A10c(eModuleID AppID)
		{
			// FA and QA 
			if(IsFAAssessment(AppID) || IsQAAssessment(AppID))
				return new cStateResult("FK200245", 1, eFieldEnabled.Disable, eFieldStatus.None, false); ;
			return null;
		}


		public override IStateResult CCRS_AdvancedDirectives_A10d(eModuleID AppID)
		{
			// FA and QA 
			if(IsFAAssessment(AppID) || IsQAAssessment(AppID))
				return new cStateResult("FK200246", 1, eFieldEnabled.Disable, eFieldStatus.None, false); 
			return null;
		}


		public override IStateResult CCRS_AdvancedDirectives_A10e(eModuleID AppID)
		{
			// FA and QA 
			if(IsFAAssessment(AppID) || IsQAAssessment(AppID))
				return new cStateResult("FK200247", 1, eFieldEnabled.Disable, eFieldStatus.None, false); 
			return null;
		}


		public override IStateResult CCRS_AdvancedDirectives_A10f(eModuleID AppID)
		{
			// FA and QA 
			if(IsFAAssessment(AppID) || IsQAAssessment(AppID))
				return new cStateResult("FK200248", 1, eFieldEnabled.Disable, eFieldStatus.None, false); 
			return null;
		}


		public override IStateResult CCRS_AdvancedDirectives_A10g(eModuleID AppID)
		{
			// FA and QA 
			if(IsFAAssessment(AppID) || IsQAAssessment(AppID))
				return new cStateResult("FK200249", 1, eFieldEnabled.Disable, eFieldStatus.None, false); 
			return null;
		}


		public override IStateResult CCRS_AdvancedDirectives_A10h(eModuleID AppID)
		{
			// FA and QA 
			if(IsFAAssessment(AppID) || IsQAAssessment(AppID))
				return new cStateResult("FK200250", 1, eFieldEnabled.Disable, eFieldStatus.None, false); 
			return null;
		}


		public override IStateResult CCRS_DecisionMakerForPersonalCare_A11a(eModuleID AppID)
		{
			// A11a, A11b, A12a and A12b enable their fields for re-entry or FA modules only; a QA
			// module gets null here, though the A10 overrides give it a disabled result.
			if(IsAdmissionReEntry(AppID) || IsFAAssessment(AppID))
				return new cStateResult("FK200252", 1, eFieldEnabled.Enable, eFieldStatus.None, false); 
			return null;
		}


		public override IStateResult CCRS_DecisionMakerForProperty_A11b(eModuleID AppID)
		{
			if(IsAdmissionReEntry(AppID) || IsFAAssessment(AppID))
				return new cStateResult("FK200253", 1, eFieldEnabled.Enable, eFieldStatus.None, false); 
			return null;
		}


		public override IStateResult CCRS_AdvanceDirectivesResuscitating_A12a(eModuleID AppID)
		{
			if(IsAdmissionReEntry(AppID) || IsFAAssessment(AppID))
				return new cStateResult("FK200255", 1, eFieldEnabled.Enable, eFieldStatus.None, false); 
			return null;
		}


		public override IStateResult CCRS_AdvanceDirectivesHospitalizing_A12b(eModuleID AppID)
		{
			if(IsAdmissionReEntry(AppID) || IsFAAssessment(AppID))
				return new cStateResult("FK200256", 1, eFieldEnabled.Enable, eFieldStatus.None, false); 
			return null;
		}


		public override IStateResult CCRS_AdmissionDate_AB1(IModule module)
		{
			// When FK203504 matches, the decision comes from a submission lookup rather than from
			// the module type, so re-entry status plays no part on this path.
			if (module.GetFieldElement("FK203504").SystemValue == "27089") // Is a rehab facility 
			{

                eFieldEnabled enabled = eFieldEnabled.Disable;

                // The lookup takes the module's ID, FK200006 parsed as a long, and the original
                // rather than current value of FK200302; the using block disposes the DataSet once
                // its first cell has been read.
                using (DataSet ds = cGetCCRS_Check_Submission.Execute(module.ModuleElement.ModuleID, cCommonMethods.ParseLong(module.GetFieldElement("FK200006").SystemValue), module.GetFieldElement("FK200302").OriginalValue))
                {
                    // Enables only when a DataSet comes back with at least one row in its first
                    // table and its first cell parses to 1 or less: a first cell of "0" or "1"
                    // enables FK200302, "2" leaves it disabled, and a null DataSet or zero rows
                    // keep it disabled.
                    if (ds != null && ds.Tables[0].Rows.Count > 0 && cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString()) <= 1)
                    {
                        enabled = eFieldEnabled.Enable;
                    }
                }
                return new cStateResult("FK200302", 1, enabled, eFieldStatus.None, false);

            }
			else
			{
				eFieldEnabled enabled = eFieldEnabled.Disable;

                // Outside the lookup path, FK200302 is enabled only for admission re-entry and
                // disabled, never null, for other modules.
                if (IsAdmissionReEntry(module.ModuleElement.ModuleID))
                {
                    enabled = eFieldEnabled.Enable;
                }

                return new cStateResult("FK200302", 1, enabled, eFieldStatus.None, false);

			}
		}


		public override IStateResult CCRS_AdmissionFacilityLevelCare_AB2a(eModuleID AppID)
		{
			// FK200303 is enabled for re-entry and null for every other module type.
			if(IsAdmissionReEntry(AppID))
				return new cStateResult("FK200303", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
			return null;
		}
        
        
		public override IStateResult CCRS_InstitutionFrom_AB2b(eModuleID AppID, IFieldEdit AB2b, IFieldEdit AB2a)
		{
			if (IsAdmissionReEntry(AppID))
			{
				// disable if the value is 'Other'
				eFieldEnabled enabled = eFieldEnabled.Enable;
				eFieldStatus status = eFieldStatus.None;
				bool returnFinalResult = false;

				// The AB2a value is parsed as an integer from its ValidateValue before being
				// tested.
				int AB2aValue = cCommonMethods.ParseInteger(AB2a.ValidateValue);

				// Value 10 disables FK200304 and sets the flag passed as the last cStateResult
				// argument; other parsed values leave it enabled with status None. For example
				// "10" gives Disable with true, while "4" or "12" give Enable with false.
				if (AB2aValue == 10)
				{
					enabled = eFieldEnabled.Disable;
					returnFinalResult = true;	// User unable to change the disabled field, make sure it passes
				}
				else if (AB2aValue >= 1 
					&& AB2aValue <= 7)
				{
					// This should only be hit once the saving of given a valid Admission facility level of care type.
					status = eFieldStatus.None;
				}

				return new cStateResult("FK200304", 1,enabled, status, returnFinalResult);
			}
			return null;
		}


		public override IStateResult CCRS_LiveAlone_AB3(eModuleID AppID, string AA7)
		{
			if (IsAdmissionReEntry(AppID))
			{
				// LiveAlone and PostalCode below give an enabled result through
				// SetFieldStatusByAA7 on re-entry and null otherwise.
				return SetFieldStatusByAA7("FK200305", AA7);
			}
			return null;
		}


		public override IStateResult CCRS_PostalCode_AB4(eModuleID AppID, string AA7)
		{
			if (IsAdmissionReEntry(AppID))
			{
				return SetFieldStatusByAA7("FK200306", AA7);
			}
			return null;
		}


		public override IStateResult CCRS_ResidentiaPrior_AB5all(eModuleID AppID)
		{
			if (IsAdmissionReEntry(AppID))
			{
				// FK200312 is enabled on re-entry and null for all other module types.
				return new cStateResult("FK200312", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
			}
			return null;
		}


		public override IStateResult CCRS_ResidentiaPrior_AB5a(eModuleID AppID, string AA7, IFieldEdit none_AB5All)
		{
			if (IsAdmissionReEntry(AppID))
			{
				// Passing "Y" means AB5a, AB5b and AB5c (FK200313 to FK200315) are disabled
				// exactly when none_AB5All validates to "Y" and enabled for any other value;
				// outside re-entry each returns null.
				return SetFieldStatusByAA7ByValue("FK200313", AA7, none_AB5All, "Y");
			}
			return null;
		}


		public override IStateResult CCRS_ResidentiaPrior_AB5b(eModuleID AppID, string AA7, IFieldEdit none_AB5All)
		{
			if (IsAdmissionReEntry(AppID))
			{
				return SetFieldStatusByAA7ByValue("FK200314", AA7, none_AB5All, "Y");
			}
			return null;
		}


		public override IStateResult CCRS_ResidentiaPrior_AB5c(eModuleID AppID, string AA7, IFieldEdit none_AB5All)
		{
			if (IsAdmissionReEntry(AppID))
			{
				return SetFieldStatusByAA7ByValue("FK200315", AA7, none_AB5All, "Y");
			}
			return null;
		}
		#endregion
	}
}
