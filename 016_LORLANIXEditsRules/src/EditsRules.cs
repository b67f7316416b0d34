/*
 * Default-setting edit rules. Each class derives from cFunction, passes the module and a rule name
 * to the base constructor, and does its work in Execute(occurrenceNumber) by reading and writing
 * the System value of fields looked up by key in Module.Fields. In several rules an occurrence
 * number of 0 selects record-level defaulting and a positive number selects one occurrence, but
 * some rules always work on occurrence 1. Coded values are written as lookup record ids found
 * through CachedQueryFactory and CachedLookUps.FindByValidationCode, not as the raw code. When no
 * default is found, the service rules may raise Module.OnNeedUserResponse so the user picks from a
 * list. None of the classes declares fields of its own, so the module's fields are the only state
 * they share.
 */
using System;
using System.Collections.Generic;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.DataAccess.Cache.LookUps;


namespace LORLANIX.EditsRules
{
	/// <summary>
	/// When FK20306 holds "S", copies dates and times into FK20402, FK20403 and FK20109 and points
	/// FK20903 at the lookup row whose validation code is "89".
	/// </summary>
	public class SDS_DefaultEntryCodeStillbirth : cFunction
	{
		public SDS_DefaultEntryCodeStillbirth(IModule module) : base(module, "SDS_DefEntry_S"){}

		public override void Execute(int occurrenceNumber)
		{
			// The trigger value is always read from occurrence 1, while the copies below use the
			// occurrence passed in.
			IFieldElement birthData = Module.Fields["FK20306"].FieldElements[1];
			if (birthData[eFieldValueKey.System] == "S")
			{
				// The three copies happen only when FK20302 holds a date. Each copy is guarded by
				// an inequality test, so a field that already holds the value is not assigned
				// again.
				if (cCommonMethods.IsDate(Module.Fields["FK20302"].FieldElements[occurrenceNumber][eFieldValueKey.System]))
				{
					if (Module.Fields["FK20402"].FieldElements[occurrenceNumber][eFieldValueKey.System] != Module.Fields["FK20302"].FieldElements[occurrenceNumber][eFieldValueKey.System])
						Module.Fields["FK20402"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Module.Fields["FK20302"].FieldElements[occurrenceNumber][eFieldValueKey.System];
					// FK20403 is copied from FK20303 without a time check; only the date check
					// above gates this copy.
					if (Module.Fields["FK20403"].FieldElements[occurrenceNumber][eFieldValueKey.System] != Module.Fields["FK20303"].FieldElements[occurrenceNumber][eFieldValueKey.System])
						Module.Fields["FK20403"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Module.Fields["FK20303"].FieldElements[occurrenceNumber][eFieldValueKey.System];
					if (Module.Fields["FK20109"].FieldElements[occurrenceNumber][eFieldValueKey.System] != Module.Fields["FK20302"].FieldElements[occurrenceNumber][eFieldValueKey.System])
						Module.Fields["FK20109"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Module.Fields["FK20302"].FieldElements[occurrenceNumber][eFieldValueKey.System];
				}
				IFieldElement aliveRecordIDField = Module.Fields["FK20903"].FieldElements[1];
				// Only the first two characters of the stored value are compared with "89"; any
				// other value triggers the lookup.
				if (cCommonMethods.Left(aliveRecordIDField[eFieldValueKey.System], 2) != "89")
				{
					String newValidationCode = "89";
					// The field stores the matching lookup row's record id as text, not the code
					// "89" itself.
					CachedQuery sQuery = (new CachedQueryFactory()).CreateQuery(aliveRecordIDField, newValidationCode);
					ICachedLookUpRow lookUpCachedRow = CachedLookUps.GetInstance().FindByValidationCode(sQuery);
					aliveRecordIDField[eFieldValueKey.System] = lookUpCachedRow.RecordId.ToString();
				}
			}
		}	
	}

	/// <summary>
	/// Sets FK22202 to the lookup row for "Y" when an FK21304 occurrence lines up with the
	/// FK20402/FK20403 date and time, and otherwise to "0".
	/// </summary>
	public class SDS_DefaultDeathOR : cFunction
	{
		public SDS_DefaultDeathOR(IModule module) : base(module, "SDS_DefaultDeathOR") {}

		public override void Execute(int occurrenceNumber)
		{
			// Leaves the record untouched unless every condition holds: FK20405 matches the
			// fiscal-year rule ("72" or "74" from 2018 on, "07" before that), FK22202 parses to 0
			// or less, FK20402 is a date, and FK20403 is a time. For example, fiscal year 2017
			// with FK20405 "72" returns here.
			if (((Module.ModuleElement.RecordElement.FiscalYear >= 2018 && 
				(Module.Fields["FK20405"].FieldElements[1][eFieldValueKey.System] != "72" && 
				Module.Fields["FK20405"].FieldElements[1][eFieldValueKey.System] != "74")) ||
				(Module.ModuleElement.RecordElement.FiscalYear < 2018 && 
				Module.Fields["FK20405"].FieldElements[1][eFieldValueKey.System] != "07")) ||
				cCommonMethods.ParseLong(Module.Fields["FK22202"].FieldElements[1][eFieldValueKey.System]) > 0 || 
				!cCommonMethods.IsDate(Module.Fields["FK20402"].FieldElements[1][eFieldValueKey.System]) ||
				!cCommonMethods.IsTime(Module.Fields["FK20403"].FieldElements[1][eFieldValueKey.System]))
				return;

			// Starts at "0" and becomes "Y" at the first matching occurrence, after which the loop
			// stops.
			string setOR = "0";

			// The four edit lists are read by position OccurrenceNumber - 1, so occurrence n of
			// FK21304 pairs with entry n of the time, clamp and clamp-time lists.
			List<IFieldEdit> orList = (Module.Fields["FK21304"].FieldEdits());
			List<IFieldEdit> orTimeList = (Module.Fields["FK21305"].FieldEdits());
			List<IFieldEdit> orClampList = (Module.Fields["FK21306"].FieldEdits());
			List<IFieldEdit> orClampTimeList = (Module.Fields["FK21307"].FieldEdits());
			foreach (IFieldEdit orDate in orList)
			{
				string orTime = orTimeList[orDate.OccurrenceNumber - 1].ValidateValue;
				// The first test requires the date and time to match FK20402 and FK20403 to the
				// minute.
				if (CheckDatesMatch(orDate.ValidateValue, orTime))
				{
					setOR = "Y";
					break;
				}
				else if (CheckDatesMatch(orDate.ValidateValue))
				{
					// If only the date is 0 or 1 day from FK20402, the clamp values of the same
					// occurrence decide. Either the clamp date and time match exactly, or the
					// FK20402 date combined with the clamp time does.
					string clampTime = orClampTimeList[orDate.OccurrenceNumber - 1].ValidateValue;
					string clampDate = orClampList[orDate.OccurrenceNumber - 1].ValidateValue;
					if (CheckDatesMatch(clampDate, clampTime) || CheckDatesMatch(Module.Fields["FK20402"].FieldElements[1][eFieldValueKey.System], clampTime))
					{
						setOR = "Y";
						break;
					}
				}
			}

			IFieldElement deathFromORField = Module.Fields["FK22202"].FieldElements[1];
			// The lookup and write happen only when the field does not already hold "Y". The
			// return keeps the "0" branch below from running.
			if (setOR == "Y" && deathFromORField[eFieldValueKey.System] != "Y")
			{
				String newValidationCode = "Y";
				CachedQuery sQuery = (new CachedQueryFactory()).CreateQuery(deathFromORField, newValidationCode);
				ICachedLookUpRow lookUpCachedRow = CachedLookUps.GetInstance().FindByValidationCode(sQuery);
				deathFromORField[eFieldValueKey.System] = lookUpCachedRow.RecordId.ToString();
				return;
			}

			// A field already holding "Y" when a match is found is left as it is. Only a run with
			// no match writes "0".
			if (setOR == "0")
				deathFromORField[eFieldValueKey.System] = "0";

		}

		/// <summary>
		/// Returns true when chkDate is a date and DateDiffDays(chkDate, FK20402) is 0 or 1. Any
		/// other difference, including a negative one, gives false.
		/// </summary>
		private bool CheckDatesMatch(string chkDate)
		{
			if (!cCommonMethods.IsDate(chkDate))
				return false;

			if (cCommonMethods.DateDiffDays(chkDate, Module.Fields["FK20402"].FieldElements[1][eFieldValueKey.System]) == 0 ||
				cCommonMethods.DateDiffDays(chkDate, Module.Fields["FK20402"].FieldElements[1][eFieldValueKey.System]) == 1)
				return true;

			return false;
		}

		/// <summary>
		/// Joins date and time with a space on both sides and returns true only when
		/// DateDiffMinutes finds no difference. An invalid date or time returns false before any
		/// comparison.
		/// </summary>
		private bool CheckDatesMatch(string chkDate, string chkTime)
		{
			if (!cCommonMethods.IsDate(chkDate) || !cCommonMethods.IsTime(chkTime))
				return false;

			if (cCommonMethods.DateDiffMinutes(chkDate + " " + chkTime, Module.Fields["FK20402"].FieldElements[1][eFieldValueKey.System] + " " + Module.Fields["FK20403"].FieldElements[1][eFieldValueKey.System]) == 0)
				return true;

			return false;
		}
	}

	/// <summary>
	/// Defaults FK20904 service types from the FK20903 service ids through
	/// cDefaultPatientServiceType, either for one occurrence or for all of them.
	/// </summary>
	public class SDS_DefaultPatientServiceType : cFunction
	{
		public SDS_DefaultPatientServiceType(IModule module) : base(module, "SDS_PatServ_DefaultType") {}
		
		public override void Execute(int occurrenceNumber)
		{
			
			if (occurrenceNumber > 0)
			{
				IFieldElement patientServiceIDElement = Module.Fields["FK20903"].FieldElements[occurrenceNumber];
				IFieldElement patientServiceTypeElement = Module.Fields["FK20904"].FieldElements[occurrenceNumber];
				long serviceID = cCommonMethods.ParseLong(patientServiceIDElement[eFieldValueKey.System]);
				long serviceType = cCommonMethods.ParseLong(patientServiceTypeElement[eFieldValueKey.System]);
				// For a single occurrence, the default applies only when an id is present and the
				// type parses to 0 or less.
				if (serviceID > 0 && serviceType <= 0)
					cDefaultPatientServiceType.Execute(patientServiceTypeElement, serviceID);
				
			}
			else
			{
				// With occurrence 0, every FK20903 element is checked. Occurrences 1 to 4 each
				// expect their own code (M, W, X, Y) and are re-defaulted when the stored type
				// differs. Occurrences above 4 never match.
				foreach (IFieldElement servIDElement in Module.Fields["FK20903"].FieldElements)
				{
					int occNum = servIDElement.OccurrenceNumber;
					IFieldElement servTypeElement = Module.Fields["FK20904"].FieldElements[occNum];
					long servID = cCommonMethods.ParseLong(servIDElement[eFieldValueKey.System]);
					string servType = servTypeElement[eFieldValueKey.System];
					// For example, occurrence 2 with id 5 and type "W" is left alone, while the
					// same id with type "M" is re-defaulted.
					if (servID > 0 &&
						((occNum == 1 && servType != "M") || (occNum == 2 && servType != "W") ||
						(occNum == 3 && servType != "X") || (occNum == 4 && servType != "Y")))
					{
						cDefaultPatientServiceType.Execute(servTypeElement, servID);
					}
				}
			}
		}
	}

	/// <summary>
	/// With occurrence 0, an unknown user-saved status, a provider in FK21004 and no service in
	/// FK21005, looks up a default service. With a positive occurrence, the user is asked to choose
	/// from the provider service list instead.
	/// </summary>
	public class SDS_DefaultProviderService : cFunction
	{
		public SDS_DefaultProviderService(IModule module) : base(module, "SDS_PrvdrNum_DefaultServ") {}
		
		public override void Execute(int occurrenceNumber)
		{
			if (occurrenceNumber == 0 &&
				Module.GetUserSaved() == eUserSavedStatus.Unknown &&
				cCommonMethods.ParseLong(Module.Fields["FK21004"].FieldElements[1][eFieldValueKey.System]) > 0 &&
				cCommonMethods.ParseLong(Module.Fields["FK21005"].FieldElements[1][eFieldValueKey.System]) <= 0)
			{
				// Arguments are false, the provider id, "702" and the search date. In .NET custom
				// formats "/" is replaced by the current culture's date separator. The result is
				// written only when it is positive.
				long serviceID = cDefaultProviderService.Execute(
					false,
					cCommonMethods.ParseLong(Module.Fields["FK21004"].FieldElements[1][eFieldValueKey.System]),
					"702",
					Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));

				if (serviceID > 0)
					Module.Fields["FK21005"].FieldElements[1][eFieldValueKey.System] = serviceID.ToString();
					
			}
			else if (occurrenceNumber > 0)
			{
				Module.OnNeedUserResponse(eNeedUserResponseType.ShowProviderServiceList, occurrenceNumber);
			}
		}
	}

	/// <summary>
	/// Defaults FK21334 from the anaesthetist in FK21318. Both branches go through
	/// SetAnaesthetistService, and the occurrence number is passed on unchanged.
	/// </summary>
	public class SDS_DefaultAnaesthetistService : cFunction
	{
		public SDS_DefaultAnaesthetistService(IModule module) : base(module, "SDS_DefaultAnaesthetistService") { }

		public override void Execute(int occurrenceNumber)
		{
			// The occurrence-0 path runs only when the user-saved status is Unknown, FK21318
			// occurrence 1 parses above 0 and FK21334 occurrence 1 parses to 0 or less.
			if (occurrenceNumber == 0 &&
				Module.GetUserSaved() == eUserSavedStatus.Unknown &&
				cCommonMethods.ParseLong(Module.Fields["FK21318"].FieldElements[1][eFieldValueKey.System]) > 0 &&
				cCommonMethods.ParseLong(Module.Fields["FK21334"].FieldElements[1][eFieldValueKey.System]) <= 0)
			{
				SetAnaesthetistService(occurrenceNumber);
			}
			else if(occurrenceNumber > 0)
			{
				SetAnaesthetistService(occurrenceNumber);
			}
		}

		/// <summary>
		/// Writes a positive service id from cDefaultAnesthesiologyService. Otherwise FK21334 is
		/// emptied when FK21318 is exactly "0", and any other value asks the user to pick from the
		/// anaesthetic service list.
		/// </summary>
		private void SetAnaesthetistService(int occNum)
		{
			long serviceID = cDefaultAnesthesiologyService.Execute(
					false,
					cCommonMethods.ParseLong(Module.Fields["FK21318"].FieldElements[occNum][eFieldValueKey.System]),
					"702",
					Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));

			if (serviceID > 0)
				Module.Fields["FK21334"].FieldElements[occNum][eFieldValueKey.System] = serviceID.ToString();
			else
			{
				if (Module.Fields["FK21318"].FieldElements[occNum][eFieldValueKey.System] == "0")
					Module.Fields["FK21334"].FieldElements[occNum][eFieldValueKey.System] = "";
				else
					Module.OnNeedUserResponse(eNeedUserResponseType.ShowIntervAnaestheticServiceList, occNum);
			}
		}
	}

	/// <summary>
	/// Same pattern as SDS_DefaultProviderService, but for FK21316 and FK21317 and the intervention
	/// provider service list.
	/// </summary>
	public class SDS_DefaultIntervProviderService : cFunction
	{
		public SDS_DefaultIntervProviderService(IModule module) : base(module, "SDS_IntervPrvdrNum_DefaultServ") {}

		public override void Execute(int occurrenceNumber)
		{
			if (occurrenceNumber == 0 &&
				Module.GetUserSaved() == eUserSavedStatus.Unknown &&
				cCommonMethods.ParseLong(Module.Fields["FK21316"].FieldElements[1][eFieldValueKey.System]) > 0 &&
				cCommonMethods.ParseLong(Module.Fields["FK21317"].FieldElements[1][eFieldValueKey.System]) <= 0)
			{
				long serviceID = cDefaultProviderService.Execute(
					false,
					cCommonMethods.ParseLong(Module.Fields["FK21316"].FieldElements[1][eFieldValueKey.System]),
					"702",
					Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));

				if (serviceID > 0)
					Module.Fields["FK21317"].FieldElements[1][eFieldValueKey.System] = serviceID.ToString();

			}
			else if (occurrenceNumber > 0)
			{
				Module.OnNeedUserResponse(eNeedUserResponseType.ShowIntervProviderServiceList, occurrenceNumber);
			}
		}
	}

	/// <summary>
	/// Same pattern again, for FK20814 and FK20815 and the MADE provider service list.
	/// </summary>
	public class SDS_DefaultMADEProviderService : cFunction
	{
		public SDS_DefaultMADEProviderService(IModule module) : base(module, "SDS_MADE_PrvdrNum_DefaultServ") { }

		public override void Execute(int occurrenceNumber)
		{
			if (occurrenceNumber == 0 &&
				Module.GetUserSaved() == eUserSavedStatus.Unknown &&
				cCommonMethods.ParseLong(Module.Fields["FK20814"].FieldElements[1][eFieldValueKey.System]) > 0 &&
				cCommonMethods.ParseLong(Module.Fields["FK20815"].FieldElements[1][eFieldValueKey.System]) <= 0)
			{
				long serviceID = cDefaultProviderService.Execute(
					false,
					cCommonMethods.ParseLong(Module.Fields["FK20814"].FieldElements[1][eFieldValueKey.System]),
					"702",
					Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));

				if (serviceID > 0)
					Module.Fields["FK20815"].FieldElements[1][eFieldValueKey.System] = serviceID.ToString();

			}
			else if (occurrenceNumber > 0)
			{
				Module.OnNeedUserResponse(eNeedUserResponseType.ShowMADEProviderServiceList, occurrenceNumber);
			}
		}
	}

	public class SDS_DefaultInterventionEpisodeNumber : cFunction
	{
		public SDS_DefaultInterventionEpisodeNumber(IModule module) : base(module, "SDS_DefaultInterventionEpisodeNumber") {}

		public override void Execute(int occurrenceNumber)
		{
			// The occurrence number is ignored; the common method works on the whole module.
			cCommonMethods.SetSDSInterventionEpisodeNumber(Module);
		}
	}

	public class SDS_DefaultProviderType : cFunction
	{
		public SDS_DefaultProviderType(IModule module) : base(module, "SDS_PrvdrNum_DefaultType") {}

		public override void Execute(int occurrenceNumber)
		{
			// Only occurrence 1 is defaulted. FK21003 receives a type derived from the parsed
			// FK21004 and FK21005 values.
			if (occurrenceNumber == 1)
			{
				cDefaultProviderType.Execute(
					Module.Fields["FK21003"].FieldElements[occurrenceNumber],
					cCommonMethods.ParseLong(Module.Fields["FK21004"].FieldElements[occurrenceNumber][eFieldValueKey.System]),
					cCommonMethods.ParseLong(Module.Fields["FK21005"].FieldElements[occurrenceNumber][eFieldValueKey.System]));
			}
		}
	}

	public class SDS_DefaultDiagnosisType : cFunction
	{
		public SDS_DefaultDiagnosisType(IModule module) : base(module, "SDS_DiagCode_DefaultType") {}

		public override void Execute(int occurrenceNumber)
		{
			if (occurrenceNumber > 0)
			{
				// Passes the FK21105 element and the raw FK21104 value for the same occurrence.
				cDefaultDiagnosisType.Execute(Module.Fields["FK21105"].FieldElements[occurrenceNumber], Module.Fields["FK21104"].FieldElements[occurrenceNumber][eFieldValueKey.System]);
			}
		}
	}
	
	 public class SDS_DefaultIntervAnaestTech : cFunction
	{
		public SDS_DefaultIntervAnaestTech(IModule module) : base(module, "SDS_DefaultIntervAnaestTech") {}
		
		public override void Execute(int occurrenceNumber)
		{
			if (occurrenceNumber > 0)
			{
				IFieldElement anaestElement = Module.Fields["FK21319"].FieldElements[occurrenceNumber];
				// ToUpper lets "y" match as well as "Y". The lookup runs only when the stored
				// value is not already "0".
				if (Module.Fields["FK21320"].FieldElements[occurrenceNumber][eFieldValueKey.System].ToUpper() == "Y" && anaestElement[eFieldValueKey.System] != "0")
				{
					// Writes the record id of the lookup row whose validation code is "0".
					CachedQuery sQuery = (new CachedQueryFactory()).CreateQuery(anaestElement, "0");
					ICachedLookUpRow lookUpCachedRow = CachedLookUps.GetInstance().FindByValidationCode(sQuery);
					anaestElement[eFieldValueKey.System] = lookUpCachedRow.RecordId.ToString();
				}
			}
		}
	}
	
	public class SDS_DefaultProjectDataFields : cFunction
	{
		public SDS_DefaultProjectDataFields(IModule module) : base(module, "SDS_ProjNum_DefaultFlds") {}
		
		public override void Execute(int occurrenceNumber)
		{
			if (occurrenceNumber > 0)
			{
				int recId = cCommonMethods.ParseInteger(Module.Fields["FK21703"].FieldElements[occurrenceNumber][eFieldValueKey.System]);
				if (recId > 0)
				{
					// Checks are set to group level while up to 24 fields are written and set back
					// to Off before leaving. That includes the early return when no project row
					// has the record id.
					Module.Fields.SuspendChecks(eSuspendLevel.Group);
					LookUpProjectsRow project = CachedLookUps.GetInstance().LookUpProjectsTable.FindByRecordId(recId);
					if (project == null)
					{
						Module.Fields.SuspendChecks(eSuspendLevel.Off);
						return;
					}
					
					// Defaults 1 to 13 are converted with ToString, while 14 to 24 are assigned
					// directly. Keys FK21721 and FK21722 are skipped, so default 18 goes to
					// FK21723.
					Module.Fields["FK21704"].FieldElements[occurrenceNumber][eFieldValueKey.System] = project.DataFieldDefault1.ToString();
					Module.Fields["FK21705"].FieldElements[occurrenceNumber][eFieldValueKey.System] = project.DataFieldDefault2.ToString();
					Module.Fields["FK21706"].FieldElements[occurrenceNumber][eFieldValueKey.System] = project.DataFieldDefault3.ToString();
					Module.Fields["FK21707"].FieldElements[occurrenceNumber][eFieldValueKey.System] = project.DataFieldDefault4.ToString();
					Module.Fields["FK21708"].FieldElements[occurrenceNumber][eFieldValueKey.System] = project.DataFieldDefault5.ToString();
					Module.Fields["FK21709"].FieldElements[occurrenceNumber][eFieldValueKey.System] = project.DataFieldDefault6.ToString();
					Module.Fields["FK21710"].FieldElements[occurrenceNumber][eFieldValueKey.System] = project.DataFieldDefault7.ToString();
					Module.Fields["FK21711"].FieldElements[occurrenceNumber][eFieldValueKey.System] = project.DataFieldDefault8.ToString();
					Module.Fields["FK21712"].FieldElements[occurrenceNumber][eFieldValueKey.System] = project.DataFieldDefault9.ToString();
					Module.Fields["FK21713"].FieldElements[occurrenceNumber][eFieldValueKey.System] = project.DataFieldDefault10.ToString();
					Module.Fields["FK21714"].FieldElements[occurrenceNumber][eFieldValueKey.System] = project.DataFieldDefault11.ToString();
					Module.Fields["FK21715"].FieldElements[occurrenceNumber][eFieldValueKey.System] = project.DataFieldDefault12.ToString();
					Module.Fields["FK21716"].FieldElements[occurrenceNumber][eFieldValueKey.System] = project.DataFieldDefault13.ToString();
					Module.Fields["FK21717"].FieldElements[occurrenceNumber][eFieldValueKey.System] = project.DataFieldDefault14;
					Module.Fields["FK21718"].FieldElements[occurrenceNumber][eFieldValueKey.System] = project.DataFieldDefault15;
					Module.Fields["FK21719"].FieldElements[occurrenceNumber][eFieldValueKey.System] = project.DataFieldDefault16;
					Module.Fields["FK21720"].FieldElements[occurrenceNumber][eFieldValueKey.System] = project.DataFieldDefault17;
					Module.Fields["FK21723"].FieldElements[occurrenceNumber][eFieldValueKey.System] = project.DataFieldDefault18;
					Module.Fields["FK21724"].FieldElements[occurrenceNumber][eFieldValueKey.System] = project.DataFieldDefault19;
					Module.Fields["FK21725"].FieldElements[occurrenceNumber][eFieldValueKey.System] = project.DataFieldDefault20;
					Module.Fields["FK21726"].FieldElements[occurrenceNumber][eFieldValueKey.System] = project.DataFieldDefault21;
					Module.Fields["FK21727"].FieldElements[occurrenceNumber][eFieldValueKey.System] = project.DataFieldDefault22;
					Module.Fields["FK21728"].FieldElements[occurrenceNumber][eFieldValueKey.System] = project.DataFieldDefault23;
					Module.Fields["FK21729"].FieldElements[occurrenceNumber][eFieldValueKey.System] = project.DataFieldDefault24;
					
					Module.Fields.SuspendChecks(eSuspendLevel.Off);
				}
			}
		}
	}

	public class SDS_DefaultDischargeDate : cFunction
	{
		public SDS_DefaultDischargeDate(IModule module) : base(module, "SDS_DischDate_Default") {}

		public override void Execute(int occurrenceNumber)
		{
			// Although a positive occurrence is required, only occurrence 1 is used. FK20302 is
			// copied into FK20402 when FK20302 is valid or unknown and FK20402 is not.
			if (occurrenceNumber > 0)
			{
				if (cCommonMethods.IsDateValidOrUnknown(Module.Fields["FK20302"].FieldElements[1][eFieldValueKey.System]) && !cCommonMethods.IsDateValidOrUnknown(Module.Fields["FK20402"].FieldElements[1][eFieldValueKey.System]))
					Module.Fields["FK20402"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK20302"].FieldElements[1][eFieldValueKey.System];
			}
		}
	}

	public class SDS_DefaultInterventionDate : cFunction
	{
		public SDS_DefaultInterventionDate(IModule module) : base(module, "SDS_IntervDate_Default") {}

		public override void Execute(int occurrenceNumber)
		{
			string admitDate = Module.Fields["FK20302"].FieldElements[1][eFieldValueKey.System];
			// Whenever the occurrence is positive and the date is valid or unknown, it overwrites
			// occurrence 1 of FK21304 and FK21306, even if they already hold values.
			if (occurrenceNumber > 0 && cCommonMethods.IsDateValidOrUnknown(admitDate))
			{
				Module.Fields["FK21304"].FieldElements[1][eFieldValueKey.System] = admitDate;
				Module.Fields["FK21306"].FieldElements[1][eFieldValueKey.System] = admitDate;
			}
		}
	}
	
	public class SDS_ClearIntervAttributes : cFunction
	{
		public SDS_ClearIntervAttributes(IModule module) : base(module, "SDS_ClearIntervAttributes"){}
		
		public override void Execute(int occurrenceNumber)
		{
			// Resets three attributes of the given occurrence to "0"; occurrence 0 changes
			// nothing.
			if(occurrenceNumber > 0)
			{
				//Intervention Priority
				Module.Fields["FK21312"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "0";
				//Intervention Urgency
				Module.Fields["FK21313"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "0";
				//Maude Reported
				Module.Fields["FK21311"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "0";
			}
		}
	}

	public class SDS_DefaultInterventionProvider : cFunction
	{
		public SDS_DefaultInterventionProvider(IModule module) : base(module, "SDS_IntervProvider_Default") {}

		public override void Execute(int occurrenceNumber)
		{
			// Copies FK21004 into FK21316 only for occurrence 1 and only when FK21316 parses to
			// exactly 0, so a negative value is not replaced.
			if (occurrenceNumber == 1 &&
				cCommonMethods.ParseLong(Module.Fields["FK21004"].FieldElements[1][eFieldValueKey.System]) > 0 &&
				cCommonMethods.ParseLong(Module.Fields["FK21316"].FieldElements[1][eFieldValueKey.System]) == 0)
			{
				Module.Fields["FK21316"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK21004"].FieldElements[1][eFieldValueKey.System];
			}
		}
	}
	
	public class SDS_DefaultTransferFromMADE : cFunction
	{
		public SDS_DefaultTransferFromMADE(IModule module) : base(module, "SDS_DefTransFromMADE") {}
		
		/// <summary>
		/// Returns true when the value is one of the fixed codes listed below.
		/// </summary>
		private bool CheckInstitutions_Generic(IFieldEdit cihiInst)
		{
			//Unspecified hop
			if (cihiInst.ValidateValue == "60999" ||
			//Active Treatment, Other
				cihiInst.ValidateValue == "61999" ||
			//Rehab, Other
				cihiInst.ValidateValue == "62999" ||
			//Complex Continuing Care, Other
				cihiInst.ValidateValue == "63999" ||
			//Complex Continuing Care, Psychiatric
				cihiInst.ValidateValue == "64900" ||
			//Complex Continuing Care, Other
				cihiInst.ValidateValue == "65999" ||
			//Nursing and I-Team rehab, Other
				cihiInst.ValidateValue == "66999" ||
			//Other health institutions
				cihiInst.ValidateValue == "69999" ||
				cihiInst.ValidateValue == "69399" ||
				cihiInst.ValidateValue == "69499" ||
				cihiInst.ValidateValue == "69599" ||
				cihiInst.ValidateValue == "69699" ||
				cihiInst.ValidateValue == "69799" ||
				cihiInst.ValidateValue == "69899")
				return true;
			
			return false;
		}

		public override void Execute(int occurrenceNumber)
		{
			// Occurrence 0 does nothing; any positive occurrence works on occurrence 1 of FK20304
			// and FK20606.
			if(occurrenceNumber == 0)
				return;

			IFieldEdit instTransferField = Module.Fields["FK20304"].FieldEdit(1);
			IField transferMADEField = Module.Fields["FK20606"];

			// Codes in this list default FK20606 to "9999". Because this branch is tested first,
			// "61999" takes this default rather than the return below.
			if (instTransferField.ValidateValue == "61999" ||
				instTransferField.ValidateValue == "62996" ||
				instTransferField.ValidateValue == "69599" ||
				instTransferField.ValidateValue == "69399" ||
				instTransferField.ValidateValue == "69498" ||
				instTransferField.ValidateValue == "69496" ||
				instTransferField.ValidateValue == "69798" ||
				instTransferField.ValidateValue == "69799" ||
				instTransferField.ValidateValue == "69899" ||
				instTransferField.ValidateValue == "69699")
			{
				cDefaultTransferFacilityMADE.Execute(
					transferMADEField.FieldElements[1],
					"9999");
			}
			else if (instTransferField.ValidateValue == "60999" ||
				instTransferField.ValidateValue == "61999" ||
				(instTransferField.Left(2) != "60" &&
				instTransferField.Left(2) != "61" &&
				instTransferField.Left(2) != "68"))
			{
				// Leaves FK20606 unchanged for "60999" and for any value whose first two
				// characters are not 60, 61 or 68.
				return;
			}
			else
			{
				// Otherwise the default is "0" followed by Right(3) of the value. For example, a
				// Right(3) of "123" gives "0123".
				cDefaultTransferFacilityMADE.Execute(
					transferMADEField.FieldElements[1],
					"0" + instTransferField.Right(3));
			}
		}
	}
}
