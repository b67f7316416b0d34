/*
 * Specializes the shared module lifecycle of cModule for one record type by overriding its fill,
 * new, edit, save, delete, purge and verify hooks. Each Pre/Post hook builds a cOperationElement
 * of flags from its own checks and then imports the base class's flags into it, so the caller gets
 * both sets together. Most state lives in the inherited Fields collection, read and written
 * through slot 1's System value, and coded fields such as FK32302, FK32303 and FK32304 steer later
 * hooks. Verify writes codes into FK32302 and FK32308, which VerifyType, PostSave and
 * CheckHL7OutSend then read back. IsNoVerify is reset in Fill and PreNew, set by
 * CheckHistoricalNoVerify during PostFill, and read in PreEdit, PreSave and PreVerify.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;

using System.Data;
using System.Text;

namespace LORLANIX.ModuleManagement
{
	/// <summary>
	/// The module component for Nacrs. Stores common logic for the management of
	/// chart number module and the rules, operations, and operation elements
	/// for this module based on the link.
	/// </summary>
	internal class ModuleNACRS2 : cModule
	{
		/// <summary>
		/// Hands a new NACRS_RuleSetFactory to the base constructor, then marks FK30022 as the
		/// module title field; this relies on the base constructor having made FK30022 available in
		/// Fields.
		/// </summary>
		internal ModuleNACRS2(long userID, ICoreController coreController, IModuleElement moduleElement, IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper) : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new NACRS_RuleSetFactory())
		{
			Fields["FK30022"].FieldDetail.ModuleTitleField = 1;
		}

		/// <summary>
		/// Derives the verify state from the stored FK32302 code rather than running edits. A new
		/// record returns the Idle/Idle pair at once; otherwise only the system part is mapped from
		/// the code.
		/// </summary>
		public override IVerifyType VerifyType
		{
			get
			{
				cVerifyType verifyType = new cVerifyType(eVerifyType.Idle, eVerifyType.Idle);

				if ((ModuleElement.RecordElement.RecordState == eRecordState.New))
				{
					return verifyType;
				}

				// Example: 3983 gives Error, and 3982 or 3987 give Information. Codes not listed,
				// such as the 4005 seeded by PostNew or 4007 and 4008 from SetSystemVerify, keep
				// the system value passed to the constructor.
				switch (Fields["FK32302"].FieldElements[1][eFieldValueKey.System])
				{
					case "3981":
					case "3984":
					case "3985":
					case "3986":
						verifyType.VerifyTypeSystem = eVerifyType.Idle;
						break;
					case "3982":
					case "3987":
						verifyType.VerifyTypeSystem = eVerifyType.Information;
						break;
					case "3983":
						verifyType.VerifyTypeSystem = eVerifyType.Error;
						break;
				}

				// The custom part is set to Idle whatever the code, so VerifyTypeEMT read here
				// never reflects a stored custom result.
				verifyType.VerifyTypeEMT = eVerifyType.Idle;

				return verifyType;
			}
		}

		/// <summary>
		/// Clears IsNoVerify before the base load so a flag from a previously filled record does
		/// not carry over; CheckHistoricalNoVerify, run from PostFill, may set it again.
		/// </summary>
		public override void Fill()
		{
			IsNoVerify = false;

			base.Fill();
		}

		public override IOperationElement PostFill()
		{
			// Stores the profile flag as "1" or "0" in FK39997, since Convert.ToInt32 of a bool
			// gives 1 or 0.
			Fields["FK39997"].FieldElements[1][eFieldValueKey.System] = Convert.ToInt32(ModuleElement.IsProfile).ToString();


			// These flags are computed before the base PostFill and before the volume and
			// input-field defaults run. CheckHistoricalNoVerify, evaluated in this initializer,
			// sets IsNoVerify as a side effect for fiscal years 1 through 2012.
			cOperationElement operationElements = new cOperationElement
			{
				[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
				[eOperationElement.NACRSLevelNotMatch] = CheckNACRSLevelNotMatch(),
				[eOperationElement.IsFileCreateLevel3] = CheckFileCreateLevel3(),
				[eOperationElement.IsFileCreate] = CheckFileCreate(),
				[eOperationElement.NACRSLiteFlag] = CheckNACRSLiteFlag(),
				[eOperationElement.NACRSLiteFileL3] = CheckNACRSLiteSubmit(),
				[eOperationElement.IsNoVerifyClinicHist] = CheckHistoricalNoVerify()
			};

			// Import merges the base class's flags into this set after the module's own flags are
			// in place.
			operationElements.Import(base.PostFill());

			cDefaultCoderNumber.Execute(this, "FK30021");

			DefaultVolume();

			SetInputFields();

			return operationElements;
		}

		/// <summary>
		/// Clears IsNoVerify for the record about to be created; NeedDefaultChart is raised only
		/// for non-profile records.
		/// </summary>
		public override IOperationElement PreNew()
		{
			IsNoVerify = false;

			cOperationElement operationElements = new cOperationElement()
			{
				[eOperationElement.NeedDefaultChart] = (!ModuleElement.IsProfile)
			};

			operationElements.Import(base.PreNew());

			return operationElements;
		}

		public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
		{
			// Seeds a new record: module type and ID first, then fixed starting codes for the
			// coded fields, then chart, coder, volume and input-field defaults, before delegating
			// to the base.
			Fields["FK39997"].FieldElements[1][eFieldValueKey.System] = Convert.ToInt32(ModuleElement.IsProfile).ToString();

			Fields["FK30002"].FieldElements[1][eFieldValueKey.System] = ((int)eModuleType.NACRS).ToString();
			Fields["FK30003"].FieldElements[1][eFieldValueKey.System] = ((int)eModuleID.CurrentNACRS3).ToString();
			Fields["FK32306"].FieldElements[1][eFieldValueKey.System] = "0";
			Fields["FK32305"].FieldElements[1][eFieldValueKey.System] = "4011";
			Fields["FK32304"].FieldElements[1][eFieldValueKey.System] = "4001";
			Fields["FK32303"].FieldElements[1][eFieldValueKey.System] = "3994";
			Fields["FK32302"].FieldElements[1][eFieldValueKey.System] = "4005";
			Fields["FK32308"].FieldElements[1][eFieldValueKey.System] = "4006";
			Fields["FK32309"].FieldElements[1][eFieldValueKey.System] = "4552";

			// Runs after the codes above are set and receives parentID.
			cDefaultChartNACRS.Execute(this, parentID);
			cDefaultCoderNumber.Execute(this, "FK30021");

			DefaultVolume();

			SetInputFields();

			return base.PostNew(parentID, linkID, enctrID);
		}

		/// <summary>
		/// CheckHistoricalNoSave is true only when PostFill marked the record historical and the
		/// profile's ModifyCharts setting does not parse as true.
		/// </summary>
		public override IOperationElement PreEdit()
		{
			cOperationElement operationElements = new cOperationElement()
			{
				[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
				[eOperationElement.IsNoVerifyClinicHist] = CheckHistoricalNoSave()
			};

			operationElements.Import(base.PreEdit());
			return operationElements;
		}


		public override IOperationElement PreSave()
		{
			// Outside batch verify, a record whose FK32304 is 4003 gets FK32305 set to 4015 before
			// the flags are built; SetFileCorrection applies the same two tests itself.
			if (!IsBatchVerify)
			{
				if (CheckFileCorrectAuto())
				{
					SetFileCorrection();
				}
			}

			// CheckCompletePrompt, evaluated in this initializer, also writes FK32303 and may
			// stamp the finish date, so building these flags changes field values.
			cOperationElement operationElements = new cOperationElement()
			{
				[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
				[eOperationElement.WarnDuplicateRecord] = CheckDuplicate(),
				[eOperationElement.IsCompletePrompt] = CheckCompletePrompt(),
				[eOperationElement.IsFileCorrectPrompt] = CheckFileCorrectPrompt(),
				[eOperationElement.IsNoVerifyClinicHist] = CheckHistoricalNoSave()
			};

			operationElements.Import(base.PreSave());

			return operationElements;
		}

		public override IOperationElement PostSave()
		{
			// Runs the replication stored procedure for the saved record before any launch flags
			// are collected.
			ICommand command = new cCommand(eCommandType.StoredProcedure, "NACRS_ReplicateIntervention", "");

			command.Parameters.Include(new cParameter("@RecordID", ParameterDirection.Input, DbType.Int32, 0, ModuleDataAccess.RecordKey.ToString()));

			cDataAccess.GetInstance().ExecuteStatement(command);

			cOperationElement operationElements = new cOperationElement();
			operationElements[eOperationElement.HL7OutSend] = CheckHL7OutSend();

			operationElements[eOperationElement.LaunchCJRR] = cCheckCJRRLink.Execute(CoreController.CoreControlDetail.UserModuleOperations, ModuleOwner, ModuleElement.IsProfile, "0", ModuleDataAccess.RecordKey, 0L);

			// The locator launch needs the DefaultModuleID profile value to be "1" or "Y" in any
			// case (ToUpper makes "y" match) and the user's locator permission; otherwise the flag
			// is not set.
			if ((CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DefaultModuleID) == "1") || (CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DefaultModuleID).ToUpper() == "Y"))
			{
				if (cCheckLocatorPermission.Execute(CoreController.CoreControlDetail.UserModuleOperations, ModuleOwner, ModuleElement.IsProfile))
				{
					operationElements[eOperationElement.LaunchLocator] = true;
				}
			}

			// Same pattern as the locator check, using the MininumDeficiency profile value and the
			// deficiency permission.
			if ((CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.MininumDeficiency) == "1") || (CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.MininumDeficiency).ToUpper() == "Y"))
			{
				if (cCheckDeficiencyPermission.Execute(CoreController.CoreControlDetail.UserModuleOperations, ModuleOwner, ModuleElement.IsProfile))
				{
					operationElements[eOperationElement.LaunchDeficiency] = true;
				}
			}

			operationElements.Import(base.PostSave());

			// Runs after the base PostSave flags are imported.
			UpdateDeficiencyVolume();

			// For non-profile records whose FK32302 holds 3981 or 3982, cAQ_Complete is run with
			// the record key.
			if (!ModuleElement.IsProfile)
			{
				if ((Fields["FK32302"].FieldElements[1][eFieldValueKey.System] == "3981") || (Fields["FK32302"].FieldElements[1][eFieldValueKey.System] == "3982"))
				{
					cAQ_Complete.Execute(CoreController.CoreControlDetail, ModuleDataAccess.RecordKey);
				}
			}

			return operationElements;
		}

		public override IOperationElement PreDelete()
		{
			// The lock-down check uses the same profile element as PreEdit and PreSave.
			cOperationElement operationElements = new cOperationElement
			{
				[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this)
			};

			// When FK32304 is 4003, IsFileCorrectDelete is raised even when batch verify keeps
			// SetFileCorrection from changing FK32305.
			if (CheckFileCorrectDelete())
			{
				SetFileCorrection();
				operationElements[eOperationElement.IsFileCorrectDelete] = true;
			}

			operationElements.Import(base.PreDelete());

			return operationElements;
		}

		public override void Purge()
		{
			// The full name is built from FK30117, FK30119 and FK30118 in that argument order.
			string caseNameFlat = cGetFullName.Execute(Fields["FK30117"].FieldElements[1][eFieldValueKey.System], Fields["FK30119"].FieldElements[1][eFieldValueKey.System], Fields["FK30118"].FieldElements[1][eFieldValueKey.System]);

			// The purge log is written first, from field values still held in memory, and only
			// then does cPurgeNACRS remove the record by key.
			cSavePurgeLog.Execute(CoreController.CoreControlDetail, ModuleOwner, (int)ModuleElement.ModuleType, (int)ModuleElement.ModuleID, ModuleDataAccess.RecordKey, Fields["FK30015"].FieldElements[1][eFieldValueKey.System], Fields["FK30022"].FieldElements[1][eFieldValueKey.System], caseNameFlat, Fields["FK30403"].FieldElements[1][eFieldValueKey.System], Fields["FK30404"].FieldElements[1][eFieldValueKey.System], Fields["FK30007"].FieldElements[1][eFieldValueKey.System], Fields["FK30008"].FieldElements[1][eFieldValueKey.System], Fields["FK30018"].FieldElements[1][eFieldValueKey.System], Fields["FK30016"].FieldElements[1][eFieldValueKey.System], Fields["FK30017"].FieldElements[1][eFieldValueKey.System], "", Fields["FK30020"].FieldElements[1][eFieldValueKey.System], Fields["FK32303"].FieldElements[1][eFieldValueKey.System], Fields["FK32302"].FieldElements[1][eFieldValueKey.System], Fields["FK32304"].FieldElements[1][eFieldValueKey.System], Fields["FK32305"].FieldElements[1][eFieldValueKey.System], Fields["FK30037"].FieldElements[1][eFieldValueKey.System]);

			cPurgeNACRS.Execute(ModuleDataAccess.RecordKey);
		}



		public override IOperationElement PreVerify()
		{
			// IsVerifyLevel3 is always false, since CheckVerifyLevel3 returns a constant;
			// IsNoVerifyClinicHist reports IsNoVerify directly, without the ModifyCharts test used
			// in PreEdit and PreSave.
			cOperationElement operationElements = new cOperationElement
			{
				[eOperationElement.IsVerifyLevel3] = CheckVerifyLevel3(),
				[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify
			};

			operationElements.Import(base.PreVerify());

			return operationElements;
		}

		public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
		{
			// Both shorter overloads funnel into the four-argument version with allowDisableClear
			// true; this one uses the module's own Messages.
			return Verify(Messages, verifyLevel, editLibrary, true);
		}

		public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
		{
			return Verify(messages, verifyLevel, editLibrary, true);
		}

		public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
		{
			// After the base verify, the system result is written to FK32302 and the custom result
			// to FK32308, depending on which library ran; Both updates both fields.
			IVerifyType verifyType = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);

			if ((editLibrary == eEditLibrary.System) || (editLibrary == eEditLibrary.Both))
			{
				SetSystemVerify(verifyType.VerifyTypeSystem);
			}
			if ((editLibrary == eEditLibrary.Custom) || (editLibrary == eEditLibrary.Both))
			{
				SetCustomVerify(verifyType.VerifyTypeEMT);
			}

			return verifyType;
		}

		public override void SaveChartDefaultValue()
		{
			// FK30022 is parsed to a long before being passed to cSaveChartNACRS.
			cSaveChartNACRS.Execute(this, cCommonMethods.ParseLong(Fields["FK30022"].FieldElements[1][eFieldValueKey.System]));
		}

		public override void SetComplete()
		{
			Fields["FK32303"].FieldElements[1][eFieldValueKey.System] = "3991";
			
			// FK30029 and FK30030 are stamped with the current date and HH:mm time only when
			// FK30029 does not already hold a date, so an existing finish date is kept.
			if (!cCommonMethods.IsDate(Fields["FK30029"].FieldElements[1][eFieldValueKey.System]))
			{
				Fields["FK30029"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
				Fields["FK30030"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
			}
		}

		public override void SetFileCorrection()
		{
			// FK32305 changes to 4015 only outside batch verify and only when FK32304 is 4003; in
			// every other case it is left unchanged.
			if (!IsBatchVerify)
			{
				if (CheckFileCreate())
				{
					Fields["FK32305"].FieldElements[1][eFieldValueKey.System] = "4015";
				}
			}
		}

		private void SetInputFields()
		{
			// For operation type "C" on module-owned records, FK30026 to FK30028 are filled with
			// the current date, time and user ID, but only while FK30026 is not yet a valid date,
			// so a later fill does not overwrite the first stamp.
			if ((ModuleElement.RecordElement[eRecordSettingKey.OperationType] == "C") && (ModuleOwner == eModuleOwner.Module))
			{
				if (!cCommonMethods.IsDate(Fields["FK30026"].FieldElements[1][eFieldValueKey.System]))
				{
					Fields["FK30026"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
					Fields["FK30027"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
					Fields["FK30028"].FieldElements[1][eFieldValueKey.System] = CoreController.CoreControlDetail.User.UserID.ToString();
				}
			}
		}

		private void DefaultVolume()
		{
			if (CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.Volumes] != eCDKeyPermission.NONE) //don't populate visit if its HVIC
			{
				cDefaultVisitVOL.Execute(this, "FK30022", "FK30023", "FK30013");
			}
		}

		private void UpdateDeficiencyVolume()
		{
			// Both the Volumes and ChartDeficiency permissions must differ from NONE; FK30023 is
			// parsed as a long.
			if ((CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.Volumes] != eCDKeyPermission.NONE) && (CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.ChartDeficiency] != eCDKeyPermission.NONE))  //don't update deficiency if its HVIC or HVDS
			{
				cUpdateDeficiencyVOL.Execute(ModuleDataAccess.RecordKey, cCommonMethods.ParseLong(Fields["FK30023"].FieldElements[1][eFieldValueKey.System]));
			}
		}

		private bool CheckDuplicate()
		{
			// Profile records are never checked for duplicates.
			if (ModuleElement.IsProfile)
			{
				return false;
			}

			cCommand command = new cCommand(eCommandType.TextStatement, "", "");

			StringBuilder commandText = new StringBuilder();
			// Matches another record of this type, excluding this one, with the same patient,
			// institution, admit date and time, encounter number and sequence and abstract number;
			// a null region or hospital on the stored row matches any value, and a null abstract
			// number is compared as 0.
			commandText.Append(" select r.RecordID from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
			commandText.Append(" inner join NACRS_Abstract a with (nolock) on r.RecordID = a.RecordID ");
			commandText.Append(" where (r.IsProfile is null or r.IsProfile = @isProfile) and r.AppType = @appType ");
			commandText.Append(" and r.RecordID <> @recordKey ");
			commandText.Append(" and (r.RegionID is null or r.RegionID = @regionalLink) ");
			commandText.Append(" and (r.HospitalID is null or r.HospitalID = @hospitalLink) ");
			commandText.Append(" and r.PatientID = @patientID ");
			commandText.Append(" and v.InstitutionNumber = @institutionNumber ");
			commandText.Append(" and v.AdmitDate = @admitDate ");
			commandText.Append(" and v.AdmitTime = @admitTime ");
			commandText.Append(" and v.EncounterNumber = @encounterNumber ");
			commandText.Append(" and v.EncounterSequence = @encounterSequence ");
			commandText.Append(" and isnull(a.AbstractNumber, 0) = @abstractNumber ");

			command.CommandText = commandText.ToString();

			// @isProfile is always 0, so only rows whose IsProfile is 0 or null can match.
			command.Parameters.Include(new cParameter("@isProfile", DbType.Int32, 0, 0));
			command.Parameters.Include(new cParameter("@AppType", DbType.Int32, 0, (int)eModuleType.NACRS));
			command.Parameters.Include(new cParameter("@recordKey", DbType.Int64, 0, cCommonMethods.IsNullDefaultZero(ModuleDataAccess.RecordKey.ToString())));
			// Blank numeric fields become zero through IsNullDefaultZero; @patientID is passed as
			// the raw field text without that step.
			command.Parameters.Include(new cParameter("@regionalLink", DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(Fields["FK30012"].FieldElements[1][eFieldValueKey.System])));
			command.Parameters.Include(new cParameter("@hospitalLink", DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(Fields["FK30013"].FieldElements[1][eFieldValueKey.System])));
			command.Parameters.Include(new cParameter("@patientID", DbType.Int64, 0, Fields["FK30022"].FieldElements[1][eFieldValueKey.System]));
			command.Parameters.Include(new cParameter("@institutionNumber", DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(Fields["FK30015"].FieldElements[1][eFieldValueKey.System])));
			command.Parameters.Include(new cParameter("@admitDate", DbType.String, 50, Fields["FK30210"].FieldElements[1][eFieldValueKey.System]));
			command.Parameters.Include(new cParameter("@admitTime", DbType.String, 50, Fields["FK30211"].FieldElements[1][eFieldValueKey.System]));
			command.Parameters.Include(new cParameter("@encounterNumber", DbType.String, 50, Fields["FK30403"].FieldElements[1][eFieldValueKey.System]));
			command.Parameters.Include(new cParameter("@encounterSequence", DbType.String, 50, Fields["FK30404"].FieldElements[1][eFieldValueKey.System]));
			command.Parameters.Include(new cParameter("@abstractNumber", DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(Fields["FK30020"].FieldElements[1][eFieldValueKey.System])));

			return cCheckRecordDuplicate.Execute(command);
		}

		/// <summary>
		/// Maps the current FK32302 code to a letter group, then combines that group with the
		/// verify result to pick the new code. The group only matters when the operation type is
		/// "E"; otherwise the result alone chooses 3981, 3982 or 3983.
		/// </summary>
		private void SetSystemVerify(eVerifyType verifyType)
		{
			string visitStatus = "N";
			string newFieldValueCoded = "";
			// Despite its name, this holds the record's operation type, where "E" and "C" are the
			// values tested in this file.
			string modifyPermission = ModuleElement.RecordElement[eRecordSettingKey.OperationType];
			bool fieldValueBlank = false;
			if (modifyPermission == "E")
			{
				fieldValueBlank = true;
			}

			// Codes not listed, such as the 4005 seeded by PostNew, keep the default group "N".
			switch (Fields["FK32302"].FieldElements[1][eFieldValueKey.System])
			{
				case "3981":
					visitStatus = "Y";
					break;
				case "3984":
				case "4007":
				case "4008":
					visitStatus = "N";
					break;
				case "3982":
				case "3985":
					visitStatus = "W";
					break;
				case "3987":
				case "3983":
				case "3986":
					visitStatus = "E";
					break;
			}

			// Example: editing ("E") with FK32302 = 3985 (group W) gives 3982 for an Information
			// result and 3983 for an Error result; with 4005 (group N) an Error result gives 4008.
			switch (verifyType)
			{
				case eVerifyType.Pass: // a verify that raised no message (cModule.Verify), as ModuleNACRS1 takes it
				case eVerifyType.Idle:
				case eVerifyType.Critical: // stands for EMTErrors: no declared member of its own
					if (fieldValueBlank == true)
					{
						if (visitStatus == "N")
						{

							newFieldValueCoded = "3984";
						}
						else if (visitStatus == "Y")
						{

							newFieldValueCoded = "3981";
						}
						else if (visitStatus == "W")
						{

							newFieldValueCoded = "3985";
						}
						else if (visitStatus == "E")
						{

							newFieldValueCoded = "3986";
						}
					}
					else
					{
						newFieldValueCoded = "3981";
					}
					break;
				case eVerifyType.Information: // stands for SystemErrors: no declared member of its own
					if (fieldValueBlank == true)
					{
						if (visitStatus == "N")
						{

							newFieldValueCoded = "4007";
						}
						else if (visitStatus == "Y" || visitStatus == "W")
						{

							newFieldValueCoded = "3982";
						}
						else if (visitStatus == "E")
						{

							newFieldValueCoded = "3987";
						}
					}
					else
					{
						newFieldValueCoded = "3982";
					}
					break;
				case eVerifyType.Warn: // stands for OverrideErrors: no declared member of its own
				case eVerifyType.Error:

					if (fieldValueBlank == true)
					{
						if (visitStatus == "N")
						{
							newFieldValueCoded = "4008";
						}
						else
						{
							newFieldValueCoded = "3983";
						}
					}
					else
					{
						newFieldValueCoded = "3983";

					}
					break;
			}

			// A verifyType not listed above leaves newFieldValueCoded empty, and that empty string
			// is written.
			Fields["FK32302"].FieldElements[1][eFieldValueKey.System] = newFieldValueCoded;
		}

		private void SetCustomVerify(eVerifyType verifyType)
		{
			// Unlike the system mapping, the previous value is not consulted and Critical has its
			// own code, 4010; a value not listed leaves FK32308 unchanged.
			switch (verifyType)
			{
				case eVerifyType.Pass:
				case eVerifyType.Idle:
					Fields["FK32308"].FieldElements[1][eFieldValueKey.System] = "3988";
					break;
				case eVerifyType.Information: // stands for SystemErrors: no declared member of its own
					Fields["FK32308"].FieldElements[1][eFieldValueKey.System] = "3989";
					break;
				case eVerifyType.Error:
				case eVerifyType.Warn: // stands for OverrideErrors: no declared member of its own
					Fields["FK32308"].FieldElements[1][eFieldValueKey.System] = "3990";
					break;
				case eVerifyType.Critical: // stands for EMTErrors: no declared member of its own
					Fields["FK32308"].FieldElements[1][eFieldValueKey.System] = "4010";
					break;
			}
		}


		/// <summary>
		/// Sets the complete UI flag to download / manual if user has permission.
		/// </summary>
		/// <returns>Whether the user should be prompted to complete the record.</returns>
		private bool CheckCompletePrompt()
		{
			// Returns false without touching FK32303 for records not owned by the module or when
			// FK32304 is 4002.
			if ((ModuleOwner != eModuleOwner.Module) || CheckFileCreateLevel3())
			{
				return false;
			}

			string newFieldValueCoded = "3994";

			string modifyPermission = ModuleElement.RecordElement[eRecordSettingKey.OperationType];

			// When editing ("E"), the prompt is cancelled and the current FK32303 replaces 3994 as
			// the starting value.
			bool promptFlag = cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.PromptLoc));

			if (modifyPermission == "E")
			{
				promptFlag = false;
				newFieldValueCoded = Fields["FK32303"].FieldElements[1][eFieldValueKey.System];
			}

			// VerifyType reads FK32302, which Verify may just have updated. Example: creating
			// ("C") with an Idle result and PromptLoc false gives 3991 and stamps FK30029 and
			// FK30030; with PromptLoc true, 3994 stays and true is returned.
			switch (VerifyType.VerifyTypeSystem)
			{
				case eVerifyType.Error:
					promptFlag = false;
					newFieldValueCoded = "3993";
					break;
				case eVerifyType.Information: // stands for SystemErrors: no declared member of its own
					newFieldValueCoded = "3992";
					if (Fields["FK32303"].FieldElements[1][eFieldValueKey.System] == "3991")
					{
						newFieldValueCoded = "3991";
					}
					else if (Fields["FK32303"].FieldElements[1][eFieldValueKey.System] == "3995")
					{
						newFieldValueCoded = "3995";
					}

					// The finish date is stamped only when no prompt is shown and the field's
					// configured default is 3991.
					if ((promptFlag == false) && (Fields["FK32303"].FieldDetail.DefaultValue == "3991"))
					{
						SetFinishDate("FK30029", "FK30030");
					}
					break;
				case eVerifyType.Idle:
					if ((promptFlag == false))
					{
						// While editing, any current value other than 3991 becomes 3995.
						if (modifyPermission == "E" && newFieldValueCoded != "3991")
						{
							newFieldValueCoded = "3995";
						}
						else if (modifyPermission == "C")
						{
							newFieldValueCoded = "3991";
							SetFinishDate("FK30029", "FK30030");
						}
					}

					break;
			}

			// This write happens on every path that gets past the first check, including a verify
			// type that matches no case.
			Fields["FK32303"].FieldElements[1][eFieldValueKey.System] = newFieldValueCoded;

			return promptFlag;
		}

		private bool CheckVerifyLevel3()
		{
			return false;
		}

		private bool CheckFileCreateLevel3()
		{
			// True only for 4002; CheckCompletePrompt uses it to skip the prompt entirely.
			if (Fields["FK32304"].FieldElements[1][eFieldValueKey.System] == "4002")
			{
				return true;
			}
			return false;
		}

		protected override bool CheckFileCreate()
		{
			// True only for 4003; CheckFileCorrectAuto, CheckFileCorrectDelete and
			// SetFileCorrection all rely on this single test.
			if (Fields["FK32304"].FieldElements[1][eFieldValueKey.System] == "4003")
			{
				return true;
			}
			return false;
		}

		private bool CheckFileCorrectAuto()
		{
			if (CheckFileCreate())
			{
				return true;
			}
			return false;
		}

		private bool CheckFileCorrectPrompt()
		{
			return false;
		}

		private bool CheckFileCorrectDelete()
		{
			if (CheckFileCreate())
			{
				return true;
			}
			return false;
		}

		private bool CheckNACRSLevelNotMatch()
		{
			return cCheckInstitutionReportLevel.Execute(eModuleID.CurrentNACRS3, cCommonMethods.ParseLong(Fields["FK30015"].FieldElements[1][eFieldValueKey.System]));
		}

		private bool CheckNACRSLiteFlag()
		{
			// PostNew seeds FK32309 with 4552, so a new record gives false here and in
			// CheckNACRSLiteSubmit, which tests for 4551.
			if (Fields["FK32309"].FieldElements[1][eFieldValueKey.System] == "4550")
			{
				return true;
			}
			return false;
		}

		private bool CheckNACRSLiteSubmit()
		{
			if (Fields["FK32309"].FieldElements[1][eFieldValueKey.System] == "4551")
			{
				return true;
			}
			return false;
		}

		private bool CheckHistoricalNoVerify()
		{
			// A year of 0 or less, or after 2012, returns false without clearing IsNoVerify, so
			// Fill and PreNew are the places where the flag is reset.
			int year = ModuleElement.RecordElement.FiscalYear;
			if (year <= 0 || year > 2012)
			{
				return false;
			}
			IsNoVerify = true;
			return true;
		}
		private bool CheckHistoricalNoSave()
		{
			return IsNoVerify && !cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ModifyCharts));
		}

		private bool CheckHL7OutSend()
		{
			// HL7 output is requested only for module-owned records whose FK32302 is 3981 or 3982.
			if (ModuleOwner != eModuleOwner.Module)
			{
				return false;
			}
			if ((Fields["FK32302"].FieldElements[1][eFieldValueKey.System] != "3981") && (Fields["FK32302"].FieldElements[1][eFieldValueKey.System] != "3982"))
			{
				return false;
			}

			// The institution is looked up from FK30015 parsed as a long; with no match the result
			// is false, otherwise its HL7OSave setting decides.
			IInstitution institution = CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(cCommonMethods.ParseLong(Fields["FK30015"].FieldElements[1][eFieldValueKey.System]));
			if (institution == null)
			{
				return false;
			}
			return cCommonMethods.ParseBoolean(institution.InstitutionElements[eProfileElement.HL7OSave]);
		}


	}
}
