/*
 * Specializes the shared cModule record workflow for the DEF module. It is built with a
 * DEF_RuleSetFactory and overrides the lifecycle hooks the base class calls around fill, new,
 * edit, save, delete and cancel. The pre-hooks build a cOperationElement from hospital-link and
 * lock-down-date checks and then merge in the base result, so both sets of outcomes reach the
 * caller together. PostNew seeds header and status fields from a database lookup, PreSave may mark
 * the record's deficiencies complete, and PostSave runs the day calculation in the database and
 * copies six results back into fields. DefaultCoderNumber is shared by PostFill and PostNew to put
 * the current user's ID into the coder field.
 */
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.EditsRules;

namespace LORLANIX.ModuleManagement
{
	internal class ModuleDEF : cModule
	{
//------------------------------------------------------------------------
		internal ModuleDEF(long userID,ICoreController coreController,IModuleElement moduleElement,IModuleDataAccess moduleDataAccess,IModuleTrigger moduleTrigger,IModuleGrouper moduleGrouper):
			base(userID,coreController,moduleElement,moduleDataAccess,moduleTrigger,moduleGrouper,new DEF_RuleSetFactory())
		{
			// Runs once per instance, before any fill or new, so FK2070202 carries
			// ModuleTitleField = 1 for every record this object handles.
			Fields["FK2070202"].FieldDetail.ModuleTitleField = 1;
		}

		/// <summary>
		/// Each read builds a new cVerifyType with eVerifyType.Idle for both arguments; nothing in
		/// this class varies it.
		/// </summary>
		public override IVerifyType VerifyType
		{
			get
			{
				return new cVerifyType(eVerifyType.Idle,eVerifyType.Idle);
			}
		}

		/// <summary>
		/// FK2070202 is locked and FK2070001 is given the record key before the base fill runs. The
		/// hospital-link result is set first and the base result is imported into the same element.
		/// The coder default is applied last.
		/// </summary>
		public override IOperationElement PostFill()
		{
			long			primaryEncounterID;
			cOperationElement	operationElement;

			Fields["FK2070202"].FieldElements[1].FieldEnabled = eFieldEnabled.Disable;
			primaryEncounterID = cCommonMethods.ParseLong(Fields["FK2070103"].FieldElements[1][eFieldValueKey.System]);
			Fields["FK2070001"].FieldElements[1][eFieldValueKey.System] = ModuleDataAccess.RecordKey.ToString();
			operationElement = new cOperationElement();
			operationElement[eOperationElement.InvalidHospitalLink] = cCheckInvalidHospitalLink.Execute(CoreController.CoreControlDetail,primaryEncounterID);
			operationElement.Import(base.PostFill());
			DefaultCoderNumber();
			return operationElement;
		}

		public override IOperationElement PostNew(long parentID,long linkID,long enctrID)
		{
			DataSet	maxKeyDS;

			// FK2070001 mirrors ModuleDataAccess.RecordKey here as it does in PostFill.
			Fields["FK2070001"].FieldElements[1][eFieldValueKey.System] = ModuleDataAccess.RecordKey.ToString();
			Fields["FK2070206"].FieldElements[1].FieldEnabled = eFieldEnabled.Disable;
			Fields["FK2070206"].FieldElements[1].FieldEnabled = eFieldEnabled.Enable;
			Fields["FK2070001"].FieldElements[1][eFieldValueKey.System] = ModuleDataAccess.RecordKey.ToString();

			// The first cell of the first row becomes FK2070105; when the lookup returns null or
			// no rows, FK2070105 keeps whatever value it had. A null DataSet is allowed in the
			// using block, which then disposes nothing.
			maxKeyDS = cGetHeaderNumber.Execute();
			using (maxKeyDS)
			{
				if (maxKeyDS != null)
				{
					if (maxKeyDS.Tables[0].Rows.Count > 0)
						Fields["FK2070105"].FieldElements[1][eFieldValueKey.System] = maxKeyDS.Tables[0].Rows[0][0].ToString();
				}
			}
			maxKeyDS = null;
			Fields["FK2070503"].FieldElements[1][eFieldValueKey.System] = "7";
			// FK2070404 is one more than the FK2070105 value just set; for example, a lookup
			// result of 41 gives FK2070404 = "42".
			Fields["FK2070404"].FieldElements[1][eFieldValueKey.System] = (cCommonMethods.ParseLong(Fields["FK2070105"].FieldElements[1][eFieldValueKey.System]) + 1).ToString();
			// Occurrence 1 of FK2070414 starts as "7", not "C", so SetDeficiencyComplete will not
			// treat this new record's first deficiency as complete until that value changes.
			Fields["FK2070414"].FieldElements[1][eFieldValueKey.System] = "7";

			// The coder default runs before base.PostNew, and the base result is returned as is,
			// with no hospital-link or lock-down checks added.
			DefaultCoderNumber();
			return base.PostNew(parentID,linkID,enctrID);
		}

		public override IOperationElement PreEdit()
		{
			cOperationElement operationElement;

			operationElement = new cOperationElement();
			// Edit only adds the lock-down-date check, reading the LockDownDate profile element
			// for this record's profile links and passing the module itself.
			operationElement[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks,eProfileElement.LockDownDate),this);
			operationElement.Import(base.PreEdit()); 
			return operationElement;
		}

		/// <summary>
		/// Resets the record through New() and PostNew(). FK2070202 and FK2070206 are read before
		/// New() and written back after PostNew(), so those two fields keep their pre-cancel values
		/// while every value PostNew sets is set again.
		/// </summary>
		public override void Cancel()
		{   
			string		recordID;
			string		systemStatus;

			recordID = Fields["FK2070202"].FieldElements[1][eFieldValueKey.System];
			systemStatus = Fields["FK2070206"].FieldElements[1][eFieldValueKey.System];

			New();
			PostNew(cCommonMethods.ParseLong(recordID),0,0);
			Fields["FK2070202"].FieldElements[1][eFieldValueKey.System] = recordID;
			Fields["FK2070206"].FieldElements[1][eFieldValueKey.System] = systemStatus;
			// Focus is then moved to FK2070302 through cFieldNavigate.
			cFieldNavigate.Move(Fields,Fields["FK2070302"],0,1);
		}

		public override IOperationElement PreSave()
		{
			long		primaryEncounterID;
			cOperationElement   operationElement;

			primaryEncounterID = cCommonMethods.ParseLong(Fields["FK2070103"].FieldElements[1][eFieldValueKey.System]);
			operationElement = new cOperationElement();

			// SetDeficiencyComplete runs before the checks and before base.PreSave. Any status or
			// date it fills in, and its Edit() call, are therefore in place when the base save
			// logic runs.
			SetDeficiencyComplete();
			operationElement[eOperationElement.InvalidHospitalLink] = cCheckInvalidHospitalLink.Execute(CoreController.CoreControlDetail,primaryEncounterID);
			operationElement[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks,eProfileElement.LockDownDate),this);
			operationElement.Import(base.PreSave()); 
			return operationElement;
		}

		public override IOperationElement PostSave()
		{
			cOperationElement operationElement;

			Fields["FK2070202"].FieldElements[1].FieldEnabled = eFieldEnabled.Disable;
			operationElement = new cOperationElement();
			operationElement.Import(base.PostSave());

			// The procedure call comes before the read. The columns are then copied by position in
			// cGetCalculateDays' select order: DefDays to FK2070507, HoldStartDate to FK2070508,
			// HoldEndDate to FK2070509, HoldDays to FK2070510, VacationDays to FK2070512 and
			// TotalDays to FK2070506.
			cCalculateDays.Execute(ModuleDataAccess.RecordKey);
			DataSet ds = cGetCalculateDays.Execute(ModuleDataAccess.RecordKey);
			Fields["FK2070507"].FieldElements[1][eFieldValueKey.System]  = ds.Tables[0].Rows[0][0].ToString();
			Fields["FK2070508"].FieldElements[1][eFieldValueKey.System]    = ds.Tables[0].Rows[0][1].ToString();
			Fields["FK2070509"].FieldElements[1][eFieldValueKey.System]     = ds.Tables[0].Rows[0][2].ToString();
			Fields["FK2070510"].FieldElements[1][eFieldValueKey.System]       = ds.Tables[0].Rows[0][3].ToString();
			Fields["FK2070512"].FieldElements[1][eFieldValueKey.System]          = ds.Tables[0].Rows[0][4].ToString();
			Fields["FK2070506"].FieldElements[1][eFieldValueKey.System]      = ds.Tables[0].Rows[0][5].ToString();
			return operationElement;
		}

		public override IOperationElement PreDelete()
		{
			long					primaryEncounterID;
			cOperationElement   operationElement;

			// Delete is checked against both the hospital link and the lock-down date, the same
			// pair PreSave uses, before the base PreDelete result is merged in.
			primaryEncounterID = cCommonMethods.ParseLong(Fields["FK2070103"].FieldElements[1][eFieldValueKey.System]);
			operationElement = new cOperationElement();
			operationElement[eOperationElement.InvalidHospitalLink] = cCheckInvalidHospitalLink.Execute(CoreController.CoreControlDetail,primaryEncounterID);
			operationElement[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks,eProfileElement.LockDownDate),this);

			operationElement.Import(base.PreDelete());
			return operationElement;
		}

		/// <summary>
		/// The empty override means no purge work, including the base class's, runs for this
		/// module.
		/// </summary>
		public override void Purge()
		{
		}

		public override void SaveChartDefaultValue()
		{
			//Don't do this for this module
		} 

		public override void SetComplete()
		{
			//Don't want to do anything special for this module
		}

		public override void SetFileCorrection()
		{
			//Don't want to do anything special for this module
		}

//------------------------------------------------------------------------
		private void DefaultCoderNumber()
		{
			// Writes the current user's ID into occurrence 1 of FK2070413 unless the module owner
			// is eModuleOwner.Module, FK2070413 already holds a number above 10, or the user ID is
			// 1 or one of the eSystemLogin values listed below. For example, user 57 with
			// FK2070413 at "3" gets "57", while an FK2070413 of "25" is left as is.
			long coder, systemOwner;
			
			systemOwner = (long) ModuleOwner;
			// do not default for external auditor logins.
			if (systemOwner == (long)eModuleOwner.Module)
				return;

			coder = CoreController.CoreControlDetail.User.UserID;
			// do not default for the following logins
			// these values could already be set from the external feed
			// or the login is a system login.
			if ( (cCommonMethods.ParseLong(Fields["FK2070413"].FieldElements[1][eFieldValueKey.System]) > 10) ||
				coder == 1 || 
				coder == (long) eSystemLogin.SuperUser || 
				coder == (long) eSystemLogin.GrouperMED || 
				coder == (long) eSystemLogin.Administrator || 
				coder == (long) eSystemLogin.Allevex || 
				coder == (long) eSystemLogin.Columbia)
				return;
		Fields["FK2070413"].FieldElements[1][eFieldValueKey.System] = coder.ToString();
		}

		protected override void SetRecordElementsFill()
		{
			// SearchDate is set to the local time of each fill, before the deficiency count is
			// recalculated.
			ModuleElement.RecordElement.SearchDate = System.DateTime.Now;
			SetMultiOccurrenceCounts();
		}

		private void SetMultiOccurrenceCounts()
		{
			int	deficiencyCount;

			// FK2070402 gets the number of FK2070403 rows from FieldEdits, except that a single
			// row whose FK2070408 is blank counts as 0. Three rows give "3"; one row with blank
			// FK2070408 gives "0".
			deficiencyCount = cCommonMethods.ParseInteger(Fields["FK2070403"].FieldEdits().Count.ToString());
			if (deficiencyCount == 1 && Fields["FK2070408"].FieldElements[1][eFieldValueKey.System].ToString().Trim().Length == 0)
				deficiencyCount = 0;
			Fields["FK2070402"].FieldElements[1][eFieldValueKey.System] = deficiencyCount.ToString();
		}

		private void SetDeficiencyComplete()
		{
			int	occurrence;

			// Each FK2070403 occurrence holds an occurrence number. The method returns with no
			// changes as soon as one is 0 or less, its FK2070408 is blank, or its FK2070414 is not
			// "C". Only when every row passes, or FK2070403 has no occurrences, does it go on to
			// FK2070503, FK2070505 and Edit().
			foreach (IFieldElement fieldElement in Fields["FK2070403"].FieldElements)
			{
				occurrence = cCommonMethods.ParseInteger(fieldElement[eFieldValueKey.System]);
				if (occurrence <= 0) return;

				if (Fields["FK2070408"].FieldElements[occurrence][eFieldValueKey.System].Trim().Length == 0) return;
				if (Fields["FK2070414"].FieldElements[occurrence][eFieldValueKey.System] != "C") return;
			}

			// FK2070503 becomes "8" unless it already holds "C", which is kept.
			if (Fields["FK2070503"].FieldElements[1][eFieldValueKey.System] != "C")
                Fields["FK2070503"].FieldElements[1][eFieldValueKey.System] = "8";
            
			// A valid date already in FK2070505 is kept; otherwise the current date is written as
			// formatted by GetDateFormatWithBackSlash.
			if (!cCommonMethods.IsDate(Fields["FK2070505"].FieldElements[1][eFieldValueKey.System]))
				Fields["FK2070505"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(System.DateTime.Now);
			Edit();
		}
	}
}
