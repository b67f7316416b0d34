/*
 * Moves flagged visit records from a source patient chart to a target chart without merging the
 * charts themselves. Setting the source chart builds ReLocateElements, which then drives the
 * visit, duplicate and file-create checks and the visit loop in Execute. The batch Execute first
 * reads the target chart's region patient ID and fixed-length chart value and writes the chart
 * audit, then rewrites each qualifying visit to point at the target. A second Execute overload
 * relocates one already-loaded module to a given target patient and skips the chart-level audit.
 * All visits in one run share a single AuditID.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.Tools
{
    /// <summary>
    /// Chart-management operation of type Relocate; its visit list is ReLocateElements.
    /// </summary>
    public class cChartManageRelocate : cChartManage
    {
        public cChartManageRelocate(ICoreController coreController)
            : base(eChartManageType.Relocate, coreController)
        {
            this.CoreController = coreController;
        }

        /// <summary>
        /// The base call records the source first, and the relocate list is then rebuilt for that
        /// source ID, so the list always follows the latest source chart set.
        /// </summary>
        public override void SetSourceChart(long sourceID, string sourceChart)
        {
            base.SetSourceChart(sourceID, sourceChart);
            this.ReLocateElements.Build(sourceID, 0);
        }

        /// <summary>
        /// False when ReLocateElements is null or empty, true otherwise.
        /// </summary>
        public override bool HasSourceVisits()
        {
            if (this.ReLocateElements == null || this.ReLocateElements.Count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Null list gives false; otherwise true when cAccessRelocateDuplicateCount reports at
        /// least one of the listed visits as a duplicate against TargetID.
        /// </summary>
        public override bool HasVisitDuplicates()
        {
            if (this.ReLocateElements == null)
            {
                return false;
            }

            if (cAccessRelocateDuplicateCount.Execute(this.ReLocateElements, this.TargetID) > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks the ReSend flag of each relocate element and returns true on the first one set;
        /// an empty list gives false.
        /// </summary>
        public override bool HasVisitFileCreate()
        {
            foreach (cVisitElement element in this.ReLocateElements)
            {
                if (cCommonMethods.ParseBoolean(element[eVisitElement.ReSend]))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Maximum is visit count + 1: ExecuteChart reports 1 and each visit reports the next
        /// value, so 4 visits end at 5.
        /// </summary>
        public override bool Execute()
        {
            AuditID = System.Guid.NewGuid();

            OnChartManageProgressUpdateMaximum(ReLocateElements.Count + 1);

            ExecuteChart();
            ExecuteVisits();
            cSaveCloneLinks.Execute();

            return true;
        }

        /// <summary>
        /// Single-visit path: sets TargetChart from targetPatientID and reloads target chart info
        /// before rewriting the given module. No chart audit or clone links are written, and
        /// visitID, sourceChart and sourcePatientID are not read here.
        /// </summary>
        public bool Execute(long visitID, IModule module, string sourceChart, long sourcePatientID, string targetChart, long targetPatientID)
        {
            AuditID = System.Guid.NewGuid();

            this.TargetChart = targetPatientID.ToString();
            this.SetTargetChartInfo();

            this.ProcessVisit(visitID, module, targetPatientID);
            return true;
        }

        /// <summary>
        /// Must run before ExecuteVisits because it fills the two target values that the
        /// ProcessRecord* methods write.
        /// </summary>
        private void ExecuteChart()
        {
            this.SetTargetChartInfo();
            cSaveChartManageAuditChart.Execute(this);

            // audit info
            OnChartManageProgressUpdateValue(1);
        }

        /// <summary>
        /// Opens the target's CentralPatientIndex record only to read FK1014 and FK1017 into
        /// TargetRegionPatientID and TargetFixLengthChart, then closes and releases the module.
        /// </summary>
        private void SetTargetChartInfo()
        {
            IModule chartModule = this.CoreController.GetModule(eModuleOwner.ChartManagement, eModuleID.CentralPatientIndex);
            cRecordFill.Execute(chartModule, this.TargetID);

            TargetRegionPatientID = chartModule.Fields["FK1014"].FieldElements[1][eFieldValueKey.System];
            TargetFixLengthChart = chartModule.Fields["FK1017"].FieldElements[1][eFieldValueKey.System];

            chartModule.Close();
            this.CoreController.CloseModule(chartModule);
        }

        /// <summary>
        /// Every element advances progress, including those ProcessVisit skips, so the final value
        /// reaches the maximum.
        /// </summary>
        private void ExecuteVisits()
        {
            int progressValue = 1;

            foreach (cVisitElement visitElement in this.ReLocateElements)
            {
                this.ProcessVisit(visitElement);

                // audit info
                OnChartManageProgressUpdateValue(++progressValue);
            }
        }

        private void ProcessVisit(cVisitElement element)
        {
            // don't update the master chart
            if (cCommonMethods.ParseLong(element[eVisitElement.PatientID]) != this.SourceID) return;
            // Only elements that belong to the source patient and have ReLocate set are moved; all
            // others return before any module is opened.
            if (!cCommonMethods.ParseBoolean(element[eVisitElement.ReLocate])) return;

            int processStatus = 0;

            eModuleID moduleID = cCommonMethods.ParseEnum<eModuleID>(element[eVisitElement.ModuleID], eModuleID.None);
            eModuleType moduleType = cCommonMethods.GetModuleType(moduleID);
            long moduleDataRecordID = cCommonMethods.ParseLong(element[eVisitElement.RecordID]);
            IModule visitModule = null;
            bool createAudit = false;

            // 2013-10-08 added VALREFEN as submission class ignored
            // if the visit is already sent do a clone
            // if the visit gets judged into a chart it changes from unsent to a sent status
            if (moduleType != eModuleType.IRRS && cCommonMethods.ParseBoolean(element[eVisitElement.ReSend]) && moduleID != eModuleID.CurrentVALREFEN_Admit)
            {
                // Visits flagged ReSend are cloned (status 2) unless they are IRRS or
                // CurrentVALREFEN_Admit; the clone, not the stored record, is rewritten.
                visitModule = this.CloneVisitFile.Execute(this.AuditID, moduleID, moduleDataRecordID);
                processStatus = 2;
            }
            else
            {
                // An in-place IRRS visit flagged ReSend is the one case that skips
                // cCorrectFlagSetNo after saving.
                if (moduleType != eModuleType.IRRS || !cCommonMethods.ParseBoolean(element[eVisitElement.ReSend]))
                {
                    createAudit = true;
                }

                visitModule = this.CoreController.GetModule(eModuleOwner.ChartManagement, moduleID);
                cRecordFill.Execute(visitModule, moduleDataRecordID);
                visitModule.Edit();
            }

            // load the values from the patient record
            switch (visitModule.ModuleElement.ModuleType)
            {
                // Dispatch uses the loaded module's type; unlisted types are saved and audited
                // without field changes.
                case eModuleType.DAD:
                    this.ProcessRecordDAD(visitModule, this.TargetID);
                    break;

                case eModuleType.SDS:
                    this.ProcessRecordSDS(visitModule, this.TargetID);
                    break;

                case eModuleType.NACRS:
                    this.ProcessRecordNACRS(visitModule, this.TargetID);
                    break;

                case eModuleType.CJRRH:
                    this.ProcessRecordCJRRH(visitModule, this.TargetID);
                    break;

                case eModuleType.CJRRK:
                    this.ProcessRecordCJRRK(visitModule, this.TargetID);
                    break;

                case eModuleType.VALREFEN:
                    this.ProcessRecordVALREFEN(visitModule, this.TargetID);
                    break;

                case eModuleType.CCRS:
                    this.ProcessRecordCCRS(visitModule, this.TargetID);
                    break;

                case eModuleType.IRRS:
                    this.ProcessRecordIRRS(visitModule, this.TargetID);
                    break;

                case eModuleType.MHRS:
                    this.ProcessRecordMHRS(visitModule, this.TargetID);
                    break;

                case eModuleType.ZENVAFEN:
                    this.ProcessRecordZENVAFEN(visitModule, this.TargetID);
                    break;

                case eModuleType.VHIST:
                    this.ProcessRecordVH(visitModule, this.TargetID);
                    break;
            }

            // save the module
            cRecordVerify.Execute(visitModule);
            cRecordSave.Execute(visitModule);
            cSaveChartManageAuditVisit.Execute(this.AuditID, visitModule.ModuleDataAccess.RecordKey, 0, processStatus);

            if (createAudit)
            {
                cCorrectFlagSetNo.Execute(visitModule);
            }

            // The module opened in this method is closed and released here.
            visitModule.Close();
            this.CoreController.CloseModule(visitModule);
        }

        /// <summary>
        /// Edits and saves the caller's module in place, with status 0 and no clone. Types without
        /// a case, IRRS among them, return before verify, save and audit. The module is not closed
        /// here.
        /// </summary>
        private void ProcessVisit(long visitID, IModule module, long targetPatientID)
        {
            int processStatus = 0;

            module.Edit();

            switch (module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD:
                    this.ProcessRecordDAD(module, targetPatientID);
                    break;

                case eModuleType.SDS:
                    this.ProcessRecordSDS(module, targetPatientID);
                    break;

                case eModuleType.NACRS:
                    this.ProcessRecordNACRS(module, targetPatientID);
                    break;

                case eModuleType.CJRRH:
                    this.ProcessRecordCJRRH(module, targetPatientID);
                    break;

                case eModuleType.CJRRK:
                    this.ProcessRecordCJRRK(module, targetPatientID);
                    break;

                case eModuleType.VALREFEN:
                    this.ProcessRecordVALREFEN(module, targetPatientID);
                    break;

                case eModuleType.CCRS:
                    this.ProcessRecordCCRS(module, targetPatientID);
                    break;

                case eModuleType.MHRS:
                    this.ProcessRecordMHRS(module, targetPatientID);
                    break;

                case eModuleType.ZENVAFEN:
                    this.ProcessRecordZENVAFEN(module, targetPatientID);
                    break;

                case eModuleType.VHIST:
                    this.ProcessRecordVH(module, targetPatientID);
                    break;

                default:
                    return;
            }

            cRecordVerify.Execute(module);
            cRecordSave.Execute(module);
            cSaveChartManageAuditVisit.Execute(this.AuditID, module.ModuleDataAccess.RecordKey, 0, processStatus);
        }

        /// <summary>
        /// Writes the target patient ID, region patient ID and fixed-length chart into occurrence 1
        /// of three VHIST fields; the ProcessRecord* methods below differ only in their field keys.
        /// </summary>
        private void ProcessRecordVH(IModule module, long patientID)
        {
            module.Fields["FK2050106"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
            module.Fields["FK2050108"].FieldElements[1][eFieldValueKey.System] = this.TargetRegionPatientID;
            module.Fields["FK2050107"].FieldElements[1][eFieldValueKey.System] = this.TargetFixLengthChart;
        }

        /// <summary>
        /// DAD uses FK10020 for the patient ID, FK10033 for the region ID and FK10025 for the chart
        /// value.
        /// </summary>
        private void ProcessRecordDAD(IModule module, long patientID)
        {
            module.Fields["FK10020"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
            module.Fields["FK10033"].FieldElements[1][eFieldValueKey.System] = this.TargetRegionPatientID;
            module.Fields["FK10025"].FieldElements[1][eFieldValueKey.System] = this.TargetFixLengthChart;
        }

        private void ProcessRecordSDS(IModule module, long patientID)
        {
            module.Fields["FK20020"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
            module.Fields["FK20033"].FieldElements[1][eFieldValueKey.System] = this.TargetRegionPatientID;
            module.Fields["FK20025"].FieldElements[1][eFieldValueKey.System] = this.TargetFixLengthChart;
        }

        /// <summary>
        /// NACRS uses FK30022, FK30036 and FK30033.
        /// </summary>
        private void ProcessRecordNACRS(IModule module, long patientID)
        {
            module.Fields["FK30022"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
            module.Fields["FK30036"].FieldElements[1][eFieldValueKey.System] = this.TargetRegionPatientID;
            module.Fields["FK30033"].FieldElements[1][eFieldValueKey.System] = this.TargetFixLengthChart;
        }

        private void ProcessRecordCJRRH(IModule module, long patientID)
        {
            module.Fields["FK40121"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
            module.Fields["FK40129"].FieldElements[1][eFieldValueKey.System] = this.TargetRegionPatientID;
            module.Fields["FK40128"].FieldElements[1][eFieldValueKey.System] = this.TargetFixLengthChart;
        }

        private void ProcessRecordCJRRK(IModule module, long patientID)
        {
            module.Fields["FK50121"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
            module.Fields["FK50129"].FieldElements[1][eFieldValueKey.System] = this.TargetRegionPatientID;
            module.Fields["FK50128"].FieldElements[1][eFieldValueKey.System] = this.TargetFixLengthChart;
        }

        /// <summary>
        /// VALREFEN field keys are FK100107, FK100126 and FK100108.
        /// </summary>
        private void ProcessRecordVALREFEN(IModule module, long patientID)
        {
            module.Fields["FK100107"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
            module.Fields["FK100126"].FieldElements[1][eFieldValueKey.System] = this.TargetRegionPatientID;
            module.Fields["FK100108"].FieldElements[1][eFieldValueKey.System] = this.TargetFixLengthChart;
        }

        private void ProcessRecordCCRS(IModule module, long patientID)
        {
            module.Fields["FK200211"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
            module.Fields["FK200214"].FieldElements[1][eFieldValueKey.System] = this.TargetRegionPatientID;
            module.Fields["FK200213"].FieldElements[1][eFieldValueKey.System] = this.TargetFixLengthChart;
        }

        /// <summary>
        /// Reached only from the batch path, because the single-visit switch has no IRRS case; it
        /// also conditionally rewrites FK704506 based on FK704505.
        /// </summary>
        private void ProcessRecordIRRS(IModule module, long patientID)
        {
            module.Fields["FK700305"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
            module.Fields["FK700308"].FieldElements[1][eFieldValueKey.System] = this.TargetRegionPatientID;
            module.Fields["FK700307"].FieldElements[1][eFieldValueKey.System] = this.TargetFixLengthChart;

            // 2013-06-06 if death change return code to requested
            if (module.Fields["FK704505"].FieldElements[1][eFieldValueKey.System] == "335522")
            {
                module.Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335534"; // ret code = requested
            }
        }

        /// <summary>
        /// MHRS field keys are FK300103, FK300108 and FK300105.
        /// </summary>
        private void ProcessRecordMHRS(IModule module, long patientID)
        {
            module.Fields["FK300103"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
            module.Fields["FK300108"].FieldElements[1][eFieldValueKey.System] = this.TargetRegionPatientID;
            module.Fields["FK300105"].FieldElements[1][eFieldValueKey.System] = this.TargetFixLengthChart;
        }

        /// <summary>
        /// ZENVAFEN keys follow the DAD and SDS pattern with a 4000 prefix.
        /// </summary>
        private void ProcessRecordZENVAFEN(IModule module, long patientID)
        {
            module.Fields["FK400020"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
            module.Fields["FK400033"].FieldElements[1][eFieldValueKey.System] = this.TargetRegionPatientID;
            module.Fields["FK400025"].FieldElements[1][eFieldValueKey.System] = this.TargetFixLengthChart;
        }
    }
}
