/*
 * Runs one module's record lifecycle on top of cModule: it loads, defaults, edits, saves, deletes
 * and verifies a record by overriding each base stage. Most overrides build a cOperationElement of
 * flags, import the base stage's own result and return it to the caller. All state sits in the
 * inherited Fields collection, read and written at occurrence 1 as fixed code strings, with
 * ModuleDataAccess.LinkKey and RecordKey as shared keys. Fill and PostNew set LinkKey before
 * anything reads it. Verify stores its outcome in IsValid, and VerifyType, Commands and
 * CheckCompletePrompt later read that outcome back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using LORLANIX.GrouperEngine;

namespace LORLANIX.ModuleManagement
{
	/// <summary>
	/// Each override adds steps around the matching cModule stage. Delete can return before calling
	/// base, and Purge does not call base at all.
	/// </summary>
	internal class ModuleMHRSQ : cModule
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="userID"></param>
		/// <param name="coreController"></param>
		/// <param name="moduleElement"></param>
		/// <param name="moduleDataAccess"></param>
		/// <param name="moduleTrigger"></param>
		/// <param name="moduleGrouper"></param>
		public ModuleMHRSQ(long userID, ICoreController coreController, IModuleElement moduleElement, IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
			: base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new MHRS_RuleSetFactory())
		{
			// This runs after the base constructor, which receives the MHRS rule-set factory, so
			// ChartNumber's field detail can be flagged here.
			Fields[FieldKeysMHRS.ChartNumber].FieldDetail.ModuleTitleField = 1;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Determine what the Verify Type is: Verified or Discrepany
		/// </summary>
		public override IVerifyType VerifyType
		{
			get
			{
				// Both parts start as Pass, and only VerifyTypeSystem is changed below, so the
				// second part stays Pass in every path.
				cVerifyType verifyType = new cVerifyType(eVerifyType.Pass, eVerifyType.Pass);

				// A record still in the New state reports Pass without reading IsValid.
				if (ModuleElement.RecordElement.RecordState == eRecordState.New)
				{
					return verifyType;
				}

				// Maps the stored IsValid code back to a verify type. 312701, written by Verify
				// for Pass or Critical, gives Pass; 312702 gives Information; 312703, an empty
				// value or any other code falls to Warn.
				switch (Fields[FieldKeysMHRS.IsValid].FieldElements[1][eFieldValueKey.System])
				{
					case "312704":
					case "312701":
						verifyType.VerifyTypeSystem = eVerifyType.Pass;
						break;
					case "312702":
						verifyType.VerifyTypeSystem = eVerifyType.Information;
						break;
					default:
						verifyType.VerifyTypeSystem = eVerifyType.Warn;
						break;
				}
				return verifyType;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Fill
		/// </summary>
		public override void Fill()
		{
			IsNoVerify = false;
			// The first returned link ID becomes LinkKey before base.Fill runs. An empty list
			// makes the index 0 lookup throw ArgumentOutOfRangeException.
			List<Int64> linkIDs = cGetLinkID.Execute(ModuleDataAccess.RecordKey);
			ModuleDataAccess.LinkKey = linkIDs[0];
			base.Fill();
		}

		/// <summary>
		/// PostFill
		/// </summary>
		public override IOperationElement PostFill()
		{
			// These three flags are computed before the base PostFill result is imported into the
			// same element.
			cOperationElement operationElement = new cOperationElement()
			{
				[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
				[eOperationElement.IsFileCorrectPrompt] = CheckFileCreate(),
				[eOperationElement.HasChildRecords] = CheckHistoricalNoVerify()
			};

			operationElement.Import(base.PostFill());

			// LinkID is parsed to a long from occurrence 1, after base.PostFill has loaded it.
			cDefaultMHRS.Execute(this, cCommonMethods.ParseLong(Fields[FieldKeysMHRS.LinkID].FieldElements[1][eFieldValueKey.System]));
			// Assessment defaults are applied again only when the module owns the record and the
			// user-saved status is still Unknown, with the profile's ChartMask passed along.
			if (ModuleOwner == eModuleOwner.Module && GetUserSaved() == eUserSavedStatus.Unknown)
			{
				string defaultChart = CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ChartMask);
				cDefaultAssessmentMHRS.Execute(this, cCommonMethods.ParseLong(Fields[FieldKeysMHRS.LinkID].FieldElements[1][eFieldValueKey.System]), defaultChart);
			}
			// Runs the coder-number default first, then the input stamp, then the volume default.
			cDefaultCoderNumber.Execute(this, FieldKeysMHRS.CoderNumber);
			SetInputFields();
			DefaultVolume();

			return operationElement;
		}

		/// <summary>
		/// PreNew
		/// </summary>
		public override IOperationElement PreNew()
		{
			// Clears the no-verify state and asks the caller for a default link through
			// NeedDefaultLink.
			IsNoVerify = false;
			cOperationElement operationElement = new cOperationElement()
			{
				[eOperationElement.NeedDefaultLink] = true
			};
			operationElement.Import(base.PreNew());
			return operationElement;
		}

		/// <summary>
		/// PostNew
		/// </summary>
		/// <param name="parentID"></param>
		/// <param name="linkID"></param>
		/// <param name="enctrID"></param>
		public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
		{
			// LinkKey must hold the new link before the defaulting helpers below run.
			ModuleDataAccess.LinkKey = linkID;

			// Seeds fixed starting codes. IsValid 312704 reads back as Pass, IsFileCreate 312731
			// makes CheckFileCreate false (only 312732 makes it true), and IsComplete 312724
			// matches the code CheckCompletePrompt keeps when it changes nothing.
			Fields[FieldKeysMHRS.ModuleType].FieldElements[1][eFieldValueKey.System] = 300000.ToString();
			Fields[FieldKeysMHRS.ModuleID].FieldElements[1][eFieldValueKey.System] = 300003.ToString();
			Fields[FieldKeysMHRS.IsDelete].FieldElements[1][eFieldValueKey.System] = "0";
			Fields[FieldKeysMHRS.IsCorrect].FieldElements[1][eFieldValueKey.System] = "312741";
			Fields[FieldKeysMHRS.IsFileCreate].FieldElements[1][eFieldValueKey.System] = "312731";
			Fields[FieldKeysMHRS.IsComplete].FieldElements[1][eFieldValueKey.System] = "312724";
			Fields[FieldKeysMHRS.IsValid].FieldElements[1][eFieldValueKey.System] = "312704";
			Fields[FieldKeysMHRS.AssessmentType].FieldElements[1][eFieldValueKey.System] = "300004";
			// X1 takes the record key as text.
			Fields[FieldKeysMHRS.X1].FieldElements[1][eFieldValueKey.System] = ModuleDataAccess.RecordKey.ToString();
			Fields[FieldKeysMHRS.X2].FieldElements[1][eFieldValueKey.System] = "300052";
			// Only a value that ParseLong turns into a positive number is reset to "0"; other
			// values are left as they are.
			if (cCommonMethods.ParseLong(Fields[FieldKeysMHRS.InstitutionNumber].FieldElements[1][eFieldValueKey.System]) > 0)
			{
				Fields[FieldKeysMHRS.InstitutionNumber].FieldElements[1][eFieldValueKey.System] = "0";
			}

			// ChartNumber is parsed only after the two defaulting calls before it, so it reflects
			// whatever they wrote.
			cDefaultMHRS.Execute(this, linkID);
			string defaultChart = CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ChartMask);
			cDefaultAssessmentMHRS.Execute(this, linkID, defaultChart);
			cDefaultChartMHRSA.Execute(this, cCommonMethods.ParseLong(Fields[FieldKeysMHRS.ChartNumber].FieldElements[1][eFieldValueKey.System]));
			cDefaultCoderNumber.Execute(this, FieldKeysMHRS.CoderNumber);
			DefaultVolume();
			SetInputFields();

			// PostNew adds no flags of its own and returns the base result unchanged.
			return base.PostNew(parentID, linkID, enctrID);
		}

		/// <summary>
		/// PreEdit
		/// </summary>
		public override IOperationElement PreEdit()
		{
			cOperationElement operationElement = new cOperationElement();
			operationElement[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);

			// HasChildRecords is forced true when historical records may not be saved; otherwise
			// it mirrors IsNoVerify.
			if (CheckHistoricalNoSave())
			{
				operationElement[eOperationElement.HasChildRecords] = true;
			}
			else
			{
				operationElement[eOperationElement.HasChildRecords] = IsNoVerify;
			}

			operationElement.Import(base.PreEdit());
			return operationElement;
		}

		/// <summary>
		/// PreSave
		/// </summary>
		public override IOperationElement PreSave()
		{
			// Automatic file correction runs first, so its field writes are in place before the
			// checks below. It is skipped during batch verification and applies only when
			// IsFileCreate is 312732.
			if (!IsBatchVerify && CheckFileCorrectAuto())
			{
				SetFileCorrection();
			}

			cOperationElement operationElement = new cOperationElement();
			operationElement[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
			operationElement[eOperationElement.WarnDuplicateRecord] = CheckDuplicate();
			// CheckCompletePrompt also rewrites IsComplete and may fill the finish date, so
			// calling it has side effects beyond the flag.
			operationElement[eOperationElement.IsCompletePrompt] = CheckCompletePrompt();
			operationElement[eOperationElement.IsFileCorrectPrompt] = CheckFileCorrectPrompt();

			if (CheckHistoricalNoSave())
			{
				operationElement[eOperationElement.HasChildRecords] = true;
			}
			else
			{
				operationElement[eOperationElement.HasChildRecords] = IsNoVerify;
			}

			operationElement.Import(base.PreSave());
			return operationElement;
		}

		/// <summary>
		/// Commands
		/// </summary>
		public override ICommands Commands()
		{
			// Base commands come first. The link-error commands are added only when the current
			// verify type is Warn and the file has not been created (312731).
			ICommands commands = base.Commands();

			if (VerifyType.VerifyTypeSystem == eVerifyType.Warn &&
				Fields[FieldKeysMHRS.IsFileCreate].FieldElements[1][eFieldValueKey.System] == "312731")
			{
				commands.Import(cSetAssessmentLinkErrorMHRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields[FieldKeysMHRS.VisitDate].FieldElements[1][eFieldValueKey.System]));
			}

			// The text command always runs, with the LinkID value from occurrence 1 bound as an
			// Int64 @linkID parameter.
			cCommand command = new cCommand(eCommandType.TextStatement, "SetCurrentFlagMHRS");
			command.Parameters.Include(new cParameter("@linkID", DbType.Int64, 0, cCommonMethods.GetFieldValidValue(this, FieldKeysMHRS.LinkID, 1)));
			commands.Include(command);

			return commands;
		}

		/// <summary>
		/// Save
		/// </summary>
		public override bool Save()
		{
			// The next-assessment date is updated from A1 only after the base save succeeds; a
			// failed save returns false without it.
			if (base.Save())
			{
				cUpdateNextAssessmentDateMHRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, cCommonMethods.GetFieldValidValue(this, FieldKeysMHRS.A1, 1));

				return true;
			}
			return false;
		}

		/// <summary>
		/// PostSave
		/// </summary>
		public override IOperationElement PostSave()
		{
			cOperationElement operationElement = new cOperationElement();
			// PostSave sets no flags of its own and only wraps the base result.
			operationElement.Import(base.PostSave());
			return operationElement;
		}

		/// <summary>
		/// PreDelete
		/// </summary>
		public override IOperationElement PreDelete()
		{
			cOperationElement operationElement = new cOperationElement();
			operationElement[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);

			// At most one flag is set: the duplicate warning when the assessment-link check
			// matches, otherwise IsFileCorrectDelete when IsFileCreate is 312732.
			if (cCheckAssessmentLinkFileMHRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields[FieldKeysMHRS.VisitDate].FieldElements[1][eFieldValueKey.System]))
			{
				operationElement[eOperationElement.WarnDuplicateRecord] = true;
			}
			else if (CheckFileCorrectDelete())
			{
				operationElement[eOperationElement.IsFileCorrectDelete] = true;
			}

			operationElement.Import(base.PreDelete());

			return operationElement;
		}

		/// <summary>
		/// Delete
		/// </summary>
		public override void Delete()
		{
			// Repeats PreDelete's assessment-link check and, when it matches, returns before any
			// deletion.
			if (cCheckAssessmentLinkFileMHRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields[FieldKeysMHRS.VisitDate].FieldElements[1][eFieldValueKey.System]))
			{
				return;
			}

			base.Delete();
			// The module-specific delete runs after the base delete.
			cRecordDeleteMHRS.Execute(this);
		}

		/// <summary>
		/// Purge
		/// </summary>
		public override void Purge()
		{
			// Purges by record key and link key without calling base.Purge.
			cPurgeMHRS.Execute(ModuleDataAccess.RecordKey, ModuleDataAccess.LinkKey);
		}

		/// <summary>
		/// PreVerify
		/// </summary>
		public override IOperationElement PreVerify()
		{
			// PreVerify reports the current IsNoVerify value as HasChildRecords.
			cOperationElement operationElement = new cOperationElement()
			{
				[eOperationElement.HasChildRecords] = IsNoVerify
			};

			operationElement.Import(base.PreVerify());
			return operationElement;
		}

		/// <summary>
		/// Verify
		/// </summary>
		public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
		{
			// Both shorter overloads pass allowDisableClear as true, and this one also passes the
			// module's own Messages.
			return Verify(Messages, verifyLevel, editLibrary, true);
		}

		/// <summary>
		/// Verify
		/// </summary>
		/// <param name="messages"></param>
		/// <param name="verifyLevel"></param>
		/// <param name="editLibrary"></param>
		public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
		{
			return Verify(messages, verifyLevel, editLibrary, true);
		}

		/// <summary>
		/// Verify
		/// </summary>
		/// <param name="messages"></param>
		/// <param name="verifyLevel"></param>
		/// <param name="editLibrary"></param>
		/// <param name="allowDisableClear"></param>
		public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
		{
			// After base verification, the outcome is stored as an IsValid code that VerifyType
			// can read later. For example, Warn stores 312703, which VerifyType's default branch
			// maps back to Warn. Verify types not listed below leave IsValid unchanged.
			IVerifyType verifyType = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);

			switch (verifyType.VerifyTypeSystem)
			{
				case eVerifyType.Pass:
				case eVerifyType.Critical: // stands for VerifiedHadDiscrepancies: no declared member of its own
					Fields[FieldKeysMHRS.IsValid].FieldElements[1][eFieldValueKey.System] = "312701";
					break;
				case eVerifyType.Information: // stands for VerifyIgnoreDiscrepancies: no declared member of its own
					Fields[FieldKeysMHRS.IsValid].FieldElements[1][eFieldValueKey.System] = "312702";
					break;
				case eVerifyType.Warn:
				case eVerifyType.Idle:
					Fields[FieldKeysMHRS.IsValid].FieldElements[1][eFieldValueKey.System] = "312703";
					break;
			}
			return verifyType;
		}

		/// <summary>
		/// SaveChartDefaultValue
		/// </summary>
		public override void SaveChartDefaultValue()
		{			
		}

		/// <summary>
		/// Sets the chart completed status to Complete
		/// </summary>
		public override void SetComplete()
		{
			// Marks the record complete. Finish date and time are filled only when FinishDate is
			// not a valid date, so an existing finish stamp is kept.
			Fields[FieldKeysMHRS.IsComplete].FieldElements[1][eFieldValueKey.System] = "312721";

			if (!cCommonMethods.IsDate(Fields[FieldKeysMHRS.FinishDate].FieldElements[1][eFieldValueKey.System]))
			{
				Fields[FieldKeysMHRS.FinishDate].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
				// The time uses the 24-hour "HH:mm" format.
				Fields[FieldKeysMHRS.FinishTime].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
			}
		}

		/// <summary>
		/// SetFileCorrection
		/// </summary>
		public override void SetFileCorrection()
		{
			// Runs only when IsFileCreate is 312732.
			if (CheckFileCreate())
			{
				Fields[FieldKeysMHRS.IsCorrect].FieldElements[1][eFieldValueKey.System] = "312742";
				Fields[FieldKeysMHRS.X2].FieldElements[1][eFieldValueKey.System] = "300053";
				// X2_MD occurrences are matched to IsFile by occurrence number. If IsFile holds
				// "1", "0", "1" for occurrences 1 to 3, then only X2_MD occurrences 1 and 3 become
				// 300053.
				foreach (IFieldElement fe in Fields[FieldKeysMHRS.X2_MD].FieldElements)
				{
					if (Fields[FieldKeysMHRS.IsFile].FieldElements[fe.OccurrenceNumber][eFieldValueKey.System] == "1")
					{
						fe[eFieldValueKey.System] = "300053";
					}
				}
			}
		}

		/// <summary>
		/// To set the date and time coded and coder staff code
		/// </summary>
		private void SetInputFields()
		{
			if (ModuleOwner == eModuleOwner.Module)
			{
				// Date, time and coder are stamped together, only while InputDate holds no valid
				// date, so later fills keep the first stamp.
				if (!cCommonMethods.IsDate(Fields[FieldKeysMHRS.InputDate].FieldElements[1][eFieldValueKey.System]))
				{
					Fields[FieldKeysMHRS.InputDate].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
					Fields[FieldKeysMHRS.InputTime].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
					Fields[FieldKeysMHRS.InputCoder].FieldElements[1][eFieldValueKey.System] = CoreController.CoreControlDetail.User.UserID.ToString();
				}
			}
		}

		/// <summary>
		/// DefaultVolume
		/// </summary>
		private void DefaultVolume()
		{
		}

		/// <summary>
		/// CheckDuplicate
		/// </summary>
		private bool CheckDuplicate()
		{
			return false;
		}

		/// <summary>
		/// Checks to see If any the "Complete" Prompt Messages will be displayed
		/// </summary>
		private bool CheckCompletePrompt()
		{
			// Records not owned by the module get no prompt, and IsComplete is left untouched.
			if (ModuleOwner != eModuleOwner.Module)
			{
				return false;
			}

			// The SetCorrect profile value is the starting prompt choice, and 312724 is the code
			// kept when no case below changes it.
			bool promptOnChartSaved = cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.SetCorrect));
			string finalCode = "312724";
			switch (VerifyType.VerifyTypeSystem)
			{
				// Warn suppresses the prompt and stores 312723.
				case eVerifyType.Warn:
					promptOnChartSaved = false;
					finalCode = "312723";
					break;
				case eVerifyType.Information: // stands for VerifyIgnoreDiscrepancies: no declared member of its own
					// Information keeps 312721 if the record is already complete and otherwise
					// stores 312722. The finish date is set when there is no prompt and the
					// field's default is 312721.
					if (Fields[FieldKeysMHRS.IsComplete].FieldElements[1][eFieldValueKey.System] == "312721")
					{
						finalCode = "312721";
					}
					else
					{
						finalCode = "312722";
					}

					if (!promptOnChartSaved && Fields[FieldKeysMHRS.IsComplete].FieldDetail.DefaultValue == "312721")
					{
						SetFinishDate(FieldKeysMHRS.FinishDate, FieldKeysMHRS.FinishTime);
					}
					break;
				case eVerifyType.Pass:
					// Pass without a prompt completes the record directly. SetComplete is called
					// only if IsComplete is not yet 312721 or FinishDate is not a date. With a
					// prompt, the code stays 312724.
					if (!promptOnChartSaved)
					{
						finalCode = "312721";
						if ((Fields[FieldKeysMHRS.IsComplete].FieldElements[1][eFieldValueKey.System] != "312721") || !cCommonMethods.IsDate(Fields[FieldKeysMHRS.FinishDate].FieldElements[1][eFieldValueKey.System]))
						{
							SetComplete();
						}
					}
					break;
			}

			// The chosen code is written last, so it overrides any IsComplete value written above.
			Fields[FieldKeysMHRS.IsComplete].FieldElements[1][eFieldValueKey.System] = finalCode;

			return promptOnChartSaved;
		}

		/// <summary>
		/// CheckFileCreate
		/// </summary>
		protected override bool CheckFileCreate()
		{
			// True only when IsFileCreate holds 312732.
			if (Fields[FieldKeysMHRS.IsFileCreate].FieldElements[1][eFieldValueKey.System] == "312732")
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// CheckFileCorrectAuto
		/// </summary>
		private bool CheckFileCorrectAuto()
		{
			if (CheckFileCreate())
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// CheckFileCorrectPrompt
		/// </summary>
		private bool CheckFileCorrectPrompt()
		{
			return false;
		}

		/// <summary>
		/// CheckFileCorrectDelete
		/// </summary>
		private bool CheckFileCorrectDelete()
		{
			if (CheckFileCreate())
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// CheckHistoricalNoVerify
		/// </summary>
		private bool CheckHistoricalNoVerify()
		{
			// The clinic search date is formatted as "yyyy/MM/dd" and checked against
			// ClinicSubmissionDateMHRS. PostFill reports the result as HasChildRecords.
			return cCheckHistoricalVerify.Execute(cCommonMethods.GetClinicSearchDateBase(this).ToString("yyyy/MM/dd"), cCommonMethods.ClinicSubmissionDateMHRS);
		}

		/// <summary>
		/// CheckHistoricalNoSave
		/// </summary>
		private bool CheckHistoricalNoSave()
		{
			// True only when the record is no-verify and the EditHistoricalDAD profile element
			// does not parse as true.
			return (IsNoVerify && !cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.EditHistoricalDAD)));
		}

		#endregion Methods
	}
}
