using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.Tools
{
    /// <summary>
    /// The chart manage change class, used by the Chart Merge procedure, cChartManage subClass.
    /// </summary>
    public class cChartManageChange : cChartManage
    {
        #region Privates

        /// <summary>
        /// ChartManageChange constructor.
        /// </summary>
        /// <param name="coreController"> ICoreController instance paramater.</param>
        public cChartManageChange(ICoreController coreController)
            : base(eChartManageType.Change, coreController)
        {
        }

        #endregion Privates

        #region Public Methods

        /// <summary>
        /// The override method for SetTargetChart.
        /// </summary>
        /// <param name="targetID">the target chart patient ID</param>
        /// <param name="targetChart">the target chart number</param>
        public override void SetTargetChart(long targetID, string targetChart)
        {
            // override for upper case ...
            TargetID = targetID;
            // TargetID is left as passed, and ExecuteVisits uses it to skip rows that belong to
            // the target patient.
            TargetChart = targetChart.ToUpper();
        }

        /// <summary>
        /// The override method to determine if the chart manage class has a valid target chart.
        /// </summary>
        /// <returns>The boolean representation of the chartNumber.</returns>
        public override bool HasValidTargetChart()
        {
            // for ChartManageChange would be false if ProspectiveID is greater than 0
            if (cAccessChartPatientID.Execute(CoreController.CoreControlDetail.User, TargetChart) > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The override method to determine if we build any invalid Visit XML files.
        /// 'Change' could build the reSend required Visit files.
        /// </summary>
        /// <returns>The boolean representation of any invalid Visit XML files.</returns>
        public override bool HasVisitFileCreate()
        {
            // Any visit flagged ReSend means Execute will generate cloned visit files, so a single
            // flagged visit is enough to return true.
            foreach (cVisitElement visitElement in VisitElements)
            {
                if (cCommonMethods.ParseBoolean(visitElement[eVisitElement.ReSend]))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The override method to execute the chart manage change.
        /// </summary>
        /// <returns>The boolean representation of a successful executed process.</returns>
        public override bool Execute()
        {
            // A new AuditID is generated on every run so that each visit audit row written in
            // ProcessVisit and each clone made by CloneVisitFile ties back to this one change.
            AuditID = Guid.NewGuid();

            // The maximum is the visit count plus the three chart steps. With 5 visits,
            // ExecuteChart reports 1 to 3 and ExecuteVisits reports 4 to 8, so the bar ends at 8.
            OnChartManageProgressUpdateMaximum(VisitElements.Count + 3);

            // The chart must be processed first. It sets CloneID and reads TargetRegionPatientID
            // and TargetFixLengthChart, which ProcessVisit and the ProcessRecord methods then
            // write into each visit.
            ExecuteChart();
            bool result = ExecuteVisits();

            // Clone links are saved after all visits have been processed, so that every clone
            // created in this run is included.
            cSaveCloneLinks.Execute(); // SaveCloneLinks - ChartManageChange
            return result;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// The Private method to handle change the chart number on the Chart record.
        /// </summary>
        private void ExecuteChart()
        {
            int value = 0;

            // clone chart?
            if (VisitElements.HasReSendVisit())
            {
                CloneID = CloneChartFile.Execute(SourceID);
            }
            // Progress step 1 of the 3 chart steps counted in Execute.
            OnChartManageProgressUpdateValue(++value);

            IModule module = CoreController.GetModule(eModuleOwner.ChartManagement, eModuleID.CentralPatientIndex);
            cRecordFill.Execute(module, SourceID);

            // set to edit
            module.Edit();

            // set the Chart Number
            module.Fields["FK1016"].FieldElements[1][eFieldValueKey.System] = TargetChart.ToUpper(); //! ChartNumber
            // get the RegionPatientID
            TargetRegionPatientID = module.Fields["FK1014"].FieldElements[1][eFieldValueKey.System]; //! RegionPatientID
            // get the FixLengthChart
            TargetFixLengthChart = module.Fields["FK1017"].FieldElements[1][eFieldValueKey.System]; //! FixLengthChart
            OnChartManageProgressUpdateValue(++value);

            // The record is saved before the module is closed and released, and the chart audit is
            // written only after the save.
            cRecordSave.Execute(module);
            module.Close();
            CoreController.CloseModule(module);

            cSaveChartManageAuditChart.Execute(this);
            OnChartManageProgressUpdateValue(++value);
        }

        /// <summary>
        /// Private method to handle the process of each Visit.
        /// </summary>
        /// <returns>The boolean representation of a successfully executed process.</returns>
        private bool ExecuteVisits()
        {
            // Counting starts at 3 to continue from the three steps reported by ExecuteChart.
            int progressValue = 3;

            // for each patient Visit in the VisitElements, except the Target chartID
            // the ModuleID does not change.

            foreach (cVisitElement visitElement in VisitElements)
            {
                // Rows belonging to the target patient are left untouched, but they still advance
                // the progress bar, so the final value always equals the maximum.
                if (cCommonMethods.ParseLong(visitElement[eVisitElement.PatientID]) != TargetID)
                {
                    ProcessVisit(visitElement);
                }

                OnChartManageProgressUpdateValue(++progressValue);
            }

            return true;
        }

        /// <summary>
        /// Private method to handle the process of the Visit.
        /// </summary>
        /// <param name="visitElement">The cVisitElement to process.</param>
        private void ProcessVisit(cVisitElement visitElement)
        {
            // Only visits of the source patient are changed. Rows for any other patient return
            // here without writing an audit.
            if (cCommonMethods.ParseLong(visitElement[eVisitElement.PatientID]) != SourceID)
            {
                return;
            }

            // This value is written to the visit audit. It stays 0 for an in-place edit and
            // becomes 2 when the visit was cloned.
            int value = 0; //! cChartManageChange 

            //1a. did construct cloneID Chart above - if needed from VisitElement.ReSend == 'true'

            //1b. hold the DataTable values readonly for the Visit in question
            eModuleID moduleID = cCommonMethods.ParseEnum(visitElement[eVisitElement.ModuleID], eModuleID.None);
            eModuleType moduleType = cCommonMethods.GetModuleType(moduleID);
            long recordID = cCommonMethods.ParseLong(visitElement[eVisitElement.RecordID]);

            //2. Get the IModule
            IModule module = null;
            bool executeCorrectFlag = false;

            //2a. if ReSend == 'true' - Legacy VBA code to VisitResend in cChartManageChange - generate a cloned CaseXXX.xml file + record
            if (moduleType != eModuleType.IRRS
                 && cCommonMethods.ParseBoolean(visitElement[eVisitElement.ReSend])
                 && moduleID != eModuleID.CurrentVALREFEN_Admit)
            {
                // The clone is tied to this run's AuditID and to the clone chart created in
                // ExecuteChart. The module it returns is the one edited below.
                module = CloneVisitFile.Execute(AuditID, moduleID, recordID, CloneID);
                value = 2;
            }
            else
            {   //2b. get ref to the record as is
                // The correct flag is cleared for every in-place edit except a Registration visit
                // flagged ReSend.
                if (moduleType != eModuleType.IRRS
                    || !cCommonMethods.ParseBoolean(visitElement[eVisitElement.ReSend]))
                {
                    executeCorrectFlag = true;
                }

                module = CoreController.GetModule(eModuleOwner.ChartManagement, moduleID);
                cRecordFill.Execute(module, recordID);
                module.Edit();
            }

            // The switch uses the module's own type, so a cloned module is handled by the branch
            // for the type it reports. Types not listed are saved without any field changes.
            switch (module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD:
                    ProcessRecordDAD(module, SourceID);
                    break;

                case eModuleType.SDS:
                    ProcessRecordSDS(module, SourceID);
                    break;

                case eModuleType.NACRS:
                    ProcessRecordNACRS(module, SourceID);
                    break;

                case eModuleType.CJRRH:
                    ProcessRecordCJRRH(module, SourceID);
                    break;

                case eModuleType.CJRRK:
                    ProcessRecordCJRRK(module, SourceID);
                    break;

                case eModuleType.VALREFEN:
                    ProcessRecordVALREFEN(module, SourceID);
                    break;

                case eModuleType.CCRS:
                    ProcessRecordCCRS(module, SourceID);
                    break;

                case eModuleType.MHRS:
                    ProcessRecordMHRS(module, SourceID);
                    break;

                case eModuleType.ZENVAFEN:
                    ProcessRecordZENVAFEN(module, SourceID);
                    break;

                case eModuleType.VHIST:
                    ProcessRecordVH(module, SourceID);
                    break;
                case eModuleType.IRRS:
                    ProcessRecordIRRS(module, SourceID);
                    break;
                default:
                    break;
            }

            // Every visit is verified and saved, then audited under its own record key, whichever
            // branch produced the module.
            cRecordVerify.Execute(module);
            cRecordSave.Execute(module);

            cSaveChartManageAuditVisit.Execute(AuditID, module.ModuleDataAccess.RecordKey, 0, value);

            // The correct flag is cleared only after the save, and only for in-place edits marked
            // above.
            if (executeCorrectFlag)
            {
                cCorrectFlagSetNo.Execute(module);
            }

            module.Close();
            CoreController.CloseModule(module);
        }

        /// <summary>
        /// Private method to handle processing the records to be execute.
        /// </summary>
        /// <param name="module">The IModule instance.</param>
        /// <param name="patientID">the sourceID to reference.</param>
        private void ProcessRecordVH(IModule module, long patientID)
        {
            // Each ProcessRecord method follows the same pattern. The patient ID field is first
            // written as "0" and then set to the source patient ID, and the target region patient
            // ID and fixed-length chart are copied in from the chart record.
            module.Fields["FK2050106"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK2050106"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();

            //targetID
            module.Fields["FK2050108"].FieldElements[1][eFieldValueKey.System] = TargetRegionPatientID;
            module.Fields["FK2050107"].FieldElements[1][eFieldValueKey.System] = TargetFixLengthChart;
        }

        /// <summary>
        /// Private method to handle processing the records to be execute.
        /// </summary>
        /// <param name="module">The IModule instance.</param>
        /// <param name="patientID">the sourceID to reference.</param>
        private void ProcessRecordDAD(IModule module, long patientID)
        {
            module.Fields["FK10020"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK10020"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();

            //targetID
            module.Fields["FK10033"].FieldElements[1][eFieldValueKey.System] = TargetRegionPatientID;
            module.Fields["FK10025"].FieldElements[1][eFieldValueKey.System] = TargetFixLengthChart;
        }

        /// <summary>
        /// Private method to handle processing the records to be execute.
        /// </summary>
        /// <param name="module">The IModule instance.</param>
        /// <param name="patientID">the sourceID to reference.</param>
        private void ProcessRecordSDS(IModule module, long patientID)
        {
            module.Fields["FK20020"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK20020"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();

            //targetID
            module.Fields["FK20033"].FieldElements[1][eFieldValueKey.System] = TargetRegionPatientID;
            module.Fields["FK20025"].FieldElements[1][eFieldValueKey.System] = TargetFixLengthChart;
        }

        /// <summary>
        /// Private method to handle processing the records to be execute.
        /// </summary>
        /// <param name="module">The IModule instance.</param>
        /// <param name="patientID">the sourceID to reference.</param>
        private void ProcessRecordNACRS(IModule module, long patientID)
        {
            module.Fields["FK30022"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK30022"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();

            //targetID
            module.Fields["FK30036"].FieldElements[1][eFieldValueKey.System] = TargetRegionPatientID; //!! RegionPatientID
            module.Fields["FK30033"].FieldElements[1][eFieldValueKey.System] = TargetFixLengthChart; //!! FixLengthChart
        }

        /// <summary>
        /// Private method to handle processing the records to be execute.
        /// </summary>
        /// <param name="module">The IModule instance.</param>
        /// <param name="patientID">the sourceID to reference.</param>
        private void ProcessRecordCJRRH(IModule module, long patientID)
        {
            module.Fields["FK40121"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK40121"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();

            //targetID
            module.Fields["FK40129"].FieldElements[1][eFieldValueKey.System] = TargetRegionPatientID;
            module.Fields["FK40128"].FieldElements[1][eFieldValueKey.System] = TargetFixLengthChart;
        }

        /// <summary>
        /// Private method to handle processing the records to be execute.
        /// </summary>
        /// <param name="module">The IModule instance.</param>
        /// <param name="patientID">the sourceID to reference.</param>
        private void ProcessRecordCJRRK(IModule module, long patientID)
        {
            module.Fields["FK50121"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK50121"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();

            //targetID
            module.Fields["FK50129"].FieldElements[1][eFieldValueKey.System] = TargetRegionPatientID;
            module.Fields["FK50128"].FieldElements[1][eFieldValueKey.System] = TargetFixLengthChart;
        }

        /// <summary>
        /// Private method to handle processing the records to be execute.
        /// </summary>
        /// <param name="module">The IModule instance.</param>
        /// <param name="patientID">the sourceID to reference.</param>
        private void ProcessRecordVALREFEN(IModule module, long patientID)
        {
            module.Fields["FK100107"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK100107"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();

            //targetID
            module.Fields["FK100126"].FieldElements[1][eFieldValueKey.System] = TargetRegionPatientID; //!! RegionPatientID
            module.Fields["FK100108"].FieldElements[1][eFieldValueKey.System] = TargetFixLengthChart; //!! FixLengthChart
        }

        /// <summary>
        /// Private method to handle processing the records to be execute.
        /// </summary>
        /// <param name="module">The IModule instance.</param>
        /// <param name="patientID">the sourceID to reference.</param>
        private void ProcessRecordCCRS(IModule module, long patientID)
        {
            module.Fields["FK200211"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK200211"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();

            //targetID
            module.Fields["FK200214"].FieldElements[1][eFieldValueKey.System] = TargetRegionPatientID;
            module.Fields["FK200213"].FieldElements[1][eFieldValueKey.System] = TargetFixLengthChart;
        }

        /// <summary>
        /// Private method to handle processing the records to be execute.
        /// </summary>
        /// <param name="module">The IModule instance.</param>
        /// <param name="patientID">the sourceID to reference.</param>
        private void ProcessRecordIRRS(IModule module, long patientID)
        {
            module.Fields["FK700305"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK700305"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();

            //targetID
            module.Fields["FK700308"].FieldElements[1][eFieldValueKey.System] = TargetRegionPatientID;
            module.Fields["FK700307"].FieldElements[1][eFieldValueKey.System] = TargetFixLengthChart;

            // no overwrite other value
            // IRRS18 could be yes or no with blank on RegisterPriorTarget
            // IRRS17 RegisterPriorSource depends on IRRS18
            if (module.Fields["FK704505"].FieldElements[1][eFieldValueKey.System] == "335522")
            {
                module.Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335534";
            }
        }

        /// <summary>
        /// Private method to handle processing the records to be execute.
        /// </summary>
        /// <param name="module">The IModule instance.</param>
        /// <param name="patientID">the sourceID to reference.</param>
        private void ProcessRecordMHRS(IModule module, long patientID)
        {
            module.Fields["FK300103"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK300103"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();

            //targetID
            module.Fields["FK300108"].FieldElements[1][eFieldValueKey.System] = TargetRegionPatientID;
            module.Fields["FK300105"].FieldElements[1][eFieldValueKey.System] = TargetFixLengthChart;
        }

        /// <summary>
        /// Private method to handle processing the records to be execute.
        /// </summary>
        /// <param name="module">The IModule instance.</param>
        /// <param name="patientID">the sourceID to reference.</param>
        private void ProcessRecordZENVAFEN(IModule module, long patientID)
        {
            module.Fields["FK400020"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK400020"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();

            //targetID
            module.Fields["FK400033"].FieldElements[1][eFieldValueKey.System] = TargetRegionPatientID;
            module.Fields["FK400025"].FieldElements[1][eFieldValueKey.System] = TargetFixLengthChart;
        }

        #endregion Private Methods
    }
}
