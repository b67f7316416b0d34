/*
 * Drives one record type through its load, create, edit, save, verify and delete hooks, overriding
 * the base module's steps and adding record-specific defaults, checks and commands. Each Pre/Post
 * hook builds its own operation element and then imports the base result into it. Record state
 * lives in single-occurrence field values: Verify writes a status code into FK203502, and the
 * VerifyType getter reads that code back, so Commands and CheckCompletePrompt see the outcome of
 * the last verify. IsNoVerify is reset in Fill and PreNew, and together with the PromptLoc profile
 * value it decides whether edit and save report a no-save or a no-verify flag.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using LORLANIX.Utils.Logging;
using LORLANIX.EditsRules;

#endregion

namespace LORLANIX.ModuleManagement
{
	internal class ModuleCCRS05: cModule
	{
		#region Constructor
		internal ModuleCCRS05(long userID,
			ICoreController coreController, IModuleElement moduleElement,
			IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger,
			IModuleGrouper moduleGrouper)
			: base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger,
			moduleGrouper, new CCRS_RuleSetFactory())
		{
			// Flags FK200211 as the title field; PostNew later parses the same field's value as a
			// long and passes it to cDefaultChartCCRS0A.
			Fields["FK200211"].FieldDetail.ModuleTitleField = 1;
		}
		#endregion

		#region Methods
		public override IVerifyType VerifyType
		{
			get
			{
				var verifyType = new cVerifyType(eVerifyType.Idle, eVerifyType.Idle);

				// A new record reports Idle for both parts without reading FK203502, whose value
				// is seeded only in PostNew.
				if (ModuleElement.RecordElement.RecordState == eRecordState.New) return verifyType;

				// Reads back the code that Verify stored: "27081" (the PostNew seed) and "27084"
				// give Idle, and "27083" gives Information. Anything else gives Pass, including
				// the "27082" that Verify writes for both Error and Pass, so a record whose last
				// verify returned Error reports Pass here.
				switch (Fields["FK203502"].FieldElements[1][eFieldValueKey.System])
				{
					case "27081":
					case "27084":
						verifyType.VerifyTypeSystem = eVerifyType.Idle;
						break;
					case "27083":
						verifyType.VerifyTypeSystem = eVerifyType.Information;
						break;
					default:
						verifyType.VerifyTypeSystem = eVerifyType.Pass;
						break;
				}

				return verifyType;
			}
		}

		public override void Fill()
		{
			IsNoVerify = false;

			// Index 0 is taken without a count check, so an empty result throws
			// ArgumentOutOfRangeException before base.Fill runs; LinkKey is set before the base
			// load starts.
			List<long> linkOutput = cGetLinkID.Execute(ModuleDataAccess.RecordKey);
			ModuleDataAccess.LinkKey = linkOutput[0];

			base.Fill();
		}

		public override IOperationElement PostFill()
		{
			var postFill = new cOperationElement
			{
				[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(
					CoreController.CoreControlDetail.Profile.GetProfileElement(
						ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate),
					this),
				[eOperationElement.IsFileCreate] = CheckFileCreate(),
				[eOperationElement.IsNoVerifyClinicHist] = CheckHistoricalNoVerify(),
			};
			postFill.Import(base.PostFill());

			// The default assessment runs only for a module-owned record whose user-saved status
			// is still unknown; it passes FK200006 parsed as a long, while PostNew passes the link
			// ID.
			if (ModuleOwner == eModuleOwner.Module
				&& GetUserSaved() == eUserSavedStatus.Unknown)
			{
				string defaultAssessorCode = CoreController.CoreControlDetail.Profile
					.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LanguageCode);
				cDefaultAssessmentCCRS.Execute(this, cCommonMethods.ParseLong(Fields["FK200006"].FieldElements[1][eFieldValueKey.System]),
					defaultAssessorCode);
			}

			// Runs on every load; SetInputFields stamps only when FK203404 holds no date, so
			// stamps already present survive reloads.
			cDefaultCoderNumber.Execute(this, "FK200155");
			SetInputFields();
			DefaultVolume();

			return postFill;
		}

		public override IOperationElement PreNew()
		{
			IsNoVerify = false;

			IOperationElement preNew = new cOperationElement();
			preNew[eOperationElement.NeedDefaultLink] = true;
			preNew.Import(base.PreNew());

			return preNew;
		}

		public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
		{
			// LinkKey is set first, so the record carries the new link before the seeded fields
			// and default helpers below run.
			ModuleDataAccess.LinkKey = linkID;

			// Seeds the status fields with their starting codes; FK203502 "27081" makes VerifyType
			// report Idle, and FK203504 "27090" is the value that Commands tests before adding
			// link-error commands.
			Fields["FK200002"].FieldElements[1][eFieldValueKey.System]
				= "200000";
			Fields["FK200003"].FieldElements[1][eFieldValueKey.System]
				= "200003";
			Fields["FK203506"].FieldElements[1][eFieldValueKey.System] = "0";
			Fields["FK203505"].FieldElements[1][eFieldValueKey.System] = "27091";
			Fields["FK203504"].FieldElements[1][eFieldValueKey.System] = "27090";
			Fields["FK203503"].FieldElements[1][eFieldValueKey.System] = "27085";
			Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27081";
			Fields["FK200158"].FieldElements[1][eFieldValueKey.System] = "26047";
			Fields["FK200014"].FieldElements[1][eFieldValueKey.System] = ModuleDataAccess.RecordKey.ToString();
			Fields["FK200102"].FieldElements[1][eFieldValueKey.System] = "26003";
			Fields["FK200153"].FieldElements[1][eFieldValueKey.System] = "26055";

			// Only a value that parses above zero is reset to "0"; other values are left as they
			// are.
			if (cCommonMethods.ParseLong(Fields["FK200140"].FieldElements[1][eFieldValueKey.System]) > 0)
			{
				Fields["FK200140"].FieldElements[1][eFieldValueKey.System] = "0";
			}

			// The order is CCRS defaults, then assessment defaults with the profile language code
			// as assessor code, then chart defaults from FK200211 as it stands after the first two
			// have run.
			cDefaultCCRS.Execute(this, linkID);

			string defaultAssessorCode = CoreController.CoreControlDetail.Profile
				.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LanguageCode);
			cDefaultAssessmentCCRS.Execute(this, linkID, defaultAssessorCode);

			cDefaultChartCCRS0A.Execute(this,
				cCommonMethods.ParseLong(Fields["FK200211"].FieldElements[1][eFieldValueKey.System]));
			cDefaultCoderNumber.Execute(this, "FK200155");
			DefaultVolume();
			SetInputFields();

			return base.PostNew(parentID, linkID, enctrID);
		}

		public override IOperationElement PreEdit()
		{
			var preEdit = new cOperationElement
			{
				[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(
					CoreController.CoreControlDetail.Profile.GetProfileElement(
						ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate),
					this),
			};
			// CheckHistoricalNoSave is true only when IsNoVerify is set and the PromptLoc profile
			// value parses false; then only the no-save flag is added, otherwise IsNoVerify is
			// passed on as the no-verify flag.
			if (CheckHistoricalNoSave())
			{
				preEdit[eOperationElement.IsNoSaveClinicHist] = true;
			}
			else
			{
				preEdit[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;
			}

			preEdit.Import(base.PreEdit());
			return preEdit;
		}

		public override IOperationElement PreSave()
		{
			// Runs before the element is built, so when FK203504 is "27089" the file-correction
			// codes are already written; batch verification skips this step.
			if (!IsBatchVerify && CheckFileCorrectAuto())
			{
				SetFileCorrection();
			}

			// Initializer entries are evaluated in order, so CheckCompletePrompt rewrites FK203503
			// before the admission date check reads FK200006 and FK200302.
			var preSave = new cOperationElement
			{
				[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(
					CoreController.CoreControlDetail.Profile.GetProfileElement(
						ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate),
					this),
				[eOperationElement.WarnDuplicateRecord] = CheckDuplicate(),
				[eOperationElement.IsCompletePrompt] = CheckCompletePrompt(),
				[eOperationElement.IsFileCorrectPrompt] = CheckFileCorrectPrompt(),
				[eOperationElement.InvalidAdmissionDate] = cCheckAdmissionDate.Execute(
					cCommonMethods.ParseLong(Fields["FK200006"].FieldElements[1][eFieldValueKey.System]),
					Fields["FK200302"].FieldElements[1][eFieldValueKey.System]),
			};
			// Makes the same no-save or no-verify choice as PreEdit.
			if (CheckHistoricalNoSave())
			{
				preSave[eOperationElement.IsNoSaveClinicHist] = true;
			}
			else
			{
				preSave[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;
			}
			preSave.Import(base.PreSave());
			return preSave;
		}

		public override ICommands Commands()
		{
			ICommands commands = base.Commands();

			// Link-error commands are added only when the stored status reads as Pass and FK203504
			// still holds its PostNew seed "27090".
			if (VerifyType.VerifyTypeSystem == eVerifyType.Pass
				&& Fields["FK203504"].FieldElements[1][eFieldValueKey.System] == "27090")
			{
				commands.Import(cSetAssessmentLinkErrorCCRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey,
					Fields["FK200007"].FieldElements[1][eFieldValueKey.System]));
			}

			// Added on every call, after the base and link-error commands; its @linkID parameter
			// takes the valid value of FK200006, not LinkKey.
			var command = new cCommand(eCommandType.StoredProcedure, "SetCurrentFlagCCRS", "");
			command.Parameters.Include(new cParameter("@linkID", System.Data.DbType.Int64, 0,
				cCommonMethods.GetFieldValidValue(this, "FK200006", 1)));

			commands.Include(command);

			return commands;
		}

		public override IOperationElement PostSave()
		{
			var postSave = new cOperationElement();
			postSave.Import(base.PostSave());

			return postSave;
		}

		public override IOperationElement PreDelete()
		{
			var preDelete = new cOperationElement
			{
				[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(
					CoreController.CoreControlDetail.Profile.GetProfileElement(
						ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate),
					this),
			};

			// A linked assessment file puts the form in idle mode and skips the file-creation
			// test; otherwise a record whose FK203504 is "27089" gets a delete lock.
			if (cCheckAssessmentLinkFileCCRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey,
				Fields["FK200007"].FieldElements[1][eFieldValueKey.System]))
			{
				preDelete[eOperationElement.IsIdleMode] = true;
			}
			else if (CheckFileCorrectDelete())
			{
				preDelete[eOperationElement.InvalidDeleteLock] = true;
			}

			preDelete.Import(base.PreDelete());

			return preDelete;
		}

		public override void Delete()
		{
			// Uses the same check as PreDelete: when it holds, nothing is deleted; otherwise the
			// base delete runs before cRecordDeleteCCRS.
			if (cCheckAssessmentLinkFileCCRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey,
				Fields["FK200007"].FieldElements[1][eFieldValueKey.System]))
			{
				return;
			}

			base.Delete();

			cRecordDeleteCCRS.Execute(this);
		}

		public override void Purge()
		{
			// Only cPurgeCCRS runs; base.Purge is not called.
			cPurgeCCRS.Execute(ModuleDataAccess.RecordKey, ModuleDataAccess.LinkKey);
		}

		public override IOperationElement PreVerify()
		{
			var preVerify = new cOperationElement
			{
				[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify,
			};

			preVerify.Import(base.PreVerify());

			return preVerify;
		}

		public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
		{
			// Both shorter overloads pass allowDisableClear as true to the four-argument overload;
			// this one uses the module's own Messages.
			return Verify(Messages, verifyLevel, editLibrary, true);
		}

		public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
		{
			return Verify(messages, verifyLevel, editLibrary, true);
		}

		public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
		{
			IVerifyType verifyType = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);

			// Stores the outcome as a code in FK203502 for the VerifyType getter: Idle and Warn
			// give "27084", Information gives "27083", and Error and Pass give "27082"; any other
			// value leaves the field unchanged.
			switch (verifyType.VerifyTypeSystem)
			{
				case eVerifyType.Idle:
				case eVerifyType.Warn: // stands for VerifyTypeIncomplete: no declared member of its own
					Fields["FK203502"].FieldElements[1][eFieldValueKey.System]
						= "27084";
					break;
				case eVerifyType.Information: // stands for VerifyTypeAssessedOnly: no declared member of its own
					Fields["FK203502"].FieldElements[1][eFieldValueKey.System]
						= "27083";
					break;
				case eVerifyType.Error:
				case eVerifyType.Pass:
					Fields["FK203502"].FieldElements[1][eFieldValueKey.System]
						= "27082";
					break;
			}

			return verifyType;
		}

		public override void SaveChartDefaultValue()
		{
			return;
		}
		#endregion

		#region Custom Methods

		public override void SetComplete()
		{
			// Sets the file-status field to "27088"; the finish date and HH:mm time go into
			// FK203407 and FK203408 only when FK203407 holds no valid date, so an earlier finish
			// date is kept.
			Fields["FK203503"].FieldElements[1][eFieldValueKey.System]
				= "27088";

			if (!cCommonMethods.IsDate(Fields["FK203407"].FieldElements[1][eFieldValueKey.System]))
			{
				Fields["FK203407"].FieldElements[1][eFieldValueKey.System] =
					cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
				Fields["FK203408"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
			}
		}

		public override void SetFileCorrection()
		{
			// Applies only when FK203504 is "27089": it sets FK203505 and FK200153, then gives
			// "26056" to each FK202411 occurrence whose FK202412 occurrence with the same number
			// is "1".
			if (CheckFileCreate())
			{
				Fields["FK203505"].FieldElements[1][eFieldValueKey.System] = "27092";
				Fields["FK200153"].FieldElements[1][eFieldValueKey.System] = "26056";

				foreach (var item in Fields["FK202411"].FieldElements)
				{
					if (Fields["FK202412"].FieldElements[item.OccurrenceNumber][eFieldValueKey.System] == "1")
					{
						item[eFieldValueKey.System] = "26056";
					}
				}
			}
		}

		private void SetInputFields()
		{
			// Stamps the date, the HH:mm time and the current user ID only for module-owned
			// records that have no date yet in FK203404.
			if (ModuleOwner == eModuleOwner.Module
				&& !cCommonMethods.IsDate(Fields["FK203404"].FieldElements[1][eFieldValueKey.System]))
			{
				Fields["FK203404"].FieldElements[1][eFieldValueKey.System]
					= cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
				Fields["FK203405"].FieldElements[1][eFieldValueKey.System]
					= DateTime.Now.ToString("HH:mm");
				Fields["FK203406"].FieldElements[1][eFieldValueKey.System]
					= CoreController.CoreControlDetail.User.UserID.ToString();
			}
		}

		private void DefaultVolume()
		{
			return;
		}

		private bool CheckDuplicate()
		{
			return false;
		}

		private bool CheckCompletePrompt()
		{
			if (ModuleOwner != eModuleOwner.Module) return false;

			// Starts from the PromptLoc profile flag; the switch may clear it, chooses the
			// file-status code written at the end and may stamp completion.
			bool complete = cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(
				ModuleElement.RecordProfileLinks.ProfileElementLinks,
				eProfileElement.PromptLoc));

			string fileStatus = "27085";
			// Example: PromptLoc true with status Idle keeps complete true and writes "27085", so
			// a prompt is returned. PromptLoc false with Idle writes "27088" and calls SetComplete
			// if the field was not already "27088" or FK203407 lacks a date. Pass always returns
			// false with "27086", and Warn or Error keep "27085".
			switch (VerifyType.VerifyTypeSystem)
			{
				case eVerifyType.Pass:
					complete = false;
					fileStatus = "27086";
					break;
				case eVerifyType.Information: // stands for VerifyTypeAssessedOnly: no declared member of its own
					if (Fields["FK203503"].FieldElements[1][eFieldValueKey.System]
						== "27088")
					{
						fileStatus = "27088";
					}
					else
					{
						fileStatus = "27087";
					}

					// SetFinishDate is called with FK203407 and FK203408 only when no prompt is
					// due and the field's default value is "27088".
					if (!complete 
						&& Fields["FK203503"].FieldDetail.DefaultValue == "27088")
					{
						SetFinishDate("FK203407", "FK203408");
					}
					break;

				case eVerifyType.Idle:
					if (!complete)
					{
						fileStatus = "27088";
						if (Fields["FK203503"].FieldElements[1][eFieldValueKey.System]
							!= "27088"
							|| !cCommonMethods.IsDate(Fields["FK203407"].FieldElements[1][eFieldValueKey.System]))
						{
							SetComplete();
						}
					}
					break;
			}

			// Written in every case; after SetComplete in the Idle branch it writes the same
			// "27088" again.
			Fields["FK203503"].FieldElements[1][eFieldValueKey.System] = fileStatus;

			return complete;
		}

		/// <summary>
		/// The file-creation state is FK203504 equal to "27089"; CheckFileCorrectAuto and
		/// CheckFileCorrectDelete return this same test.
		/// </summary>
		protected override bool CheckFileCreate()
		{
			if (Fields["FK203504"].FieldElements[1][eFieldValueKey.System]
				== "27089")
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

		#endregion

		bool CheckHistoricalNoVerify()
		{
			// Formats the clinic search date as yyyy/MM/dd and passes it, with the CCRS submission
			// date, to cCheckHistoricalVerify; PostFill reports the result as the no-verify flag.
			return cCheckHistoricalVerify.Execute(cCommonMethods.GetClinicSearchDateBase(this).ToString("yyyy/MM/dd"),
					cCommonMethods.ClinicSubmissionDateCCRS);
		}

		bool CheckHistoricalNoSave()
		{
			return (IsNoVerify
				&& !cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(
				ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.PromptLoc)));
		}
	}
}
