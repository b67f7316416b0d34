using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Release-of-information module: adds legal comments, coder defaults, high-risk warnings and
    /// hospital and lock-down checks around the base module lifecycle.
    /// </summary>
    internal class ModuleROI : cModule
    {
        internal ModuleROI(long userID, ICoreController coreController, IModuleElement moduleElement, IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper) : 
            base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new ROI_RuleSetFactory())
        {
            //required at pre-manager level
            Fields["FK2080202"].FieldDetail.ModuleTitleField = 1;
        }

        public override IVerifyType VerifyType
        {
            get { return new cVerifyType(eVerifyType.Idle, eVerifyType.Idle); }
        }

        /// <summary>post fill - executes after the module elements have been loaded, field elements are populated
        /// </summary>
        public override IOperationElement PostFill()
        {
            // Locking the chart field keeps its element count at one even when earlier contacts
            // load several occurrences.
            Fields["FK2080202"].FieldElements[1].FieldEnabled = eFieldEnabled.Disable;//do this so the field count remains one even if the previous contact multiple occurrences are loaded

            //read the hospital link to check for 'X-All' alert
            long hospitalID = cCommonMethods.ParseLong(Fields["FK2080103"].FieldElements[1][eFieldValueKey.System]);
            var operationElement = new cOperationElement();

            //check for legal comments
            long recordID = cCommonMethods.ParseLong(Fields["FK2080202"].FieldElements[1][eFieldValueKey.System]);
            // Legal comments are only fetched when the chart field holds a positive record id.
            if (recordID > 0)
            {
                Fields["FK2080209"].FieldElements[1][eFieldValueKey.System] = cGetROILegalComments.Execute(recordID);
            }

            // The hospital-link alert is set before the base results are imported into the same
            // operation element.
            operationElement[eOperationElement.IsIdleMode] = cCheckInvalidHospitalLink.Execute(CoreController.CoreControlDetail, hospitalID);

            //call through to batch class for multiple occurrences
            operationElement.Import(base.PostFill());

            // Defaults and the warning run after the base fill so they act on the loaded values.
            DefaultCoderNumber();
            CheckHighRiskChart();

            return operationElement;
        }

        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            //Enable editing of chart number (may have been disabled at create)......
            Fields["FK2080202"].FieldElements[1].FieldEnabled = eFieldEnabled.Disable;
            // Disabling and then enabling in turn leaves the chart number editable whatever state
            // it was created in.
            Fields["FK2080202"].FieldElements[1].FieldEnabled = eFieldEnabled.Enable;

            //get profile details
            Fields["FK2081007"].FieldElements[1][eFieldValueKey.System] = CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DefaultModuleID);
            // Site and department are parsed to integers, so a missing profile value is stored as
            // its parsed default rather than as blank text.
            Fields["FK2080105"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ProvinceNumber)).ToString();
            Fields["FK2080106"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ProvinceNumber)).ToString();

            DefaultCoderNumber();
            CheckHighRiskChart();

            return base.PostNew(parentID, linkID, enctrID);
        }

        /// <summary>pre edit - executes before editing a module
        /// </summary>
        public override IOperationElement PreEdit()
        {
            //check for site outside lock down date
            cOperationElement operationElement = new cOperationElement
            {
                [eOperationElement.IsNoSaveClinicHist] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(
                    ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.BOP_Text2), this)
            };

            // The lock-down result is set first and the base checks are merged in afterwards.
            operationElement.Import(base.PreEdit());
            return operationElement;
        }

        /// <summary>pre save - executes before saving a new module
        /// </summary>
        public override IOperationElement PreSave()
        {
            //read the hospital link to check for 'X-All' alert
            long hospitalID = cCommonMethods.ParseLong(Fields["FK2080103"].FieldElements[1][eFieldValueKey.System]);
            // Save can be blocked by the lock-down date; duplicates are never reported because
            // CheckDuplicate always returns false.
            var operationElement = new cOperationElement
            {
                [eOperationElement.IsIdleMode] = cCheckInvalidHospitalLink.Execute(CoreController.CoreControlDetail, hospitalID),
                [eOperationElement.IsNoSaveClinicHist] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail
                    .Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.BOP_Text2), this),
                [eOperationElement.WarnDuplicateRecord] = CheckDuplicate()
            };

            operationElement.Import(base.PreSave());
            return operationElement;
        }

        /// <summary>post save - executes upon successfully saving this module
        /// </summary>
        public override IOperationElement PostSave()
        {
            // The chart number is locked again once the record has been saved.
            Fields["FK2080202"].FieldElements[1].FieldEnabled = eFieldEnabled.Disable;
            long patientID = cCommonMethods.ParseLong(Fields["FK2080202"].FieldElements[1][eFieldValueKey.System]);
            // Comments are written only for a positive patient id with a non-empty validate code
            // on the comment field.
            if (patientID > 0 && Fields["FK2080209"].FieldElements[1][eFieldValueKey.Validate].Length > 0)
            {
                cSaveROILegalComments.Execute(patientID, Fields["FK2080209"].FieldElements[1][eFieldValueKey.System]);
            }

            var operationElement = new cOperationElement();
            operationElement.Import(base.PostSave());

            return operationElement;
        }
        
        /// <summary>pre delete - executes before deleting this module
        /// </summary>
        public override IOperationElement PreDelete()
        {
            long hospitalID = cCommonMethods.ParseLong(Fields["FK2080103"].FieldElements[1][eFieldValueKey.System]);

            // Deletion is blocked whenever the record still has child records.
            var operationElement = new cOperationElement
            {
                [eOperationElement.IsIdleMode] = cCheckInvalidHospitalLink.Execute(CoreController.CoreControlDetail, hospitalID),
                [eOperationElement.IsNoSaveClinicHist] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail
                    .Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.BOP_Text2), this),
                [eOperationElement.InvalidDeleteLock] = CheckChildRecords()
            };

            operationElement.Import(base.PreDelete());
            return operationElement;
        }

        /// <summary>executes the purge
        /// </summary>
        public override void Purge()
        {
        }

        /// <summary>sets the default values for fields on the chart when creating a new chart
        /// </summary>
        public override void SaveChartDefaultValue()
        {
        }

        /// <summary>sets the chart as complete
        /// </summary>
        public override void SetComplete()
        {
        }

        /// <summary>sets the chart as correction
        /// </summary>
        public override void SetFileCorrection()
        {
        }

        /// <summary>sets the record elements
        /// </summary>
        protected override void SetRecordElementsFill()
        {
            // Lookups on this record are resolved against the current date and time.
            ModuleElement.RecordElement.SearchDate = System.DateTime.Now;
            SetMultiOccurrenceCounts();
        }

        /// <summary>sets count field element for multiple occurrences where only one AND one field element is populated then zero is returned
        /// </summary>
        private void SetMultiOccurrenceCounts()
        {
            //This condition exists when the database returns a single occurrence, but frequently there's no data there.
            int count = cCommonMethods.ParseInteger(Fields["FK2080603"].FieldEdits().Count.ToString());
            // A single occurrence whose key field is blank counts as none, so the stored count is
            // 0 instead of 1.
            if (count == 1 && Fields["FK2080604"].FieldElements[1][eFieldValueKey.Validate].ToString().Trim().Length == 0)
            {
                count = 0;
            }

            Fields["FK2080602"].FieldElements[1][eFieldValueKey.System] = count.ToString();

            count = cCommonMethods.ParseInteger(Fields["FK2080703"].FieldEdits().Count.ToString());
            if (count == 1 && Fields["FK2080706"].FieldElements[1][eFieldValueKey.Validate].ToString().Trim().Length == 0)
            {
                count = 0;
            }

            Fields["FK2080702"].FieldElements[1][eFieldValueKey.System] = count.ToString();

            count = cCommonMethods.ParseInteger(Fields["FK2080903"].FieldEdits().Count.ToString());
            if (count == 1 && Fields["FK2080906"].FieldElements[1][eFieldValueKey.Validate].ToString().Trim().Length == 0)
            {
                count = 0;
            }

            Fields["FK2080902"].FieldElements[1][eFieldValueKey.System] = count.ToString();

            // As with the other three groups, this count is written to the group's count field.
            count = cCommonMethods.ParseInteger(Fields["FK2081103"].FieldEdits().Count.ToString());
            if (count == 1 && Fields["FK2081106"].FieldElements[1][eFieldValueKey.Validate].ToString().Trim().Length == 0)
            {
                count = 0;
            }

            Fields["FK2081102"].FieldElements[1][eFieldValueKey.System] = count.ToString();
        }

        private bool CheckChildRecords()
        {
            //don't get locked for child records....
            return cCheckChildRecord.Execute(ModuleDataAccess.RecordKey);
        }

        private bool CheckDuplicate()
        {
            //never check for edits
            return false;
        }

        private void DefaultCoderNumber()
        {

            // Core client modules keep their template coder values.
            if (ModuleOwner == eModuleOwner.Module)
            {
                return;
            }

            long userID = CoreController.CoreControlDetail.User.UserID;

            // These user ids keep the template defaults and are never written in as coder.
            if (userID is 1 or 2 or 3 or 4 or 6 or 7)
            {
                //accept the default template values for the user - users are Admin, SysAdmin, MSBU, Indexing, Quality Control, Coding
                return;
            }

            // A coder value of 10 or less, including blank which parses to 0, is replaced by the
            // current user id.
            if (cCommonMethods.ParseLong(Fields["FK2080406"].FieldElements[1][eFieldValueKey.System]) <= 10)
            {
                Fields["FK2080406"].FieldElements[1][eFieldValueKey.System] = userID.ToString();
            }

            //level 3
            if (cCommonMethods.ParseLong(Fields["FK2080805"].FieldElements[1][eFieldValueKey.System]) <= 10)
            {
                Fields["FK2080805"].FieldElements[1][eFieldValueKey.System] = userID.ToString();
            }
        }

        private void CheckHighRiskChart()
        {
            // The warning box is modal and stops the fill or new operation until it is closed.
            if (cCheckHighRisk.Execute(cCommonMethods.ParseLong(Fields["FK2080202"].FieldElements[1][eFieldValueKey.System])))
            {
                MessageBox.Show(@"HIGH RISK RECORDS- Review Records/ROI Section in chart for more Information prior to Release Records", @"Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
