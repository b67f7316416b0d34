/*
 * Follows the same status-code scheme and lifecycle hooks as ModuleNRSD: FK102402 carries the
 * verify code that Verify writes and VerifyType reads back, FK102403 the completion status, and
 * FK102404 and FK102405 the file-create and correction codes. After the base load, Fill copies
 * FK100007 into FK100919. PostNew stamps the module's own ID into FK100003 and uses 9003 for
 * FK100105. PreDelete makes no assessment-link check, and SaveChartDefaultValue does nothing. Each
 * hook builds its own flags first and then imports the base class's flags.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using LORLANIX.GrouperEngine;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.ModuleManagement
{
	/// <summary>
	/// NRSF Records
	/// </summary>
	internal class ModuleNRSF : cModule
	{
		/// <summary>
		/// Passes a new VALREFEN_RuleSetFactory to the base along with the collaborators, then sets
		/// ModuleTitleField to 1 on FK100107, whose value PostNew later hands to the chart
		/// defaults.
		/// </summary>
		internal ModuleNRSF(
			long userID,
			ICoreController coreController,
			IModuleElement moduleElement,
			IModuleDataAccess moduleDataAccess,
			IModuleTrigger moduleTrigger,
			IModuleGrouper moduleGrouper
			)
			: base(
				userID,
				coreController,
				moduleElement,
				moduleDataAccess,
				moduleTrigger,
				moduleGrouper,
				new VALREFEN_RuleSetFactory()
			)
		{
			Fields["FK100107"].FieldDetail.ModuleTitleField =
				1;
		}

		#region Properties

		/// <summary>
		/// Recomputed from FK102402 on each read. A New record always reports Idle, and otherwise
		/// only VerifyTypeSystem is changed while the other cVerifyType value stays Idle.
		/// </summary>
		public override IVerifyType VerifyType
		{
			get
			{
				cVerifyType verifyType = new cVerifyType(eVerifyType.Idle,
					eVerifyType.Idle);

				switch (ModuleElement.RecordElement.RecordState)
				{
					case eRecordState.New:

						return verifyType;
				}

				// Codes outside the list, including the 9953 written for both Pass and Critical,
				// read back as Pass.
				string strField = Fields["FK102402"].FieldElements[1][eFieldValueKey.System];

				switch (strField)
				{
					//PreVerify
					case "9954": //"Unverified No Edits"
					case "9951": //"Unverified Minor Edits"
						verifyType.VerifyTypeSystem = eVerifyType.Idle;
						break;

					//VerifyFail
					case "9952": //"Unverified Major Edits"
						verifyType.VerifyTypeSystem = eVerifyType.Information;
						break;

					default: //"Verified"
						verifyType.VerifyTypeSystem = eVerifyType.Pass;
						break;
				}

				return verifyType;
			}
		}

		#endregion

		#region Public Methods

		#region Module Control Methods

		/// <summary>
		/// Resets IsNoVerify and takes the first link ID found for the record key as LinkKey before
		/// loading through the base class. An empty lookup result makes the List indexer throw.
		/// </summary>
		public override void Fill()
		{
			IsNoVerify = false;
			List<long> results = cGetLinkID.Execute(
				ModuleDataAccess.RecordKey);
			ModuleDataAccess.LinkKey = results[0];
			base.Fill();

			//need these lines because FK100007 DD has user input = false
			Fields["FK100919"].FieldElements[1][eFieldValueKey.System] =
				Fields["FK100007"].FieldElements[1][eFieldValueKey.System];
		}

		/// <summary>
		/// Builds the lock-down, file-create and historical-range flags, then merges the base
		/// flags. When this module owns the record and the user-saved status is New, assessment
		/// defaults are copied from FK100006 with the CopyAssessment profile value. Coder number,
		/// input stamp and volume steps follow on every fill.
		/// </summary>
		public override IOperationElement PostFill()
		{
			cOperationElement output;

			output = new cOperationElement()
			{
				[eOperationElement.InvalidLockDownDate] =
					cCheckInvalidLockDownDate.Execute(
						CoreController.CoreControlDetail.Profile.
							GetProfileElement(
								ModuleElement.RecordProfileLinks.ProfileElementLinks,
								eProfileElement.LockDownDate),
						this),
				[eOperationElement.IsFileCreate] = CheckFileCreate(),
				[eOperationElement.IsNoVerifyClinicHist] = CheckHistoricalNoVerify(),
			};

			output.Import(base.PostFill());

			if (ModuleOwner == eModuleOwner.Module)
			{
				if (GetUserSaved() == eUserSavedStatus.New)
				{
					string type = CoreController.CoreControlDetail.Profile.
						GetProfileElement(
							ModuleElement.RecordProfileLinks.ProfileElementLinks,
							eProfileElement.CopyAssessment);
					cDefaultAssessmentVALREFEN.Execute(
						this,
						cCommonMethods.ParseLong(Fields["FK100006"].FieldElements[1][eFieldValueKey.System]),
						type);
				}
			}

			cDefaultCoderNumber.Execute(this, "FK100122");
			SetInputFields();
			DefaultVolume();
			return output;
		}

		/// <summary>
		/// Clears IsNoVerify and requests a default link through NeedDefaultLink before the base
		/// flags are added.
		/// </summary>
		public override IOperationElement PreNew()
		{
			IsNoVerify = false;
			cOperationElement output = new cOperationElement();
			output[eOperationElement.NeedDefaultLink] = true;
			output.Import(base.PreNew());
			return output;
		}

		/// <summary>
		/// Seeds the starting status codes that VerifyType, CheckFileCreate and CheckCompletePrompt
		/// depend on, applies record and assessment defaults from linkID and chart defaults from
		/// FK100107, and returns the base PostNew result last.
		/// </summary>
		public override IOperationElement PostNew(
			long parentID,
			long linkID,
			long enctrID)
		{
			Fields["FK100002"].FieldElements[1][eFieldValueKey.System] =
                100000.ToString();
			// FK100003 gets the numeric value of this module's ModuleID, where ModuleNRSD writes
			// the fixed 100001.
			Fields["FK100003"].FieldElements[1][eFieldValueKey.System] =
                ((int)ModuleElement.ModuleID).ToString(); // the follow-up's or, through NRSP, the wound report's own
			Fields["FK102407"].FieldElements[1][eFieldValueKey.System] = "0";
			Fields["FK102405"].FieldElements[1][eFieldValueKey.System] = "9981"; //No file create
			Fields["FK102404"].FieldElements[1][eFieldValueKey.System] = "9971"; //Create
			Fields["FK102403"].FieldElements[1][eFieldValueKey.System] = "9964"; //"Incomplete No Prompt";
			Fields["FK102402"].FieldElements[1][eFieldValueKey.System] = "9954"; //"Unverified No Edits";
			Fields["FK100105"].FieldElements[1][eFieldValueKey.System] = "9003";
			// Only a positive parsed FK100104 is reset to "0"; zero or negative values stay.
			if (cCommonMethods.ParseLong(Fields["FK100104"].FieldElements[1][eFieldValueKey.System]) > 0)
			{
				Fields["FK100104"].FieldElements[1][eFieldValueKey.System] = "0";
			}

			cDefaultVALREFEN.Execute(this, linkID);

			string type = CoreController.CoreControlDetail.Profile.
				GetProfileElement(
					ModuleElement.RecordProfileLinks.ProfileElementLinks,
					eProfileElement.CopyAssessment);
			cDefaultAssessmentVALREFEN.Execute(this, linkID, type);
			// Runs after the record and assessment defaults, so it reads whatever FK100107 holds
			// once they are done.
			cDefaultChartVALREFEN.Execute(this, cCommonMethods.ParseLong(Fields["FK100107"].FieldElements[1][eFieldValueKey.System]));
			cDefaultCoderNumber.Execute(this, "FK100122");
			DefaultVolume();
			SetInputFields();
			return base.PostNew(parentID, linkID, enctrID);
		}

		/// <summary>
		/// Sets the lock-down flag and then either IsNoSaveClinicHist or IsNoVerifyClinicHist,
		/// never both, depending on CheckHistoricalNoSave.
		/// </summary>
		public override IOperationElement PreEdit()
		{
			cOperationElement output = new cOperationElement();

			output[eOperationElement.InvalidLockDownDate] =
				cCheckInvalidLockDownDate.Execute(
					CoreController.CoreControlDetail.Profile.GetProfileElement(
						ModuleElement.RecordProfileLinks.ProfileElementLinks,
						eProfileElement.LockDownDate),
					this);

			if (CheckHistoricalNoSave())
			{
				//not show verify type in PreEdit because it will show again Modify window.
				output[eOperationElement.IsNoSaveClinicHist] = true;
			}
			else
			{
				output[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;
			}

			output.Import(base.PreEdit());
			return output;
		}

		/// <summary>
		/// When not in batch verification, a 9972 file-create code triggers SetFileCorrection
		/// before the flags are gathered.
		/// </summary>
		public override IOperationElement PreSave()
		{
			if (IsBatchVerify == false)
			{
				if (CheckFileCorrectAuto())
				{
					SetFileCorrection();
				}
			}

			cOperationElement output = new cOperationElement();

			output[eOperationElement.InvalidLockDownDate] =
				cCheckInvalidLockDownDate.Execute(
					CoreController.CoreControlDetail.Profile.GetProfileElement(
						ModuleElement.RecordProfileLinks.ProfileElementLinks,
						eProfileElement.LockDownDate),
					this);
			output[eOperationElement.WarnDuplicateRecord] = CheckDuplicate();
			// This call writes FK102403 and may stamp the finish date, so its field changes happen
			// here, before the base PreSave runs.
			output[eOperationElement.IsCompletePrompt] = CheckCompletePrompt();
			output[eOperationElement.IsFileCorrectPrompt] = CheckFileCorrectPrompt();

			if (CheckHistoricalNoSave())
			{
				//not show verify type in PreSave because it will show again Modify window.
				output[eOperationElement.IsNoSaveClinicHist] = true;
			}
			else
			{
				output[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;
			}

			output.Import(base.PreSave());
			return output;
		}

		/// <summary>
		/// Adds the assessment-link commands from cSetAssessmentLinkErrorVALREFEN only when the
		/// record reads as Pass and FK102404 still holds 9971.
		/// </summary>
		public override ICommands Commands()
		{
			ICommands output = base.Commands();

			if (VerifyType.VerifyTypeSystem == eVerifyType.Pass && 
				Fields["FK102404"].FieldElements[1][eFieldValueKey.System] == "9971")
			{
				output.Import(cSetAssessmentLinkErrorVALREFEN.Execute(
					ModuleElement.ModuleID,
					ModuleDataAccess.LinkKey,
					ModuleDataAccess.RecordKey));
			}

			return output;
		}

		/// <summary>
		/// Wraps only the base PostSave flags; nothing is added here.
		/// </summary>
		public override IOperationElement PostSave()
		{
			cOperationElement output = new cOperationElement();
			output.Import(base.PostSave());
			return output;
		}

		/// <summary>
		/// Unlike ModuleNRSD, there is no assessment-link check here. Only the lock-down flag and,
		/// for the 9972 code, IsFileCorrectDelete are added before the base flags.
		/// </summary>
		public override IOperationElement PreDelete()
		{
			cOperationElement output = new cOperationElement();

			output[eOperationElement.InvalidLockDownDate] =
				cCheckInvalidLockDownDate.Execute(
					CoreController.CoreControlDetail.Profile.GetProfileElement(
						ModuleElement.RecordProfileLinks.ProfileElementLinks,
						eProfileElement.LockDownDate),
					this);

			if (CheckFileCorrectDelete())
			{
				output[eOperationElement.IsFileCorrectDelete] = true;
			}

			output.Import(base.PreDelete());
			return output;
		}

		public override void Delete()
		{
			// Runs the base delete before cRecordDeleteVALREFEN is executed with this module.
			base.Delete();
			cRecordDeleteVALREFEN.Execute(this);
		}

		/// <summary>
		/// Skips base.Purge; cPurgeVALREFEN receives the record key and the LinkKey set in Fill.
		/// </summary>
		public override void Purge()
		{
			cPurgeVALREFEN.Execute(ModuleDataAccess.RecordKey, ModuleDataAccess.LinkKey);
		}

		#endregion

		#region Module Verify Methods

		/// <summary>
		/// Exposes the current IsNoVerify to the caller ahead of the base verify flags.
		/// </summary>
		public override IOperationElement PreVerify()
		{
			cOperationElement output = new cOperationElement();

			output[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;

			output.Import(base.PreVerify());
			return output;
		}

		/// <summary>
		/// VerifyLevel = VerifyPreChart
		/// </summary>
		/// <param name="verifyLevel"></param>
		/// <param name="editLibrary"></param>
		/// <returns></returns>
		public override IVerifyType Verify(
			eVerifyLevel verifyLevel,
			eEditLibrary editLibrary)
		{
			// Routes through the four-argument overload with the module's Messages and
			// disable-clear allowed, so the FK102402 update still happens.
			return Verify(Messages, verifyLevel, editLibrary, true);
		}

		/// <summary>
		/// VerifyLevel = VerifyModify
		/// </summary>
		/// <param name="messages"></param>
		/// <param name="verifyLevel"></param>
		/// <param name="editLibrary"></param>
		/// <returns></returns>
		public override IVerifyType Verify(
			IMessages messages,
			eVerifyLevel verifyLevel,
			eEditLibrary editLibrary)
		{
			// Routes caller-supplied messages through the same four-argument overload.
			return Verify(messages, verifyLevel, editLibrary, true);
		}

		/// <summary>
		/// VerifyLevel = VerifyPostChart, Verify, VerifyExtra, VerifyExtraSave
		/// allowDisableClear = is for VerifyLevel.Verify
		/// </summary>
		/// <param name="messages"></param>
		/// <param name="verifyLevel"></param>
		/// <param name="editLibrary"></param>
		/// <param name="allowDisableClear"></param>
		/// <returns>VerifyType</returns>
		public override IVerifyType Verify(
			IMessages messages,
			eVerifyLevel verifyLevel,
			eEditLibrary editLibrary,
			bool allowDisableClear)
		{
			IVerifyType output = base.Verify(
				messages,
				verifyLevel,
				editLibrary,
				allowDisableClear);

			// Records the base outcome in FK102402: Idle or Warn writes 9951 and Information
			// writes 9952, both read back by the getter as Idle and Information. Pass or Critical
			// writes 9953, which reads back as Pass. An unlisted result leaves the field as it
			// was.
			switch (output.VerifyTypeSystem)
			{
				case eVerifyType.Idle:
				case eVerifyType.Warn: // stands for Unverified: no declared member of its own
					Fields["FK102402"].FieldElements[1][eFieldValueKey.System] = "9951"; //"Unverified Minor Edits";
					break;
				case eVerifyType.Information: // stands for NotVerified: no declared member of its own
					Fields["FK102402"].FieldElements[1][eFieldValueKey.System] = "9952"; //"Unverified Major Edits";
					break;
				case eVerifyType.Pass:
				case eVerifyType.Critical: // stands for Verified2: no declared member of its own
					Fields["FK102402"].FieldElements[1][eFieldValueKey.System] = "9953"; //"Verified";
					break;
			}

			return output;
		}

		/// <summary>
		/// Does nothing for this record kind, so no chart sync helper is called.
		/// </summary>
		public override void SaveChartDefaultValue()
		{
		}

		/// <summary>
		/// Writes the completion code 9961, and stamps the finish date and HH:mm time only when
		/// FK102308 is not yet a valid date, which keeps an earlier finish stamp.
		/// </summary>
		public override void SetComplete()
		{
			Fields["FK102403"].FieldElements[1][eFieldValueKey.System] = "9961";
			if (!cCommonMethods.IsDate(Fields["FK102308"].FieldElements[1][eFieldValueKey.System])
				)
			{
				Fields["FK102308"].FieldElements[1][eFieldValueKey.System] =
					cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
				Fields["FK102309"].FieldElements[1][eFieldValueKey.System] =
					DateTime.Now.ToString("HH:mm");
			}
		}

		/// <summary>
		/// Sets 9982 in FK102405 only when FK102404 is 9972; otherwise the existing code, such as
		/// the seeded 9981, is kept.
		/// </summary>
		public override void SetFileCorrection()
		{
			if (CheckFileCreate())
			{
				Fields["FK102405"].FieldElements[1][eFieldValueKey.System] = "9982"; //"File Create"
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Stamps the input date, time and user ID once, only for records this module owns and only
		/// while FK102305 is not a valid date.
		/// </summary>
		private void SetInputFields()
		{
			if (ModuleOwner == eModuleOwner.Module)
			{
				if (!cCommonMethods.IsDate(Fields["FK102305"].FieldElements[1][eFieldValueKey.System]))
				{
					Fields["FK102305"].FieldElements[1][eFieldValueKey.System] =
						cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
					Fields["FK102306"].FieldElements[1][eFieldValueKey.System] =
						DateTime.Now.ToString("HH:mm");
					Fields["FK102307"].FieldElements[1][eFieldValueKey.System] =
						CoreController.CoreControlDetail.User.UserID.ToString();
				}
			}
		}

		private void DefaultVolume()
		{
		}

		/// <summary>
		/// Always false, so the WarnDuplicateRecord value that PreSave sets itself is false.
		/// </summary>
		private bool CheckDuplicate()
		{
			return false;
		}

		/// <summary>
		/// Rewrites FK102403 from the verify state and returns the SelectQueue profile value,
		/// except that a Pass result forces false. A record owned elsewhere returns false with no
		/// field change.
		/// </summary>
		private bool CheckCompletePrompt()
		{
			if (ModuleOwner != eModuleOwner.Module)
			{
				return false;
			}

			bool reviewProfile = cCommonMethods.ParseBoolean(
				CoreController.CoreControlDetail.Profile.GetProfileElement(
					ModuleElement.RecordProfileLinks.ProfileElementLinks,
					eProfileElement.SelectQueue));

			// Example: Information with FK102403 already 9961 keeps 9961, otherwise it becomes
			// 9962. Pass becomes 9963. Idle without SelectQueue becomes 9961 and calls SetComplete
			// when the code or finish date is missing. Other results keep 9964.
			string strStatus = "9964";
			switch (VerifyType.VerifyTypeSystem)
			{
				case eVerifyType.Pass:
					reviewProfile = false;
					strStatus = "9963";
					break;
				case eVerifyType.Information: // stands for NotVerified: no declared member of its own
					if (Fields["FK102403"].FieldElements[1][eFieldValueKey.System] == "9961")
					{
						strStatus = "9961";
					}
					else
					{
						strStatus = "9962";
					}
					// The finish stamp depends on the field's configured DefaultValue, not on the
					// status it currently holds.
					if (!reviewProfile && Fields["FK102403"].FieldDetail.DefaultValue == "9961")
					{
						SetFinishDate("FK102308", "FK102309");
					}
					break;
				case eVerifyType.Idle:
					if (!reviewProfile)
					{
						strStatus = "9961";
						if (Fields["FK102403"].FieldElements[1][eFieldValueKey.System] != "9961"
							|| !cCommonMethods.IsDate(Fields["FK102308"].FieldElements[1][eFieldValueKey.System])
							)
						{
							SetComplete();
						}
					}
					break;
				default:
					break;
			}
			// Overwrites FK102403 with the computed status whatever branch was taken.
			Fields["FK102403"].FieldElements[1][eFieldValueKey.System] = strStatus;

			return reviewProfile;
		}

		/// <summary>
		/// Returns true only for the 9972 code; the seeded 9971 returns false.
		/// </summary>
		protected override bool CheckFileCreate()
		{
			if (Fields["FK102404"].FieldElements[1][eFieldValueKey.System] == "9972")
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Mirrors CheckFileCreate; PreSave uses it to decide on the automatic file correction.
		/// </summary>
		private bool CheckFileCorrectAuto()
		{
			if (CheckFileCreate())
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Always false, so the IsFileCorrectPrompt value that PreSave sets itself is false.
		/// </summary>
		private bool CheckFileCorrectPrompt()
		{
			return false;
		}

		/// <summary>
		/// Mirrors CheckFileCreate; PreDelete uses it for IsFileCorrectDelete.
		/// </summary>
		private bool CheckFileCorrectDelete()
		{
			if (CheckFileCreate())
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Checks the record's search base date, formatted yyyy/MM/dd, against the submission-date
		/// setting; the result only feeds PostFill's IsNoVerifyClinicHist flag.
		/// </summary>
		private bool CheckHistoricalNoVerify()
		{
			//Admin setting: Historical Date Range > VALREFEN - D Submission Date
			//Check if Encounter is out of Historical Date range
			//If true, don't verify
			return cCheckHistoricalVerify.Execute(
				cCommonMethods.GetClinicSearchDateBase(this).ToString("yyyy/MM/dd"),
				cCommonMethods.ClinicSubmissionDateVALREFEN);
		}

		/// <summary>
		/// True only when IsNoVerify is set and the EditMessage profile value does not parse as
		/// true. With IsNoVerify false, as Fill and PreNew leave it, saving is never blocked here.
		/// </summary>
		private bool CheckHistoricalNoSave()
		{
			//Admin setting: Historical Date Range > VALREFEN - D Submission Date
			//Check if Encounter is out of Historical Date range
			//If true, don't allow save
			return IsNoVerify && !cCommonMethods.ParseBoolean(
				CoreController.CoreControlDetail.Profile.GetProfileElement(
					ModuleElement.RecordProfileLinks.ProfileElementLinks,
					eProfileElement.EditMessage));
		}

		#endregion

		#endregion
	}
}
