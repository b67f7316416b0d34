using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Maintenance elements of the File Management tool (eMaintenanceWorkType.FileManagement: opened
    /// from the Tools menu, and again when a batch messages window closes): its tree lists the CIHI
    /// file work areas of the modules the user may submit, and each entry opens its File*CIHI_* work
    /// area. It edits no single record: the work area's settings are what it verifies and creates from,
    /// so it stands read (the Verify and Reports tools the work areas show stay unlocked). Declared
    /// nowhere: written from its callers (cLoadToolsWorkType, cDockWindowManager: constructor) and
    /// IMaintenanceElements.
    /// </summary>
    public class cFileCreateElements : IMaintenanceElements
    {
        internal cFileCreateElements(ICoreController coreController)
        {
            CoreController = coreController;
            UseMultipleWorkArea = false;

            MaintenanceWorkType = null;
            MaintenanceMenuNodes = new cFileCreateMenuNodes(coreController);
            RegionalLinks = null;
            HospitalLinks = null;
            MaintenanceMultipleList = new cMaintenanceMultipleList();
            MaintenanceValidate = null;

            Caption = "WinRecs Tools - File Management";
            Label = "File Management";

            OnUpdateRecordState(eMaintRecordState.Read);
        }

        public event UpdateMaintenanceStateEventHandler UpdateRecordState;
        public event MaintenanceTerminateEventHandler MaintenanceTerminate;

        public ICoreController CoreController { get; private set; }
        public bool UseMultipleWorkArea { get; private set; }
        public IMaintenanceWorkType MaintenanceWorkType { get; set; }
        public IMaintenanceMenuNodes MaintenanceMenuNodes { get; private set; }
        public cMaintenanceProfileLinks RegionalLinks { get; private set; }
        public cMaintenanceProfileLinks HospitalLinks { get; private set; }
        public cMaintenanceWorkAreaTypeAttributes MaintenanceWorkAreaTypeAttributes { get; set; }
        public cMaintenanceMultipleList MaintenanceMultipleList { get; set; }
        public IMaintenanceValidate MaintenanceValidate { get; private set; }
        public string Caption { get; private set; }
        public string Label { get; set; }
        public long RecordID { get { return 0; } }
        public eMaintRecordState RecordState { get; set; }

        public string this[string key]
        {
            get { return ""; }
            set { }
        }

        /// <summary>
        /// The work area of a file entry; an entry with no work area in this version answers null.
        /// </summary>
        public IMaintenanceWorkAreaType GetWorkAreaType(eMaintenanceWorkAreaType maintenanceWorkAreaType)
        {
            switch (maintenanceWorkAreaType)
            {
                case eMaintenanceWorkAreaType.FileDAD_CIHI_Error: return new FileImportErrorCIHI_DAD(this);
                case eMaintenanceWorkAreaType.FileDAD_CIHI_Correct: return new FileCorrectCIHI_DAD(this);
                case eMaintenanceWorkAreaType.FileDAD_CIHI_Delete: return new FileDeleteCIHI_DAD(this);
                case eMaintenanceWorkAreaType.FileDAD_CIHI_Separation: return new FileSeparationCIHI_DAD(this);
                case eMaintenanceWorkAreaType.FileSDS_CIHI_Institution: return new FileInstitutionCIHI_SDS(this);
                case eMaintenanceWorkAreaType.FileSDS_CIHI_Error: return new FileImportErrorCIHI_SDS(this);
                case eMaintenanceWorkAreaType.FileSDS_CIHI_Submit: return new FileSubmitCIHI_SDS(this);
                case eMaintenanceWorkAreaType.FileSDS_CIHI_Correct: return new FileCorrectCIHI_SDS(this);
                case eMaintenanceWorkAreaType.FileSDS_CIHI_Delete: return new FileDeleteCIHI_SDS(this);
                case eMaintenanceWorkAreaType.FileSDS_CIHI_Separation: return new FileSeparationCIHI_SDS(this);
                case eMaintenanceWorkAreaType.FileNACRS_CIHI_Facility: return new FileFacilityCIHI_NACRS(this);
                case eMaintenanceWorkAreaType.FileNACRS_CIHI_Error: return new FileImportErrorCIHI_NACRS(this);
                case eMaintenanceWorkAreaType.FileNACRS0_CIHI_Submit: return new FileSubmitCIHI_NACRS0(this);
                case eMaintenanceWorkAreaType.FileNACRS0_CIHI_CorrectDelete: return new FileCorrectDeleteCIHI_NACRS0(this);
                case eMaintenanceWorkAreaType.FileNACRS1_CIHI_Submit: return new FileSubmitCIHI_NACRS1(this);
                case eMaintenanceWorkAreaType.FileNACRS1_CIHI_CorrectDelete: return new FileCorrectDeleteCIHI_NACRS1(this);
                case eMaintenanceWorkAreaType.FileNACRS2_CIHI_Submit: return new FileSubmitCIHI_NACRS2(this);
                case eMaintenanceWorkAreaType.FileNACRS2_CIHI_CorrectDelete: return new FileCorrectDeleteCIHI_NACRS2(this);
                case eMaintenanceWorkAreaType.FileNACRS3_CIHI_Submit: return new FileSubmitCIHI_NACRS3(this);
                case eMaintenanceWorkAreaType.FileNACRS3_CIHI_CorrectDelete: return new FileCorrectDeleteCIHI_NACRS3(this);
                case eMaintenanceWorkAreaType.FileCCRS_CIHI_InsertUpdate: return new FileCIHI_CCRS(this);
                case eMaintenanceWorkAreaType.FileVALREFEN_CIHI_InsertUpdate: return new FileCIHI_VALREFEN(this);
                case eMaintenanceWorkAreaType.FileVALREFEN_CIHI_Contact: return new FileContactCIHI_VALREFEN(this);
                default: return null;
            }
        }

        public IMaintenanceWorkAreaType GetWorkAreaType(cMaintenanceWorkAreaTypeAttributes maintenanceWorkAreaTypeAttributes)
        {
            return null;
        }

        public void Clear()
        {
            OnUpdateRecordState(eMaintRecordState.Read);
        }

        public void New(long selectID)
        {
        }

        public void Fill(long recordID)
        {
        }

        public void Save()
        {
        }

        /// <summary>
        /// Every access check passes here; the menu nodes offer only the files the user may submit.
        /// </summary>
        public bool CheckAccess(eAccessCheck accessCheck)
        {
            return true;
        }

        public IQuerySearch GetQuerySearch()
        {
            return null;
        }

        public IQuerySearch GetQueryNew()
        {
            return null;
        }

        public void DefaultElements(IMaintenanceElements elements)
        {
        }

        public bool NeedsInterchangeIn()
        {
            return false;
        }

        public void Terminate()
        {
            MaintenanceTerminate?.Invoke();
        }

        private void OnUpdateRecordState(eMaintRecordState recordState)
        {
            RecordState = recordState;
            UpdateRecordState?.Invoke(recordState);
        }
    }

    /// <summary>
    /// The File Management tree: one heading per abstract type the user may submit, with its file
    /// work areas under it.
    /// </summary>
    internal class cFileCreateMenuNodes : IMaintenanceMenuNodes
    {
        public cFileCreateMenuNodes(ICoreController coreController)
        {
            CoreController = coreController;
        }

        private ICoreController CoreController { get; set; }

        public List<SmartItem> LoadMaintenanceMenuItems()
        {
            List<SmartItem> items = new List<SmartItem>();
            Add(items, eModuleID.CurrentDAD, "DAD", eMaintenanceWorkAreaType.FileDAD_CIHI_Error, eMaintenanceWorkAreaType.FileDAD_CIHI_Correct,
                eMaintenanceWorkAreaType.FileDAD_CIHI_Delete, eMaintenanceWorkAreaType.FileDAD_CIHI_Separation);
            Add(items, eModuleID.CurrentSDS, "SDS", eMaintenanceWorkAreaType.FileSDS_CIHI_Institution, eMaintenanceWorkAreaType.FileSDS_CIHI_Error,
                eMaintenanceWorkAreaType.FileSDS_CIHI_Submit, eMaintenanceWorkAreaType.FileSDS_CIHI_Correct, eMaintenanceWorkAreaType.FileSDS_CIHI_Delete,
                eMaintenanceWorkAreaType.FileSDS_CIHI_Separation);
            Add(items, eModuleID.CurrentNACRS0, "NACRS", eMaintenanceWorkAreaType.FileNACRS_CIHI_Facility, eMaintenanceWorkAreaType.FileNACRS_CIHI_Error,
                eMaintenanceWorkAreaType.FileNACRS0_CIHI_Submit, eMaintenanceWorkAreaType.FileNACRS0_CIHI_CorrectDelete,
                eMaintenanceWorkAreaType.FileNACRS1_CIHI_Submit, eMaintenanceWorkAreaType.FileNACRS1_CIHI_CorrectDelete,
                eMaintenanceWorkAreaType.FileNACRS2_CIHI_Submit, eMaintenanceWorkAreaType.FileNACRS2_CIHI_CorrectDelete,
                eMaintenanceWorkAreaType.FileNACRS3_CIHI_Submit, eMaintenanceWorkAreaType.FileNACRS3_CIHI_CorrectDelete);
            Add(items, eModuleID.CurrentCCRS_0A, "CCRS", eMaintenanceWorkAreaType.FileCCRS_CIHI_InsertUpdate);
            Add(items, eModuleID.CurrentVALREFEN_Admit, "VALREFEN", eMaintenanceWorkAreaType.FileVALREFEN_CIHI_InsertUpdate,
                eMaintenanceWorkAreaType.FileVALREFEN_CIHI_Contact);
            return items;
        }

        private void Add(List<SmartItem> items, eModuleID moduleID, string text, params eMaintenanceWorkAreaType[] workAreas)
        {
            if (CoreController.CoreControlDetail.UserModuleOperations[moduleID] == null ||
                CoreController.CoreControlDetail.UserModuleOperations[moduleID][eOperation.Submit] != eOperationAccess.Yes)
            {
                return;
            }
            SmartItem node = cCreateMaintenanceSmartItem.Execute(null, text, text, eMaintenanceWorkAreaType.None);
            foreach (eMaintenanceWorkAreaType workArea in workAreas)
            {
                cCreateMaintenanceSmartItem.Execute(node, workArea.ToString(), workArea.ToString().Replace('_', ' '), workArea);
            }
            items.Add(node);
        }
    }
}
