/*
 * Runs the record lifecycle for NACRS records on top of cModule. Each Pre/Post hook builds a
 * cOperationElement of flags, merges the base class's flags into it with Import, and returns it.
 * State lives in the Fields collection, read and written through element 1 by string field keys,
 * and in the IsNoVerify flag, which Fill and PreNew reset and CheckHistoricalNoVerify sets during
 * PostFill. Verify runs the base edit libraries and then writes the outcome into status fields
 * FK32302 and FK32308. The VerifyType property reads FK32302 back, so CheckCompletePrompt in
 * PreSave sees the result of the last Verify.
 */
using System;
using System.Text;
using System.Data;
using System.Data.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;
using LORLANIX.EditsRules;

namespace LORLANIX.ModuleManagement
{
	/// <summary>
	/// Module for NACRS records; the base receives the injected services together with a new
	/// NACRS_RuleSetFactory.
	/// </summary>
	internal class ModuleNACRS1 : cModule
	{
		#region "Internal Methods"

		internal ModuleNACRS1(long userID, ICoreController coreController, IModuleElement moduleElement, IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
			: base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new NACRS_RuleSetFactory())
		{
			// Sets ModuleTitleField to 1 on FK30022, the same field CheckDuplicate sends as the
			// patient ID and SaveChartDefaultValue parses as the chart key.
			Fields["FK30022"].FieldDetail.ModuleTitleField = 1;
		}

		#endregion

		#region "Public Properties"

		/// <summary>
		/// Derives the verify state from the stored FK32302 code rather than rerunning edits. A
		/// record in Read state gets both parts at their defaults. Codes not listed, such as "4005"
		/// written by PostNew, leave VerifyTypeSystem at its default. The custom part is reported
		/// as Pass whatever FK32308 holds.
		/// </summary>
		public override IVerifyType VerifyType
		{
			get
			{
				var verifyType = new cVerifyType(default, default);

				if (ModuleElement.RecordElement.RecordState == eRecordState.Read)
				{
					return verifyType;
				}

				switch (Fields["FK32302"].FieldElements[1][eFieldValueKey.System])
				{
					case "3981":
					case "3984":
					case "3985":
					case "3986":
						verifyType.VerifyTypeSystem = eVerifyType.Pass;
						break;
					case "3982":
					case "3987":
						verifyType.VerifyTypeSystem = eVerifyType.Idle;
						break;
					case "3983":
						verifyType.VerifyTypeSystem = eVerifyType.Error;
						break;
				}

				verifyType.VerifyTypeEMT = eVerifyType.Pass;

				return verifyType;
			}
		}

		#endregion

		#region "Public Methods"

		/// <summary>
		/// Clears IsNoVerify before the base load so a value set for a previously filled record
		/// doesn't carry over; PostFill may set it again.
		/// </summary>
		public override void Fill()
		{
			this.IsNoVerify = false;

			base.Fill();
		}

		/// <summary>
		/// The initializer entries are evaluated in order, so CheckHistoricalNoVerify, listed last,
		/// sets IsNoVerify before base.PostFill runs and before the caller reads the flags.
		/// </summary>
		public override IOperationElement PostFill()
		{
			// Mirrors ModuleElement.IsProfile into FK39997 as "1" or "0".
			Fields["FK39997"].FieldElements[1][eFieldValueKey.System] = Convert.ToInt32(ModuleElement.IsProfile).ToString();

			var operationElement = new cOperationElement
			{
				[eOperationElement.IsIdleMode] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
				[eOperationElement.NACRSLevelNotMatch] = CheckNACRSLevelNotMatch(),
				[eOperationElement.IsFileCreateLevel3] = CheckFileCreateLevel3(),
				[eOperationElement.IsFileCreate] = CheckFileCreate(),
				[eOperationElement.NACRSLiteFlag] = CheckNACRSLiteFlag(),
				[eOperationElement.NACRSLiteFileL3] = CheckNACRSLiteSubmit(),
				[eOperationElement.IsNoVerifyClinicHist] = CheckHistoricalNoVerify()
			};

			// This module's flags are set first and the base flags are imported afterwards;
			// cOperationElement.Import decides what happens to keys present in both.
			operationElement.Import(base.PostFill());
			cDefaultCoderNumber.Execute(this, "FK30021");
			
			// SetInputFields writes only while FK30026 isn't a date, so running it on every fill
			// keeps an earlier stamp.
			SetInputFields();
			DefaultVolume();
			return operationElement;
		}

		/// <summary>
		/// NeedDefaultChart is requested only for non-profile records.
		/// </summary>
		public override IOperationElement PreNew()
		{
			this.IsNoVerify = false;

			var operationElement = new cOperationElement
			{
				[eOperationElement.NeedDefaultChart] = !ModuleElement.IsProfile
			};

			operationElement.Import(base.PreNew());
			return operationElement;
		}

		/// <summary>
		/// Seeds a new record with the module type in FK30002 and FK30003, the starting status
		/// codes, and the chart, coder and volume defaults, all before base.PostNew runs last.
		/// </summary>
		public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
		{
			Fields["FK39997"].FieldElements[1][eFieldValueKey.System] = Convert.ToInt32(ModuleElement.IsProfile).ToString();
			Fields["FK30002"].FieldElements[1][eFieldValueKey.System] = ((int)eModuleType.NACRS).ToString();
			Fields["FK30003"].FieldElements[1][eFieldValueKey.System] = ((int)eModuleType.NACRS).ToString();
			Fields["FK32306"].FieldElements[1][eFieldValueKey.System] = "0";
			Fields["FK32305"].FieldElements[1][eFieldValueKey.System] = "4011";
			Fields["FK32304"].FieldElements[1][eFieldValueKey.System] = "4001";
			Fields["FK32303"].FieldElements[1][eFieldValueKey.System] = "3994";
			// "4005" is not mapped by VerifyType, so a new record reports the default system
			// verify type until Verify writes a new code.
			Fields["FK32302"].FieldElements[1][eFieldValueKey.System] = "4005";
			Fields["FK32308"].FieldElements[1][eFieldValueKey.System] = "4006";
			// "4552" matches neither CheckNACRSLiteFlag nor CheckNACRSLiteSubmit, so both report
			// false until FK32309 changes.
			Fields["FK32309"].FieldElements[1][eFieldValueKey.System] = "4552";

			cDefaultChartNACRS.Execute(this, parentID);
			cDefaultCoderNumber.Execute(this, "FK30021");
			DefaultVolume();
			SetInputFields();

			return base.PostNew(parentID, linkID, enctrID);
		}

		/// <summary>
		/// Uses CheckHistoricalNoSave, which depends on IsNoVerify as left by the last Fill and
		/// PostFill.
		/// </summary>
		public override IOperationElement PreEdit()
		{
			var operationElement = new cOperationElement
			{
				[eOperationElement.IsIdleMode] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
				[eOperationElement.IsNoVerifyClinicHist] = CheckHistoricalNoSave()
			};

			operationElement.Import(base.PreEdit());
			return operationElement;
		}

		/// <summary>
		/// Outside batch verify, a record whose FK32304 is "4003" gets FK32305 set to "4015" before
		/// any flags are built.
		/// </summary>
		public override IOperationElement PreSave()
		{
			if ((IsBatchVerify == false) && (CheckFileCorrectAuto() == true))
			{
				SetFileCorrection();
			}

			// CheckCompletePrompt writes FK32303 and may set the finish date as a side effect,
			// using the FK32302 code stored by the last Verify.
			var operationElement = new cOperationElement
			{
				[eOperationElement.IsIdleMode] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
				[eOperationElement.WarnDuplicateRecord] = CheckDuplicate(),
				[eOperationElement.IsCompletePrompt] = CheckCompletePrompt(),
				[eOperationElement.IsFileCorrectPrompt] = CheckFileCorrectPrompt(),
				[eOperationElement.IsNoVerifyClinicHist] = CheckHistoricalNoSave()
			};

			operationElement.Import(base.PreSave());
			return operationElement;
		}

		public override IOperationElement PostSave()
		{
			// Runs NACRS_ReplicateIntervention for the record key before any of the flags below
			// and before base.PostSave.
			ICommand command = new cCommand(eCommandType.StoredProcedure, "NACRS_ReplicateIntervention");
			command.Parameters.Include(new cParameter("@RecordID", ParameterDirection.Input, DbType.Int32, 0, ModuleDataAccess.RecordKey.ToString()));
			cDataAccess.GetInstance().ExecuteStatement(command);

			var operationElement = new cOperationElement();
			// PromptLoc counts as on when it is "1" or, ignoring case, "Y"; the locator is
			// launched only if the user also has locator permission for this owner.
			if ((CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.PromptLoc) == "1") ||
				(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.PromptLoc).ToUpper() == "Y"))
			{
				if (cCheckLocatorPermission.Execute(CoreController.CoreControlDetail.UserModuleOperations, ModuleOwner, ModuleElement.IsProfile))
				{
					operationElement[eOperationElement.LaunchLocator] = true;
				}
			}
			// Same rule for the MininumDeficiency setting, paired with deficiency permission.
			if ((CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.MininumDeficiency) == "1") ||
				(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.MininumDeficiency).ToUpper() == "Y"))
			{
				if (cCheckDeficiencyPermission.Execute(CoreController.CoreControlDetail.UserModuleOperations, ModuleOwner, ModuleElement.IsProfile))
				{
					operationElement[eOperationElement.LaunchDeficiency] = true;
				}
			}

			operationElement.Import(base.PostSave());

			// Runs after base.PostSave and only when both the Volumes and ChartDeficiency keys are
			// other than NONE.
			UpdateDeficiencyVolume();

			if (ModuleElement.IsProfile == false)
			{
				// "3981" and "3982" are the codes VerifyType maps to Pass and Idle; for
				// non-profile records with either, cAQ_Complete runs for the record key.
				if ((Fields["FK32302"].FieldElements[1][eFieldValueKey.System] == "3981") ||
					(Fields["FK32302"].FieldElements[1][eFieldValueKey.System] == "3982"))
				{
					cAQ_Complete.Execute(CoreController.CoreControlDetail, ModuleDataAccess.RecordKey);
				}
			}
			return operationElement;
		}

		/// <summary>
		/// IsIdleMode starts from the lockdown check. When FK32304 is "4003" the flag is forced
		/// true, even during batch verify, where SetFileCorrection itself writes nothing.
		/// </summary>
		public override IOperationElement PreDelete()
		{
			var operationElement = new cOperationElement();
			operationElement[eOperationElement.IsIdleMode] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
			if (CheckFileCorrectDelete())
			{
				SetFileCorrection();
				operationElement[eOperationElement.IsIdleMode] = true;
			}
			
			operationElement.Import(base.PreDelete());
			return operationElement;
		}

		/// <summary>
		/// Logs the record first, using display values for most fields and original values for
		/// FK30016, FK30017 and FK30020, and then purges by record key.
		/// </summary>
		public override void Purge()
		{
			// cGetFullName receives FK30117, FK30119 and FK30118 in that order.
			var fullName = cGetFullName.Execute(Fields["FK30117"].FieldElements[1][eFieldValueKey.System], Fields["FK30119"].FieldElements[1][eFieldValueKey.System], Fields["FK30118"].FieldElements[1][eFieldValueKey.System]);

			cSavePurgeLog.Execute(CoreController.CoreControlDetail, ModuleOwner, (int)ModuleElement.ModuleType, (int)ModuleElement.ModuleID, ModuleDataAccess.RecordKey, Fields["FK30015"].FieldElements[1][eFieldValueKey.Display], Fields["FK30022"].FieldElements[1][eFieldValueKey.Display], fullName,
				Fields["FK30403"].FieldElements[1][eFieldValueKey.Display], Fields["FK30404"].FieldElements[1][eFieldValueKey.Display],
				Fields["FK30007"].FieldElements[1][eFieldValueKey.System], Fields["FK30008"].FieldElements[1][eFieldValueKey.System],
				Fields["FK30018"].FieldElements[1][eFieldValueKey.System], Fields["FK30016"].FieldElements[1][eFieldValueKey.Original],
				Fields["FK30017"].FieldElements[1][eFieldValueKey.Original], "", Fields["FK30020"].FieldElements[1][eFieldValueKey.Original],
				Fields["FK32303"].FieldElements[1][eFieldValueKey.Display], Fields["FK32302"].FieldElements[1][eFieldValueKey.Display],
				Fields["FK32304"].FieldElements[1][eFieldValueKey.Display], Fields["FK32305"].FieldElements[1][eFieldValueKey.Display],
				Fields["FK30037"].FieldElements[1][eFieldValueKey.Display]);

			cPurgeNACRS.Execute(ModuleDataAccess.RecordKey);
		}

		/// <summary>
		/// IsNoVerifyClinicHist here is the stored IsNoVerify flag, not a fresh check.
		/// </summary>
		public override IOperationElement PreVerify()
		{
			var operationElement = new cOperationElement
			{
				[eOperationElement.IsVerifyLevel3] = CheckVerifyLevel3(),
				[eOperationElement.IsNoVerifyClinicHist] = this.IsNoVerify,
			};

			operationElement.Import(base.PreVerify());
			return operationElement;
		}

		/// <summary>
		/// Both shorter overloads forward to the four-argument Verify with allowDisableClear true;
		/// this one uses the module's own Messages.
		/// </summary>
		public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
		{
			return Verify(Messages, verifyLevel, editLibrary, true);
		}

		public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
		{
			return Verify(messages, verifyLevel, editLibrary, true);
		}

		/// <summary>
		/// The base verify runs first. Its system result goes to FK32302 when the System or Both
		/// library ran, and its custom result to FK32308 for Custom or Both, so Both changes both
		/// fields.
		/// </summary>
		public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
		{
			var verifyType = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);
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
			// FK30022 is parsed to a long with cCommonMethods.ParseLong before the chart defaults
			// are saved.
			cSaveChartNACRS.Execute(this, cCommonMethods.ParseLong(Fields["FK30022"].FieldElements[1][eFieldValueKey.System]));
		}

		/// <summary>
		/// Sets FK32303 to "3991", the code CheckCompletePrompt keeps under Idle. Finish date
		/// FK30029 and time FK30030 get the current local time only when FK30029 isn't a valid
		/// date.
		/// </summary>
		public override void SetComplete()
		{
			Fields["FK32303"].FieldElements[1][eFieldValueKey.System] = "3991";
			if (cCommonMethods.IsDate(Fields["FK30029"].FieldElements[1][eFieldValueKey.System]) == false)
			{
				Fields["FK30029"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
				Fields["FK30030"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
			}
		}

		/// <summary>
		/// FK32305 becomes "4015" only outside batch verify and when FK32304 is "4003"; otherwise
		/// it stays as it was.
		/// </summary>
		public override void SetFileCorrection()
		{
			if ((IsBatchVerify == false) && CheckFileCreate())
			{
				Fields["FK32305"].FieldElements[1][eFieldValueKey.System] = "4015";
			}
		}

		#endregion

		#region "Private Methods"

		/// <summary>
		/// Stamps the entry date, 24-hour time and current user ID for records with operation type
		/// "A" owned by the module itself, but only while FK30026 isn't a valid date.
		/// </summary>
		private void SetInputFields()
		{
			if (ModuleElement.RecordElement[eRecordSettingKey.OperationType] == "A" &&
				ModuleOwner == eModuleOwner.Module &&
				cCommonMethods.IsDate(Fields["FK30026"].FieldElements[1][eFieldValueKey.System]) == false)
			{
				Fields["FK30026"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
				Fields["FK30027"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
				Fields["FK30028"].FieldElements[1][eFieldValueKey.System] = CoreController.CoreControlDetail.User.UserID.ToString();
			}
		}

		/// <summary>
		/// Fills the visit volume defaults from FK30022, FK30023 and FK30013 whenever the Volumes
		/// key has any permission other than NONE.
		/// </summary>
		private void DefaultVolume()
		{
			if (CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.Volumes] != eCDKeyPermission.NONE)
			{
				cDefaultVisitVOL.Execute(this, "FK30022", "FK30023", "FK30013");
			}
		}

		private void UpdateDeficiencyVolume()
		{
			if (CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.Volumes] != eCDKeyPermission.NONE &&
				CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.ChartDeficiency] != eCDKeyPermission.NONE)
			{
				// FK30023 is parsed to a long before it is passed with the record key.
				cUpdateDeficiencyVOL.Execute(ModuleDataAccess.RecordKey, cCommonMethods.ParseLong(Fields["FK30023"].FieldElements[1][eFieldValueKey.System]));
			}
		}

		/// <summary>
		/// Returns false at once for profile records. Otherwise it looks for another record of the
		/// same app type, excluding this record key, with the same patient, institution, admit date
		/// and time, encounter number and sequence, and abstract number, within the same region and
		/// hospital or where those columns are null.
		/// </summary>
		private bool CheckDuplicate()
		{
			if (ModuleElement.IsProfile == true)
			{
				return false;
			}

			var cmdCheckDuplicate = new cCommand(eCommandType.TextStatement, "");
			var sbCommand = new StringBuilder();

			// The nolock hints read without taking shared locks.
			sbCommand.Append(" select r.RecordID from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
			sbCommand.Append(" inner join NACRS_Abstract a with (nolock) on r.RecordID = a.RecordID ");
			sbCommand.Append(" where (r.IsProfile is null or r.IsProfile = @isProfile) and r.AppType = @appType ");
			sbCommand.Append(" and r.RecordID <> @recordKey ");
			sbCommand.Append(" and (r.RegionID is null or r.RegionID = @regionalLink) ");
			sbCommand.Append(" and (r.HospitalID is null or r.HospitalID = @hospitalLink) ");
			sbCommand.Append(" and r.PatientID = @patientID ");
			sbCommand.Append(" and v.InstitutionNumber = @institutionNumber ");
			sbCommand.Append(" and v.AdmitDate = @admitDate ");
			sbCommand.Append(" and v.AdmitTime = @admitTime ");
			sbCommand.Append(" and v.EncounterNumber = @encounterNumber ");
			sbCommand.Append(" and v.EncounterSequence = @encounterSequence ");
			// isnull turns a null AbstractNumber into 0, which matches IsNullDefaultZero on
			// FK30020, so a record without an abstract number matches an empty field.
			sbCommand.Append(" and isnull(a.AbstractNumber, 0) = @abstractNumber ");

			cmdCheckDuplicate.CommandText = sbCommand.ToString();
			// @isProfile is 0, so only rows whose IsProfile is null or 0 are compared.
			cmdCheckDuplicate.Parameters.Include(new cParameter("@isProfile", DbType.Int32, 0, 0));
			cmdCheckDuplicate.Parameters.Include(new cParameter("@AppType", DbType.Int32, 0, (int)eModuleType.NACRS));
			cmdCheckDuplicate.Parameters.Include(new cParameter("@recordKey", DbType.Int64, 0, cCommonMethods.IsNullDefaultZero(ModuleDataAccess.RecordKey.ToString())));
			cmdCheckDuplicate.Parameters.Include(new cParameter("@regionalLink", DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(Fields["FK30012"].FieldElements[1][eFieldValueKey.System])));
			cmdCheckDuplicate.Parameters.Include(new cParameter("@hospitalLink", DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(Fields["FK30013"].FieldElements[1][eFieldValueKey.System])));
			cmdCheckDuplicate.Parameters.Include(new cParameter("@patientID", DbType.Int64, 0, Fields["FK30022"].FieldElements[1][eFieldValueKey.System]));
			cmdCheckDuplicate.Parameters.Include(new cParameter("@institutionNumber", DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(Fields["FK30015"].FieldElements[1][eFieldValueKey.System])));
			// Admit date, admit time and the encounter values are sent as strings of up to 50
			// characters, without the zero default used for the numeric keys.
			cmdCheckDuplicate.Parameters.Include(new cParameter("@admitDate", DbType.String, 50, Fields["FK30210"].FieldElements[1][eFieldValueKey.System]));
			cmdCheckDuplicate.Parameters.Include(new cParameter("@admitTime", DbType.String, 50, Fields["FK30211"].FieldElements[1][eFieldValueKey.System]));
			cmdCheckDuplicate.Parameters.Include(new cParameter("@encounterNumber", DbType.String, 50, Fields["FK30403"].FieldElements[1][eFieldValueKey.System]));
			cmdCheckDuplicate.Parameters.Include(new cParameter("@encounterSequence", DbType.String, 50, Fields["FK30404"].FieldElements[1][eFieldValueKey.System]));
			cmdCheckDuplicate.Parameters.Include(new cParameter("@abstractNumber", DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(Fields["FK30020"].FieldElements[1][eFieldValueKey.System])));

			return cCheckRecordDuplicate.Execute(cmdCheckDuplicate);
		}

		/// <summary>
		/// Combines the previous FK32302 code with the new system verify type. The old code is
		/// first reduced to a letter, Y, N, W or E, and unlisted codes stay N. For discharged
		/// records (operation type "D") the letter chooses the new code; otherwise Pass gives
		/// "3981", Idle "3982" and Error "3983". Example: discharged, old "3985" (W), Idle gives
		/// "3982". A verify type outside the switch leaves textStatus empty, and FK32302 is
		/// blanked.
		/// </summary>
		private void SetSystemVerify(eVerifyType verifyType)
		{
			var verifyResult = "N";
			var textStatus = string.Empty;
			var chartStatus = ModuleElement.RecordElement[eRecordSettingKey.OperationType];
			var isDischarged = false;

			if (chartStatus == "D")
			{
				isDischarged = true;
			}

			switch (Fields["FK32302"].FieldElements[1][eFieldValueKey.System])
			{
				case "3981":
					verifyResult = "Y";
					break;
				case "3984":
				case "4007":
				case "4008":
					verifyResult = "N";
					break;
				case "3982":
				case "3985":
					verifyResult = "W";
					break;
				case "3987":
				case "3983":
				case "3986":
					verifyResult = "E";
					break;
			}

			switch (verifyType)
			{
				case eVerifyType.Information: // stands for Clear: no declared member of its own
				case eVerifyType.Pass:
					if (isDischarged == true)
					{
						if (verifyResult == "N")
						{
							textStatus = "3984";
						}
						else if (verifyResult == "Y")
						{
							textStatus = "3981";
						}
						else if (verifyResult == "W")
						{
							textStatus = "3985";
						}
						else if (verifyResult == "E")
						{
							textStatus = "3986";
						}
					}
					else
					{
						textStatus = "3981";
					}
					break;
				case eVerifyType.Idle:
					if (isDischarged == true)
					{
						if (verifyResult == "N")
						{
							textStatus = "4007";
						}
						else if ((verifyResult == "Y") || (verifyResult == "W"))
						{
							textStatus = "3982";
						}
						else if (verifyResult == "E")
						{
							textStatus = "3987";
						}
					}
					else
					{
						textStatus = "3982";
					}
					break;
				case eVerifyType.Error:
				case eVerifyType.Warn: // stands for PendingFail: no declared member of its own
					if (isDischarged == true)
					{
						if (verifyResult == "N")
						{
							textStatus = "4008";
						}
						else
						{
							textStatus = "3983";
						}
					}
					else
					{
						textStatus = "3983";
					}
					break;
			}
			Fields["FK32302"].FieldElements[1][eFieldValueKey.System] = textStatus;
		}

		/// <summary>
		/// Maps the custom verify type onto FK32308; a type not listed leaves the field unchanged.
		/// </summary>
		private void SetCustomVerify(eVerifyType verifyType)
		{
			switch (verifyType)
			{
				case eVerifyType.Pass:
					Fields["FK32308"].FieldElements[1][eFieldValueKey.System] = "3988";
					break;
				case eVerifyType.Information: // stands for Clear: no declared member of its own
					Fields["FK32308"].FieldElements[1][eFieldValueKey.System] = "4010";
					break;
				case eVerifyType.Idle:
					Fields["FK32308"].FieldElements[1][eFieldValueKey.System] = "3989";
					break;
				case eVerifyType.Error:
				case eVerifyType.Warn: // stands for PendingFail: no declared member of its own
					Fields["FK32308"].FieldElements[1][eFieldValueKey.System] = "3990";
					break;
			}
		}

		/// <summary>
		/// Chooses the new completion code in FK32303 and whether to prompt. It returns false
		/// without changes for owners other than the module itself or when FK32304 is "4002".
		/// Example: operation type "A", Pass, PromptLoc false gives "3991", a finish date and no
		/// prompt. With PromptLoc true, Pass keeps "3994" and returns true.
		/// </summary>
		private bool CheckCompletePrompt()
		{
			if ((ModuleOwner != eModuleOwner.Module) || (CheckFileCreateLevel3()))
			{
				return false;
			}

			string completeState = "3994", chartStatus = ModuleElement.RecordElement[eRecordSettingKey.OperationType];
			var defaultPrompt = cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.PromptLoc));
			// A discharged record never prompts and starts from its existing FK32303 instead of
			// "3994".
			if (chartStatus == "D")
			{
				defaultPrompt = false;
				completeState = Fields["FK32303"].FieldElements[1][eFieldValueKey.System];
			}

			// VerifyType is read from FK32302, so the outcome follows the last Verify; an Error
			// result always suppresses the prompt.
			switch (this.VerifyType.VerifyTypeSystem)
			{
				case eVerifyType.Error:
					defaultPrompt = false;
					completeState = "3993";
					break;
				case eVerifyType.Idle:
					completeState = "3992";
					if (Fields["FK32303"].FieldElements[1][eFieldValueKey.System] == "3991")
					{
						completeState = "3991";
					}
					else if (Fields["FK32303"].FieldElements[1][eFieldValueKey.System] == "3995")
					{
						completeState = "3995";
					}

					// With no prompt and a field default of "3991", Idle stamps FK30029 and
					// FK30030 even when the kept code differs.
					if (defaultPrompt == false && Fields["FK32303"].FieldDetail.DefaultValue == "3991")
					{
						SetFinishDate("FK30029", "FK30030");
					}
					break;
				case eVerifyType.Pass:
					if (defaultPrompt == false)
					{
						// Discharged and not already "3991" becomes "3995"; admitted becomes
						// "3991" with a finish date; other operation types keep the starting
						// value.
						if ((chartStatus == "D") && (completeState != "3991"))
						{
							completeState = "3995";
						}
						else if (chartStatus == "A")
						{
							completeState = "3991";
							SetFinishDate("FK30029", "FK30030");
						}
					}
					break;
			}

			Fields["FK32303"].FieldElements[1][eFieldValueKey.System] = completeState;
			return defaultPrompt;
		}

		private bool CheckVerifyLevel3()
		{
			return false;
		}

		/// <summary>
		/// True only when FK32304 is exactly "4002"; PostFill reports it, and CheckCompletePrompt
		/// then skips the prompt.
		/// </summary>
		private bool CheckFileCreateLevel3()
		{
			if (Fields["FK32304"].FieldElements[1][eFieldValueKey.System] == "4002")
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True only when FK32304 is exactly "4003"; CheckFileCorrectAuto, CheckFileCorrectDelete
		/// and SetFileCorrection all depend on it.
		/// </summary>
		protected override bool CheckFileCreate()
		{
			if (Fields["FK32304"].FieldElements[1][eFieldValueKey.System] == "4003")
			{
				return true;
			}
			return false;
		}

		private bool CheckFileCorrectAuto()
		{
			if (CheckFileCreate() == true)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Returns false, so IsFileCorrectPrompt in PreSave is false.
		/// </summary>
		private bool CheckFileCorrectPrompt()
		{
			return false;
		}

		private bool CheckFileCorrectDelete()
		{
			if (CheckFileCreate() == true)
			{
				return true;
			}

			return false;
		}
		
		private bool CheckNACRSLevelNotMatch()
		{
			// FK30015 is parsed to a long and checked against the report level for
			// eModuleID.CurrentNACRS1; the result becomes NACRSLevelNotMatch.
			return cCheckInstitutionReportLevel.Execute(eModuleID.CurrentNACRS1, cCommonMethods.ParseLong(Fields["FK30015"].FieldElements[1][eFieldValueKey.System]));
		}

		private bool CheckNACRSLiteFlag()
		{
			// Only "4550" in FK32309 raises NACRSLiteFlag.
			if (Fields["FK32309"].FieldElements[1][eFieldValueKey.System] == "4550")
			{
				return true;
			}
			return false;
		}
	
		private bool CheckNACRSLiteSubmit()
		{
			// Only "4551" in FK32309 raises NACRSLiteFileL3.
			if (Fields["FK32309"].FieldElements[1][eFieldValueKey.System] == "4551")
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Sets IsNoVerify for a positive fiscal year at or below the cutoff. A fiscal year of zero
		/// or less, or one above the cutoff, returns false and leaves the flag as Fill reset it.
		/// </summary>
		private bool CheckHistoricalNoVerify()
		{
			var fiscalYear = ModuleElement.RecordElement.FiscalYear;
			if (fiscalYear <= 0 || fiscalYear > 2012)
			{
				return false;
			}

			this.IsNoVerify = true;
			return true;
		}

		/// <summary>
		/// True only when IsNoVerify is set and the profile's CIHIYear setting parses to false;
		/// PreEdit and PreSave report it as IsNoVerifyClinicHist.
		/// </summary>
		private bool CheckHistoricalNoSave()
		{
			return this.IsNoVerify == true &&
				cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.CIHIYear)) == false;
		}
		#endregion
	}
}
