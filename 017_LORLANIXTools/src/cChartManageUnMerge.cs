/*
 * Reverses a chart merge described by a merge audit. SetMergeAudit must run first: it loads the
 * audit and sets MergeAudit, SourceID, TargetID and VisitElements, which Execute and every helper
 * read. Execute rewrites the central patient index record for SourceID, then takes each visit
 * through ProcessVisit, which either points the visit's record at SourceID or, for a flagged
 * non-IRRS visit, copies fields from the record into its clone, purges the record and points the
 * clone at SourceID. Clone links are saved last. Progress counts three chart steps plus one step
 * per visit.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.Tools
{
    public class cChartManageUnMerge : cChartManage
    {
        public cChartManageUnMerge(ICoreController coreController)
            : base(eChartManageType.UnMerge, coreController)
        {
        }

        /// <summary>
        /// Builds UnMergeElements for the source ID and resets the progress value and maximum to
        /// zero; the chart string is not used.
        /// </summary>
        public override void SetSourceChart(long sourceID, string sourceChart)
        {
            UnMergeElements.Build(sourceID);
            OnChartManageProgressUpdateValue(0);
            OnChartManageProgressUpdateMaximum(0);
        }

        /// <summary>
        /// Left empty, as is SetCharts below, so only SetMergeAudit sets SourceID and TargetID in
        /// this class.
        /// </summary>
        public override void SetTargetChart(long targetID, string targetChart)
        { }

        public override void SetCharts(long sourceID, string sourceChart,
                                       long targetID, string targetChart)
        { }

        /// <summary>
        /// Loading the audit here gives Execute its SourceID, TargetID and the visit list it
        /// iterates.
        /// </summary>
        public override void SetMergeAudit(Guid auditID)
        {
            MergeAudit = new cMergeAudit(auditID);
            SourceID = MergeAudit.SourceID;
            TargetID = MergeAudit.TargetID;
            VisitElements = MergeAudit.LoadVisitElements(CoreController);
        }

        public override bool Execute()
        {
            // A new ID for this unmerge run, separate from MergeAudit.AuditID, which still
            // identifies the merge being undone.
            AuditID = Guid.NewGuid();
            // Three chart steps plus one per visit; with 5 visits the maximum is 8, the chart
            // reports 1 to 3 and the visits report 4 to 8.
            OnChartManageProgressUpdateMaximum(VisitElements.Count + 3);

            ExecuteChart();
            ExecuteVisits();
            // Runs only after every visit has been processed.
            cSaveCloneLinks.Execute();
            // No path returns false; the result is true whenever the calls above return.
            return true;
        }

        private void ExecuteChart()
        {
            // Counts the three chart steps, and ExecuteVisits continues from the last of them.
            int i = 0;
            IModule module = CoreController.GetModule(eModuleOwner.ChartManagement, eModuleID.CentralPatientIndex);
            // The record must be filled and put in edit mode before any field is written.
            cRecordFill.Execute(module, SourceID);
            module.Edit();
            OnChartManageProgressUpdateValue(++i);
            // Writes the audit's master chart onto the source record and sets FK1023 to "0".
            module.Fields["FK1015"].FieldElements[1][eFieldValueKey.System] = MergeAudit.MasterChart.ToString();
            module.Fields["FK1023"].FieldElements[1][eFieldValueKey.System] = "0";
            // Kept on the instance before the save, so cSaveChartManageAuditChart, which is given
            // this object, has these values available.
            TargetRegionPatientID = module.Fields["FK1014"].FieldElements[1][eFieldValueKey.System];
            TargetFixLengthChart = module.Fields["FK1017"].FieldElements[1][eFieldValueKey.System];
            OnChartManageProgressUpdateValue(++i);
            cRecordSave.Execute(module);
            module.Close();
            CoreController.CloseModule(module);
            // Undo status is keyed by the merge audit's ID, not by the new AuditID.
            cSaveUnMergeStatusUndo.Execute(MergeAudit.AuditID);
            // Runs after the source record is saved, so it sees the updated chart state and the
            // new AuditID.
            cSaveChartManageAuditChart.Execute(this);
            OnChartManageProgressUpdateValue(++i);
        }

        private void ExecuteVisits()
        {
            // Starts at 3 so visit progress follows on from the chart steps.
            int i = 3;
            foreach (cVisitElement element in VisitElements)
            {
                ProcessVisit(element);
                OnChartManageProgressUpdateValue(++i);
            }
        }

        private void ProcessVisit(cVisitElement element)
        {
            // An unparsable module ID falls back to eModuleID.None.
            eModuleID moduleID = cCommonMethods.ParseEnum<eModuleID>(element[eVisitElement.ModuleID], eModuleID.None);
            // Record and clone IDs come from the visit element as text.
            long recordID = cCommonMethods.ParseLong(element[eVisitElement.RecordID]);
            long cloneID = cCommonMethods.ParseLong(element[eVisitElement.CloneID]);
            IModule module = CoreController.GetModule(eModuleOwner.ChartManagement, moduleID);
            // The FileType value, read as a boolean, chooses between a direct update and clone
            // handling.
            bool irrsSubmit = cCommonMethods.ParseBoolean(element[eVisitElement.FileType]);

            // An IRRS module, or any visit whose flag is false, goes to ProcessRecord; only a
            // non-IRRS visit with the flag true goes to ProcessClone, so IRRS never reaches the
            // clone path.
            if (module.ModuleElement.ModuleType == eModuleType.IRRS || !irrsSubmit)
                ProcessRecord(irrsSubmit, module, recordID);
            else if (irrsSubmit)
                ProcessClone(module, recordID, cloneID);
        }

        /// <summary>
        /// Fills module with the clone record and a second instance of the same module with the
        /// original record, copies fields from the original into the clone, purges the original,
        /// and saves the clone pointed at SourceID.
        /// </summary>
        private void ProcessClone(IModule module, long recordID, long cloneID)
        {
            // A second instance of the same module ID, holding recordID while module holds
            // cloneID.
            IModule master = CoreController.GetModule(eModuleOwner.ChartManagement, module.ModuleElement.ModuleID);
            cRecordFill.Execute(module, cloneID);
            module.Edit();
            cRecordFill.Execute(master, recordID);
            master.Edit();
            // In each case the copy and purge run before the patient ID is set on module. ZENVAFEN
            // only gets the patient ID. Module types without a case here reach verify and save
            // with no field change.
            switch (module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD:
                    ProcessCloneDAD(module, master);
                    ProcessRecordDAD(module, SourceID);
                    break;

                case eModuleType.SDS:
                    ProcessCloneSDS(module, master);
                    ProcessRecordSDS(module, SourceID);
                    break;

                case eModuleType.NACRS:
                    ProcessCloneNACRS(module, master);
                    ProcessRecordNACRS(module, SourceID);
                    break;

                case eModuleType.VALREFEN:
                    ProcessCloneVALREFEN(module, master);
                    ProcessRecordVALREFEN(module, SourceID);
                    break;

                case eModuleType.CCRS:
                    ProcessCloneCCRS(module, master);
                    ProcessRecordCCRS(module, SourceID);
                    break;

                case eModuleType.MHRS:
                    ProcessCloneMHRS(module, master);
                    ProcessRecordMHRS(module, SourceID);
                    break;

                case eModuleType.ZENVAFEN:
                    ProcessRecordZENVAFEN(module, SourceID);
                    break;
            }
            // Only module is verified and saved; master gets no save of its own here after its
            // purge.
            cRecordVerify.Execute(module);
            cRecordSave.Execute(module);
            module.Close();
            CoreController.CloseModule(module);
            master.Close();
            CoreController.CloseModule(master);
        }

        /// <summary>
        /// Fills and edits the visit's own record, sets its patient field to SourceID for the
        /// module types listed, then verifies and saves it.
        /// </summary>
        private void ProcessRecord(bool irrsSubmit, IModule module, long recordID)
        {
            cRecordFill.Execute(module, recordID);
            module.Edit();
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

                case eModuleType.IRRS:
                    ProcessRecordIRRS(module, SourceID);
                    break;

                case eModuleType.VHIST:
                    ProcessRecordVH(module, SourceID);
                    break;

                // Other module types are still verified and saved, with no field change.
                default:
                    break;
            }
            cRecordVerify.Execute(module);
            cRecordSave.Execute(module);

            // Runs only when irrsSubmit is false, so an IRRS record reached with the flag true
            // skips it.
            if (!irrsSubmit)
                cCorrectFlagSetNo.Execute(module);

            module.Close();
        }

        /// <summary>
        /// Each ProcessRecord helper writes the patient ID as text into occurrence 1 of its module
        /// type's patient field.
        /// </summary>
        private void ProcessRecordVH(IModule module, long patientID)
        {
            module.Fields["FK2050106"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
        }

        private void ProcessRecordDAD(IModule module, long patientID)
        {
            module.Fields["FK10020"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
        }

        private void ProcessRecordSDS(IModule module, long patientID)
        {
            module.Fields["FK20020"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
        }

        private void ProcessRecordNACRS(IModule module, long patientID)
        {
            module.Fields["FK30022"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
        }

        private void ProcessRecordCJRRH(IModule module, long patientID)
        {
            module.Fields["FK40121"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
        }

        private void ProcessRecordCJRRK(IModule module, long patientID)
        {
            module.Fields["FK50121"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
        }

        private void ProcessRecordVALREFEN(IModule module, long patientID)
        {
            module.Fields["FK100107"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
        }

        private void ProcessRecordCCRS(IModule module, long patientID)
        {
            module.Fields["FK200211"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
        }

        private void ProcessRecordIRRS(IModule module, long patientID)
        {
            module.Fields["FK700305"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
            // When FK704505 holds one fixed code, FK704506 is set to another fixed code; any other
            // value leaves FK704506 unchanged.
            if (module.Fields["FK704505"].FieldElements[1][eFieldValueKey.System] == "335522")
                module.Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335534";
        }

        private void ProcessRecordMHRS(IModule module, long patientID)
        {
            module.Fields["FK300103"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
        }

        private void ProcessRecordZENVAFEN(IModule module, long patientID)
        {
            module.Fields["FK400020"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
        }

        /// <summary>
        /// Sets FK12606 to "0", copies seven occurrence-1 fields from the second module (the master
        /// in ProcessClone) into module, then purges that second module; all reads finish before
        /// the purge.
        /// </summary>
        private void ProcessCloneDAD(IModule module, IModule clone)
        {
            module.Fields["FK12606"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK12604"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK12604"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK10015"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK10015"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK10016"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK10016"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK10017"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK10017"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK10009"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK10009"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK10018"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK10018"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK12607"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK12607"].FieldElements[1][eFieldValueKey.System];
            cRecordPurge.Execute(clone);
        }

        /// <summary>
        /// Same pattern as DAD with the SDS field keys: one reset, seven copies, then the purge.
        /// </summary>
        private void ProcessCloneSDS(IModule module, IModule clone)
        {
            module.Fields["FK22606"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK22604"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK22604"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK20015"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK20015"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK20016"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK20016"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK20017"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK20017"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK20009"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK20009"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK20018"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK20018"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK22607"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK22607"].FieldElements[1][eFieldValueKey.System];
            cRecordPurge.Execute(clone);
        }

        /// <summary>
        /// Same reset, copy and purge pattern with eight NACRS fields, plus a remapping of FK32916
        /// and FK32917 on module itself.
        /// </summary>
        private void ProcessCloneNACRS(IModule module, IModule clone)
        {
            module.Fields["FK32306"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK32304"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK30019"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK30019"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK30016"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK30016"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK30017"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK30017"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK30009"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK30009"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK30020"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK30020"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK30018"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK30018"].FieldElements[1][eFieldValueKey.System];

            // Occurrences 1 and 2 are remapped: "3" becomes "1" in both fields and "4" becomes "2"
            // in FK32917. The checks run in order, so a "3" turned into "1" is not matched again
            // by the "4" check.
            if (cCommonMethods.GetFieldElementSystem(module.Fields["FK32916"], 1) == "3")
                module.Fields["FK32916"].FieldElements[1][eFieldValueKey.System] = "1";
            if (cCommonMethods.GetFieldElementSystem(module.Fields["FK32917"], 1) == "3")
                module.Fields["FK32917"].FieldElements[1][eFieldValueKey.System] = "1";
            if (cCommonMethods.GetFieldElementSystem(module.Fields["FK32917"], 1) == "4")
                module.Fields["FK32917"].FieldElements[1][eFieldValueKey.System] = "2";

            if (cCommonMethods.GetFieldElementSystem(module.Fields["FK32916"], 2) == "3")
                module.Fields["FK32916"].FieldElements[2][eFieldValueKey.System] = "1";
            if (cCommonMethods.GetFieldElementSystem(module.Fields["FK32917"], 2) == "3")
                module.Fields["FK32917"].FieldElements[2][eFieldValueKey.System] = "1";
            if (cCommonMethods.GetFieldElementSystem(module.Fields["FK32917"], 2) == "4")
                module.Fields["FK32917"].FieldElements[2][eFieldValueKey.System] = "2";
            cRecordPurge.Execute(clone);
        }

        /// <summary>
        /// Resets FK102407 to "0", copies four fields from the second module, then purges it.
        /// </summary>
        private void ProcessCloneVALREFEN(IModule module, IModule clone)
        {
            module.Fields["FK102407"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK102404"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK102404"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK102302"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK102302"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK102303"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK102303"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK102304"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK102304"].FieldElements[1][eFieldValueKey.System];
            cRecordPurge.Execute(clone);
        }

        /// <summary>
        /// Same pattern for CCRS: one reset, four copies, then the purge.
        /// </summary>
        private void ProcessCloneCCRS(IModule module, IModule clone)
        {
            module.Fields["FK203506"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK203504"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK203504"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK203402"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK203402"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK203403"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK203403"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK200153"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK200153"].FieldElements[1][eFieldValueKey.System];
            cRecordPurge.Execute(clone);
        }

        /// <summary>
        /// Resets FK302706, copies five single fields, then merges the repeating FK302359
        /// occurrence by occurrence before purging the second module.
        /// </summary>
        private void ProcessCloneMHRS(IModule module, IModule clone)
        {
            module.Fields["FK302706"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK302704"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK302704"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK302601"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK302601"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK302602"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK302602"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK300113"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK300113"].FieldElements[1][eFieldValueKey.System];
            module.Fields["FK300112"].FieldElements[1][eFieldValueKey.System] = clone.Fields["FK300112"].FieldElements[1][eFieldValueKey.System];
            // For each occurrence of module's FK302359, the second module's value at the same
            // occurrence is copied only if that occurrence exists there and parses above zero.
            // With 3 occurrences on module and values "0" and "17" on the second, occurrence 1
            // keeps its value, occurrence 2 gets "17", and occurrence 3 is left alone.
            int iSourceCnt = clone.Fields["FK302359"].FieldElements.Count;
            foreach (IFieldElement element in module.Fields["FK302359"].FieldElements)
            {
                int iMasterOccurrence = element.OccurrenceNumber;
                if ((iMasterOccurrence <= iSourceCnt) && (cCommonMethods.ParseLong(clone.Fields["FK302359"].FieldElements[iMasterOccurrence][eFieldValueKey.System]) > 0))
                    element[eFieldValueKey.System] = clone.Fields["FK302359"].FieldElements[iMasterOccurrence][eFieldValueKey.System];
            }
            // The purge waits until the loop has read every occurrence.
            cRecordPurge.Execute(clone);
        }
    }
}
