using System;
using LORLANIX.Utility;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.Tools {
    /// <summary>
    /// Provides methods to clone a visit file from a source patient to a target patient.
    /// </summary>
    public class cCloneVisitFile{
        /// <summary>
        /// CoreController object to be used by the class
        /// </summary>
        private ICoreController CoreController { get; set; }
        /// <summary>
        /// RecordID of the cloned source module
        /// </summary>
        private long cloneID { get; set; }
        /// <summary>
        /// Creates a new instance of the class cCloneVisitfile
        /// </summary>
        /// <param name="coreController"></param>
        public cCloneVisitFile(ICoreController coreController){
            CoreController = coreController;
        }
        /// <summary>
        /// Executes this instance.
        /// </summary>
        /// <param name="auditID">Audit ID for chart management</param>
        /// <param name="moduleID">The module identifier.</param>
        /// <param name="recordID">The record identifier.</param>
        /// <returns></returns>
        public IModule Execute(Guid auditID, eModuleID moduleID,long recordID){
            // Overload without a patient: passing 0 skips the patient reassignment in
            // ProcessSource, so the source is only saved as a correction copy and removed.
            ProcessSource(auditID, moduleID, recordID,0);
            // The target is loaded again by the same record ID after the source was deleted, so it
            // reads whatever the record key now resolves to.
            return ProcessTarget(moduleID, recordID);
        }
        /// <summary>
        /// Executes this instance.
        /// </summary>
        /// <param name="auditID">Audit ID for chart management</param>
        /// <param name="moduleID">The module identifier.</param>
        /// <param name="recordID">The record identifier.</param>
        /// <param name="patientID">Source Patient ID</param>
        /// <returns></returns>
        public IModule Execute(Guid auditID, eModuleID moduleID, long recordID, long patientID){
            // Source must be processed first: ProcessSource sets cloneID, which
            // ProcessTargetRecordMHRS reads when resetting the target.
            ProcessSource(auditID,moduleID, recordID,patientID);
            return ProcessTarget(moduleID, recordID);
        }
        /// <summary>
        /// Processes the source file module by
        /// Retrieving the module
        /// Changing the audit flag
        /// Saving the module to the table CorrectedVisit
        /// Deleting the source module records
        /// </summary>
        /// <param name="auditID">Audit ID for chart management</param>
        /// <param name="moduleID">The module identifier.</param>
        /// <param name="recordID">The record identifier.</param>
        /// <param name="patientID">The patient identifier.</param>
        private void ProcessSource(Guid auditID,eModuleID moduleID,long recordID,long patientID){
            // The fetched module is already cloned, so its record key below is the key of the
            // copy, not recordID.
            IModule moduleSource = GetSourceVisit(moduleID, recordID);
            // Kept in a field because ProcessTarget runs later and needs the clone key for MHRS;
            // it is never reset between calls on the same instance.
            cloneID = moduleSource.ModuleDataAccess.RecordKey;
            // Zero or a negative patient ID leaves the patient reference untouched; module types
            // not listed in the switch are also left unchanged.
            if (patientID > 0){
                switch (moduleSource.ModuleElement.ModuleType){
                    case eModuleType.DAD:
                        ProcessSourceRecordDAD(moduleSource, patientID);
                        break;
                    case eModuleType.SDS:
                        ProcessSourceRecordSDS(moduleSource, patientID);
                        break;
                    case eModuleType.NACRS:
                        ProcessSourceRecordNACRS(moduleSource, patientID);
                        break;
                    case eModuleType.VALREFEN:
                        ProcessSourceRecordVALREFEN(moduleSource, patientID);
                        break;
                    case eModuleType.CCRS:
                        ProcessSourceRecordCCRS(moduleSource, patientID);
                        break;
                    case eModuleType.MHRS:
                        ProcessSourceRecordMHRS(moduleSource, patientID);
                        break;
                }
            }
            // The correction flag must be set before the save so the saved copy is stored as a
            // file correction.
            moduleSource.SetFileCorrection();
            cRecordSave.Execute(moduleSource);
            // The CCRS and MHRS deletes run before the general delete, all on the same module, so
            // type specific records go before the base record.
            cRecordDeleteCCRS.Execute(moduleSource);
            cRecordDeleteMHRS.Execute(moduleSource);
            cRecordDelete.Execute(moduleSource);
            cOperationAudit.Insert(CoreController.CoreControlDetail, moduleSource, 1, eOperation.Correct);
            // Links the audit to both the new clone key and the original record ID so the
            // correction can be traced from either side.
            cSaveChartManageAuditVisit.Execute(auditID,moduleSource.ModuleDataAccess.RecordKey, recordID, 1);
            // Close runs only if every step above succeeded; an exception leaves the module open.
            moduleSource.Close();
        }
        /// <summary>
        /// Processes the target file module by
        /// Retrieving the module
        /// Resetting the field values of the module.
        /// </summary>
        /// <param name="moduleID">The module identifier.</param>
        /// <param name="recordID">The record identifier.</param>
        /// <returns></returns>
        private IModule ProcessTarget(eModuleID moduleID, long recordID){
            IModule moduleTarget = GetTargetVisit(moduleID, recordID);
            switch (moduleTarget.ModuleElement.ModuleType){
                case eModuleType.DAD:
                    ProcessTargetRecordDAD(moduleTarget);
                    break;
                case eModuleType.SDS:
                    ProcessTargetRecordSDS(moduleTarget);
                    break;
                case eModuleType.NACRS:
                    ProcessTargetRecordNACRS(moduleTarget);
                    break;
                case eModuleType.VALREFEN:
                    ProcessTargetRecordVALREFEN(moduleTarget);
                    break;
                case eModuleType.CCRS:
                    ProcessTargetRecordCCRS(moduleTarget);
                    break;
                case eModuleType.MHRS:
                    ProcessTargetRecordMHRS(moduleTarget);
                    break;
            }
            return moduleTarget;
        }
       
        /// <summary>
        /// Retrieves the source module
        /// </summary>
        /// <param name="moduleID">Module Acronym</param>
        /// <param name="recordID">RecordID of the module</param>
        /// <returns></returns>
        private IModule GetSourceVisit(eModuleID moduleID, long recordID){
            IModule module = CoreController.GetModule(eModuleOwner.ChartManagement, moduleID);
            cRecordFill.Execute(module, recordID);
            module.Edit();
            // Cloning after Edit gives the module a new record key, so the following save writes a
            // copy instead of overwriting the original.
            module.ModuleDataAccess.Clone();
            return module;
        }
        /// <summary>
        /// Retrieves the Target module
        /// </summary>
        /// <param name="moduleID">Module Acronym</param>
        /// <param name="recordID">RecordID of the module</param>
        /// <returns></returns>
        private IModule GetTargetVisit(eModuleID moduleID, long recordID){
            IModule module = CoreController.GetModule(eModuleOwner.ChartManagement, moduleID);
            cRecordFill.Execute(module, recordID);
            module.Edit();
            return module;
        }
        /// <summary>
        /// Cases of the source DAD module in which the patient id must change
        /// </summary>
        /// <param name="module">DAD module of the bed occupancy</param>
        /// <param name="patientID">PatientID Reference</param>
        private void ProcessSourceRecordDAD(IModule module,long patientID){
            module.Fields["FK10020"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
        }
        /// <summary>
        /// Cases of the source SDS module in which the patient id must change
        /// </summary>
        /// <param name="module">SDS module of the bed occupancy</param>
        /// <param name="patientID">PatientID Reference</param>
        private void ProcessSourceRecordSDS(IModule module,long patientID){
            module.Fields["FK20020"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
        }
        /// <summary>
        /// Cases of the source NACRS module in which the patient id must change
        /// </summary>
        /// <param name="module">NACRS module of the bed occupancy</param>
        /// <param name="patientID">PatientID Reference</param>
        private void ProcessSourceRecordNACRS(IModule module,long patientID){
            module.Fields["FK30022"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
            // Element 1 and 2 are checked separately; a System value of "1" becomes "3" in the
            // Data slot.
            if (cCommonMethods.GetFieldElementSystem(module.Fields["FK32916"], 1) == "1") module.Fields["FK32916"].FieldElements[1][eFieldValueKey.System] = "3";
            if (cCommonMethods.GetFieldElementSystem(module.Fields["FK32917"], 1) == "1") module.Fields["FK32917"].FieldElements[1][eFieldValueKey.System] = "3";
            // Reads the System value, which the line above does not change, so "1" and "2" map
            // independently to "3" and "4".
            if (cCommonMethods.GetFieldElementSystem(module.Fields["FK32917"], 1) == "2") module.Fields["FK32917"].FieldElements[1][eFieldValueKey.System] = "4";

            if (cCommonMethods.GetFieldElementSystem(module.Fields["FK32916"], 2) == "1") module.Fields["FK32916"].FieldElements[2][eFieldValueKey.System] = "3";
            if (cCommonMethods.GetFieldElementSystem(module.Fields["FK32917"], 2) == "1") module.Fields["FK32917"].FieldElements[2][eFieldValueKey.System] = "3";
            if (cCommonMethods.GetFieldElementSystem(module.Fields["FK32917"], 2) == "2") module.Fields["FK32917"].FieldElements[2][eFieldValueKey.System] = "4";
        }
        /// <summary>
        /// Cases of the source CJRRH module in which the patient id must change
        /// </summary>
        /// <param name="module">CJRRH module of the bed occupancy</param>
        /// <param name="patientID">PatientID Reference</param>
        private void ProcessSourceRecordCJRRH(IModule module,long patientID){
            // Not reached from the switch in ProcessSource; no module type dispatches here.
            module.Fields["FK40121"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
        }
        /// <summary>
        /// Cases of the source CJRRK module in which the patient id must change
        /// </summary>
        /// <param name="module">CJRRK module of the bed occupancy</param>
        /// <param name="patientID">PatientID Reference</param>
        private void ProcessSourceRecordCJRRK(IModule module,long patientID){
            // Not reached from the switch in ProcessSource; no module type dispatches here.
            module.Fields["FK50121"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
        }
        /// <summary>
        /// Cases of the source VALREFEN module in which the patient id must change
        /// </summary>
        /// <param name="module">VALREFEN module of the bed occupancy</param>
        /// <param name="patientID">PatientID Reference</param>
        private void ProcessSourceRecordVALREFEN(IModule module,long patientID){
            module.Fields["FK100107"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
        }

        /// <summary>
        /// Cases of the source CCRS module in which the patient id must change
        /// </summary>
        /// <param name="module">CCRS module of the bed occupancy</param>
        /// <param name="patientID">PatientID Reference</param>
        private void ProcessSourceRecordCCRS(IModule module, long patientID){
            module.Fields["FK200211"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
        }

        /// <summary>
        /// Cases of the source MHRS module in which the patient id must change
        /// </summary>
        /// <param name="module">MHRS module of the bed occupancy</param>
        /// <param name="patientID">PatientID Reference</param>
        private void ProcessSourceRecordMHRS(IModule module, long patientID){
            module.Fields["FK300103"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
        }
        /// <summary>
        /// Cases of the target DAD module in which the value of fields change
        /// </summary>
        /// <param name="module">DAD module of the bed occupancy</param>
        private void ProcessTargetRecordDAD(IModule module){
            module.Fields["FK12606"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK12604"].FieldElements[1][eFieldValueKey.System] = "2081";
            module.Fields["FK12605"].FieldElements[1][eFieldValueKey.System] = "2091";
            // Null clears the value, whereas the empty string on the last line sets an empty one;
            // the two are kept distinct.
            module.Fields["FK10015"].FieldElements[1][eFieldValueKey.System] = null;
            module.Fields["FK10016"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK10017"].FieldElements[1][eFieldValueKey.System] = null;
            // Written to the System slot, not Data, unlike the other fields here.
            module.Fields["FK10009"].FieldElements[1][eFieldValueKey.System] = "O";
            module.Fields["FK10018"].FieldElements[1][eFieldValueKey.System] = null;
            module.Fields["FK12607"].FieldElements[1][eFieldValueKey.System] = "";
        }
        /// <summary>
        /// Cases of the target SDS module in which the value of fields change
        /// </summary>
        /// <param name="module">SDS module of the bed occupancy</param>
        private void ProcessTargetRecordSDS(IModule module){
            module.Fields["FK22606"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK22604"].FieldElements[1][eFieldValueKey.System] = "16081";
            module.Fields["FK22605"].FieldElements[1][eFieldValueKey.System] = "16091";
            module.Fields["FK20015"].FieldElements[1][eFieldValueKey.System] = null;
            module.Fields["FK20016"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK20017"].FieldElements[1][eFieldValueKey.System] = null;
            module.Fields["FK20009"].FieldElements[1][eFieldValueKey.System] = "O";
            module.Fields["FK20018"].FieldElements[1][eFieldValueKey.System] = null;
            module.Fields["FK22607"].FieldElements[1][eFieldValueKey.System] = "";
        }
        /// <summary>
        /// Cases of the target NACRS module in which the value of fields change
        /// </summary>
        /// <param name="module">NACRS module of the bed occupancy</param>
        private void ProcessTargetRecordNACRS(IModule module){
            module.Fields["FK32306"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] = "4001";
            module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] = "4011";
            module.Fields["FK30019"].FieldElements[1][eFieldValueKey.System] = null;
            module.Fields["FK30016"].FieldElements[1][eFieldValueKey.System] = null;
            module.Fields["FK30017"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK30009"].FieldElements[1][eFieldValueKey.System] = "1";
            module.Fields["FK30020"].FieldElements[1][eFieldValueKey.System] = null;
            module.Fields["FK30018"].FieldElements[1][eFieldValueKey.System] = "";
            // Only the NACRS module ID resets FK32916 and FK32917; other modules of NACRS type
            // keep those values.
            if (module.ModuleElement.ModuleID == eModuleID.CurrentNACRS3){
                // Elements are zeroed only when the system value parses to a positive number;
                // blank or non-numeric values are left alone.
                if (cCommonMethods.ParseIntegerNegative(cCommonMethods.GetFieldElementSystem(module.Fields["FK32916"], 1)) > 0) {
                    module.Fields["FK32916"].FieldElements[1][eFieldValueKey.System] = "0";
                    module.Fields["FK32917"].FieldElements[1][eFieldValueKey.System] = "0";
                }
                if (cCommonMethods.ParseIntegerNegative(cCommonMethods.GetFieldElementSystem(module.Fields["FK32916"], 2)) > 0) {
                    module.Fields["FK32916"].FieldElements[2][eFieldValueKey.System] = "0";
                    module.Fields["FK32917"].FieldElements[2][eFieldValueKey.System] = "0";
                }
            }
        }
        /// <summary>
        /// Cases of the target VALREFEN module in which the value of fields change
        /// </summary>
        /// <param name="module">VALREFEN module of the bed occupancy</param>
        private void ProcessTargetRecordVALREFEN(IModule module){
            module.Fields["FK102407"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK102404"].FieldElements[1][eFieldValueKey.System] = "9971";
            module.Fields["FK102405"].FieldElements[1][eFieldValueKey.System] = "9981";
            module.Fields["FK102302"].FieldElements[1][eFieldValueKey.System] = null;
            module.Fields["FK102303"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK102304"].FieldElements[1][eFieldValueKey.System] = null;
        }

        /// <summary>
        /// Cases of the target CCRS module in which the value of fields change
        /// </summary>
        /// <param name="module">CCRS module of the bed occupancy</param>
        private void ProcessTargetRecordCCRS(IModule module){
            module.Fields["FK203506"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK203504"].FieldElements[1][eFieldValueKey.System] = "27090";
            module.Fields["FK203505"].FieldElements[1][eFieldValueKey.System] = "27091";
            module.Fields["FK203402"].FieldElements[1][eFieldValueKey.System] = null;
            module.Fields["FK203403"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK200153"].FieldElements[1][eFieldValueKey.System] = "26055";
        }

        /// <summary>
        /// Cases of the target MHRS module in which the value of fields change
        /// </summary>
        /// <param name="module">MHRS module of the bed occupancy</param>
        private void ProcessTargetRecordMHRS(IModule module){
            module.Fields["FK302706"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK302704"].FieldElements[1][eFieldValueKey.System] = "312731";
            module.Fields["FK302705"].FieldElements[1][eFieldValueKey.System] = "312741";
            module.Fields["FK302601"].FieldElements[1][eFieldValueKey.System] = null;
            module.Fields["FK302602"].FieldElements[1][eFieldValueKey.System] = "0";
            module.Fields["FK300113"].FieldElements[1][eFieldValueKey.System] = "300052";
            // Without a clone key the MHRS target keeps its own link and child keys.
            if (cloneID > 0){
                module.Fields["FK300112"].FieldElements[1][eFieldValueKey.System] = cloneID.ToString();
                // Each element holding a positive key gets a fresh record key, so the target does
                // not reuse keys that belonged to the deleted source; zero or blank entries stay
                // as they are.
                foreach (IFieldElement element in module.Fields["FK302359"].FieldElements){
                    if (cCommonMethods.ParseLong(element[eFieldValueKey.System]) > 0){
                        element[eFieldValueKey.System] = LORLANIX.DataAccess.cDataAccess.GetInstance().GetNextRecordKey().ToString();
                    }
                }
            }
        }
    }
}
