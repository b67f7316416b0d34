/*
 * Merges a source patient chart into a target chart, then moves the source chart's visit records
 * onto the target. Execute runs three steps in a fixed order: ExecuteChart, then ExecuteVisits,
 * then cSaveCloneLinks. ExecuteChart must come first because it loads TargetRegionPatientID and
 * TargetFixLengthChart from the target chart, and every ProcessRecord* method writes those two
 * values into the visit records. Each visit is either cloned (when flagged for resend) or edited
 * in place, then verified, saved and audited under the one AuditID made per run. Progress is
 * reported as one step for each of three chart stages and one step for each visit.
 */
using System;
using System.Linq;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.Tools
{
    public class cChartManageMerge : cChartManage
    {
        public cChartManageMerge(ICoreController coreController)
            : base(eChartManageType.Merge, coreController)
        {
        }

        /// <summary>
        /// Returns true as soon as any visit element's IsFile value parses as true; an empty
        /// VisitElements gives false.
        /// </summary>
        public override bool HasVisitFileCreate()
        {
            foreach (cVisitElement element in VisitElements)
            {
                if (cCommonMethods.ParseBoolean(element[eVisitElement.IsFile]))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Filters by RecordID, not by patient, so only elements whose record key equals
        /// sourceRecordID are checked; true if any of them has IsFile set.
        /// </summary>
        public bool HasSourceWithSubmittedRecords(long sourceRecordID)
        {
            foreach (cVisitElement element in VisitElements.Where(e => cCommonMethods.ParseLong(e[eVisitElement.RecordID]) == sourceRecordID).ToList())
            {
                if (cCommonMethods.ToBool(element[eVisitElement.IsFile]))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A fresh AuditID ties the chart audit and every visit audit of this run together. The
        /// maximum is visit count + 3 because ExecuteChart reports 1 to 3 and ExecuteVisits
        /// continues from 4; with 5 visits the maximum is 8 and the last visit reports 8.
        /// </summary>
        public override bool Execute()
        {
            AuditID = System.Guid.NewGuid();

            OnChartManageProgressUpdateMaximum(VisitElements.Count + 3);

            ExecuteChart();
            ExecuteVisits(VisitElements);
            cSaveCloneLinks.Execute();

            return true;
        }

        /// <summary>
        /// Loads both charts from the CentralPatientIndex module, rewrites the source chart's
        /// master fields and merges its terms and baby-chart links into the target. It saves both
        /// charts, then writes mother/baby links and the chart audit, and closes both modules.
        /// </summary>
        private void ExecuteChart()
        {
            int progressValue = 0;

            IModule mergeModule = this.CoreController.GetModule(eModuleOwner.ChartManagement, eModuleID.CentralPatientIndex);
            IModule masterModule = this.CoreController.GetModule(eModuleOwner.ChartManagement, eModuleID.CentralPatientIndex);

            // mergeModule holds the source chart (SourceID) and masterModule the target chart
            // (TargetID); the rest of the method relies on this pairing.
            cRecordFill.Execute(mergeModule, this.SourceID);
            cRecordFill.Execute(masterModule, this.TargetID);

            // Read from the target chart before any edits; these two values are the ones stamped
            // onto every moved visit in ProcessVisit.
            TargetRegionPatientID = masterModule.Fields["FK1014"].FieldElements[1][eFieldValueKey.System];
            TargetFixLengthChart = masterModule.Fields["FK1017"].FieldElements[1][eFieldValueKey.System];

            mergeModule.Edit();
            masterModule.Edit();

            // audit info
            OnChartManageProgressUpdateValue(++progressValue);

            // set up important key fields for merge chart
            MasterID = cCommonMethods.ParseLong(mergeModule.Fields["FK1015"].FieldElements[1][eFieldValueKey.System]);
            // The source's previous FK1015 value is kept in MasterID on the line above before
            // being overwritten with the target's ID, so the old value is not lost.
            mergeModule.Fields["FK1015"].FieldElements[1][eFieldValueKey.System] = TargetID.ToString();
            mergeModule.Fields["FK1023"].FieldElements[1][eFieldValueKey.System] = "1";

            // Copies the source's FK1019 only when the source has a positive value and the target
            // has zero, so an existing target value is never replaced.
            if (cCommonMethods.ParseLong(mergeModule.Fields["FK1019"].FieldElements[1][eFieldValueKey.System]) > 0 &&
                cCommonMethods.ParseLong(masterModule.Fields["FK1019"].FieldElements[1][eFieldValueKey.System]) == 0)
            {
                // no term in master chart, add one from merge chart
                masterModule.Fields["FK1019"].FieldElements[1][eFieldValueKey.System] = mergeModule.Fields["FK1019"].FieldElements[1][eFieldValueKey.System];
            }

            // account for any linked baby charts
            IFieldGroup mergeGroup = mergeModule.Fields.GetFieldGroup((long)mergeModule.Fields["FK1803"].FieldDetail.GroupID);
            // The group ID is taken from the merge module's FK1803 field for both charts; both
            // modules are the same module type, so the group is the same.
            IFieldGroup masterGroup = masterModule.Fields.GetFieldGroup((long)mergeModule.Fields["FK1803"].FieldDetail.GroupID);
            // Each positive FK1803 value from the source that the target lacks is added. If the
            // target's first occurrence is still empty (not above 0) the value goes there;
            // otherwise a new occurrence is created. Example: target [0], source [12, 15]: 12
            // fills occurrence 1, then 15 finds occurrence 1 set and gets a new occurrence.
            foreach (IFieldElement element in mergeGroup["FK1803"].FieldElements)
            {
                if (cCommonMethods.ParseLong(element[eFieldValueKey.System]) > 0 && 
                    !this.CheckBabyChart(masterGroup["FK1803"].FieldElements, cCommonMethods.ParseLong(element[eFieldValueKey.System])))
                {
                    int fieldOccurrence = 1;
                    if (cCommonMethods.ParseLong(masterGroup["FK1803"].FieldElements[1][eFieldValueKey.System]) > 0)
                    {
                        fieldOccurrence = masterGroup.CreateOccurrence();
                    }

                    masterGroup["FK1803"].FieldElements[fieldOccurrence][eFieldValueKey.System] = element[eFieldValueKey.System];
                }
            }

            // audit info
            OnChartManageProgressUpdateValue(++progressValue);

            // save the modules
            cRecordSave.Execute(mergeModule);
            // Both charts are saved before the mother/baby and audit steps, which run after the
            // edits made above.
            cRecordSave.Execute(masterModule);

            // set up the mother/baby links
            cSaveChartManageMotherChart.Execute(this, cCommonMethods.ParseLong(mergeModule.Fields["FK1012"].FieldElements[1][eFieldValueKey.System]), cCommonMethods.ParseLong(mergeModule.Fields["FK1013"].FieldElements[1][eFieldValueKey.System]));
            // Both the mother and baby link steps take the source chart's FK1012 and FK1013
            // values.
            cSaveChartManageBabyChart.Execute(this, cCommonMethods.ParseLong(mergeModule.Fields["FK1012"].FieldElements[1][eFieldValueKey.System]), cCommonMethods.ParseLong(mergeModule.Fields["FK1013"].FieldElements[1][eFieldValueKey.System]));

            // set up the audit from chart to chart
            cSaveChartManageAuditChart.Execute(this);

            // Each module is closed on the module itself and then released through the core
            // controller.
            mergeModule.Close();
            this.CoreController.CloseModule(mergeModule);
            masterModule.Close();
            this.CoreController.CloseModule(masterModule);

            // audit info
            OnChartManageProgressUpdateValue(++progressValue);
        }

        /// <summary>
        /// Linear scan of the target's existing baby-chart occurrences; true when any occurrence
        /// parses to the same number as babyChart, which stops duplicate links.
        /// </summary>
        private bool CheckBabyChart(IFieldElements fieldElements, long babyChart)
        {
            foreach (IFieldElement element in fieldElements)
            {
                if (cCommonMethods.ParseLong(element[eFieldValueKey.System]) == babyChart)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Starts at 3 to continue from the three chart stages. Visits already on the target
        /// patient are skipped, but progress still advances for them so the final value matches the
        /// maximum set in Execute.
        /// </summary>
        private void ExecuteVisits(cVisitElements visitElements)
        {
            int progressValue = 3;

            foreach (cVisitElement visitElement in visitElements)
            {
                if (cCommonMethods.ParseLong(visitElement[eVisitElement.PatientID]) != this.TargetID)
                {
                    this.ProcessVisit(visitElement);
                }

                // audit info
                OnChartManageProgressUpdateValue(++progressValue);
            }
        }

        /// <summary>
        /// processStatus stays 0 for an in-place edit and becomes 2 for a clone; it is passed to
        /// the visit audit. createAudit decides whether cCorrectFlagSetNo runs after the save.
        /// </summary>
        private void ProcessVisit(cVisitElement visitElement)
        {
            int processStatus = 0;

            // An unparsable ModuleID becomes eModuleID.None.
            eModuleID moduleID = cCommonMethods.ParseEnum<eModuleID>(visitElement[eVisitElement.ModuleID], eModuleID.None);
            eModuleType moduleType = cCommonMethods.GetModuleType(moduleID);
            long moduleDataRecordID = cCommonMethods.ParseLong(visitElement[eVisitElement.RecordID]);
            IModule visitModule = null;
            bool createAudit = false;

            // if the visit is already sent do a clone
            // if the visit gets judged into a chart it changes from unsent to a sent status
            // 2013-10-22 should allow files judged to be cloned
            if (moduleType != eModuleType.IRRS && cCommonMethods.ParseBoolean(visitElement[eVisitElement.ReSend]) && moduleID != eModuleID.CurrentVALREFEN_Admit)
            {
                // Non-IRRS visits flagged ReSend, other than CurrentVALREFEN_Admit, are cloned
                // under this run's AuditID and the clone is edited instead of the stored record.
                visitModule = this.CloneVisitFile.Execute(this.AuditID, moduleID, moduleDataRecordID);
                processStatus = 2;
            }
            else
            {
                // The only in-place case that skips createAudit is an IRRS visit flagged ReSend;
                // every other record reaching this branch gets cCorrectFlagSetNo after saving.
                if (moduleType != eModuleType.IRRS || !cCommonMethods.ParseBoolean(visitElement[eVisitElement.ReSend]))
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
                // Dispatches on the loaded module's own type, not on moduleType from the visit
                // element. A type with no case here is still saved and audited unchanged.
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
            visitModule.Edit();
            // Verify runs before save, and the audit uses the record key of the saved module,
            // which for a clone is the clone's key.
            cRecordVerify.Execute(visitModule);
            cRecordSave.Execute(visitModule);
            cSaveChartManageAuditVisit.Execute(this.AuditID, visitModule.ModuleDataAccess.RecordKey, 0, processStatus);

            if (createAudit)
            {
                cCorrectFlagSetNo.Execute(visitModule);
            }

            visitModule.Close();
            this.CoreController.CloseModule(visitModule);
        }

        /// <summary>
        /// Each ProcessRecord* method writes TargetID, TargetRegionPatientID and
        /// TargetFixLengthChart into occurrence 1 of three fields specific to its module type; only
        /// the field keys differ.
        /// </summary>
        private void ProcessRecordVH(IModule module, long patientID)
        {
            module.Fields["FK2050106"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
            module.Fields["FK2050108"].FieldElements[1][eFieldValueKey.System] = this.TargetRegionPatientID;
            module.Fields["FK2050107"].FieldElements[1][eFieldValueKey.System] = this.TargetFixLengthChart;
        }

        /// <summary>
        /// Same three-field rewrite for DAD visit records.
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
        /// Same three-field rewrite for NACRS records; its field keys are not in the same order as
        /// the DAD and SDS keys.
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
        /// Besides the three fields, IRRS records get a conditional change to FK704506 that depends
        /// on the current value of FK704505.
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

        private void ProcessRecordMHRS(IModule module, long patientID)
        {
            module.Fields["FK300103"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
            module.Fields["FK300108"].FieldElements[1][eFieldValueKey.System] = this.TargetRegionPatientID;
            module.Fields["FK300105"].FieldElements[1][eFieldValueKey.System] = this.TargetFixLengthChart;
        }

        /// <summary>
        /// Last of the per-type writers; ZENVAFEN uses the same key pattern as DAD and SDS.
        /// </summary>
        private void ProcessRecordZENVAFEN(IModule module, long patientID)
        {
            module.Fields["FK400020"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
            module.Fields["FK400033"].FieldElements[1][eFieldValueKey.System] = this.TargetRegionPatientID;
            module.Fields["FK400025"].FieldElements[1][eFieldValueKey.System] = this.TargetFixLengthChart;
        }
    }
}
