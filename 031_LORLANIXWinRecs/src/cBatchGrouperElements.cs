/*
 * Supplies the maintenance-screen description of the batch grouper tool: its caption, a menu node
 * builder and a factory that maps a chosen work area type to a module-specific batch grouper work
 * area, updating Label to match. Most record-oriented interface members return fixed values or do
 * nothing, so the state it keeps is what the constructor sets, the Label and the RecordState
 * reported through UpdateRecordState.
 */
using System;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public class cBatchGrouperElements : IMaintenanceElements
    {
        /// <summary>
        /// Starts in the None record state; the event raised there cannot reach any handler yet,
        /// since none can be attached before construction ends, so only RecordState changes.
        /// </summary>
        internal cBatchGrouperElements(ICoreController coreController)
        {
            CoreController = coreController;
            UseMultipleWorkArea = false;

            MaintenanceWorkType = null;
            // The menu nodes share this core controller, which they use for access checks and
            // label text.
            MaintenanceMenuNodes = new cBatchGrouperMenuNodes(coreController);
            RegionalLinks = null;
            HospitalLinks = null;
            MaintenanceMultipleList = new cMaintenanceMultipleList();
            MaintenanceValidate = null;

            Caption = "WinRecs Tools - Batch Grouper";
            Label = "Batch Grouper";

            OnUpdateRecordState(eMaintRecordState.None);
        }
        #region Events and Event Handling
        public event UpdateMaintenanceStateEventHandler UpdateRecordState;
        public event MaintenanceTerminateEventHandler MaintenanceTerminate;
        #endregion
        #region IMaintenanceElements Implementation
        public ICoreController CoreController { get; private set; }
        public bool UseMultipleWorkArea { get; private set; }

        public IMaintenanceWorkType MaintenanceWorkType { get; set; }
        public IMaintenanceMenuNodes MaintenanceMenuNodes { get; private set; }

        public cMaintenanceProfileLinks RegionalLinks { get; private set; }
        public cMaintenanceProfileLinks HospitalLinks { get; private set; }
        public cMaintenanceWorkAreaTypeAttributes MaintenanceWorkAreaTypeAttributes { get; set; }

        public cMaintenanceMultipleList MaintenanceMultipleList { get; set; }
        public IMaintenanceValidate MaintenanceValidate { get; private set; }

        public String Caption { get; private set; }

        public String Label { get; set; }


        /// <summary>
        /// Always reads 0; the setter discards any value.
        /// </summary>
        public long RecordID
        {
            get { return 0; }
            private set { }
        }

        public eMaintRecordState RecordState { get; set; }

        /// <summary>
        /// Every key reads as an empty string and writes are discarded.
        /// </summary>
        public string this[string key] {
            get { return ""; }
            set { }
        }

        /// <summary>
        /// Each listed work area type sets Label before returning its work area, so Label reflects
        /// the last type requested; an unlisted type returns null and leaves Label unchanged.
        /// </summary>
        public IMaintenanceWorkAreaType GetWorkAreaType(eMaintenanceWorkAreaType maintenanceWorkAreaType)
        {

            switch(maintenanceWorkAreaType)
            {
                case eMaintenanceWorkAreaType.CtrlFileDAD:
                    Label = "DAD Batch Grouper";
                    return new BatchGrouper(this);
                case eMaintenanceWorkAreaType.CtrlFileSDS:
                    Label = "SDS Batch Grouper";
                    return new BatchGrouperSDS(this);
                case eMaintenanceWorkAreaType.CtrlFileNACRS3:
                    Label = "NACRS Batch Grouper";
                    return new BatchGrouperNACRS(this);
                case eMaintenanceWorkAreaType.CtrlFileNRSA:
                    Label = "VALREFEN Batch Grouper";
                    return new BatchGrouperVALREFEN(this);
                case eMaintenanceWorkAreaType.CtrlFileCCRS0A:
                    Label = "MDS 2.0 Batch Grouper";
                    return new BatchGrouperCCRS(this);
                case eMaintenanceWorkAreaType.CtrlFileIRRS01:
                    Label = "IRRS Batch Grouper";
                    return new BatchGrouperIRRS(this);
                case eMaintenanceWorkAreaType.CtrlFileMHRSA:
                    Label = "MHRS Batch Grouper";
                    return new BatchGrouperMHRS(this);
                default:
                    return null;
            }
        }

        public IMaintenanceWorkAreaType GetWorkAreaType(cMaintenanceWorkAreaTypeAttributes maintenanceWorkAreaTypeAttributes)
        {
            return null;
        }

        /// <summary>
        /// Only resets the state to None and notifies listeners; no other member is touched.
        /// </summary>
        public void Clear()
        {
            OnUpdateRecordState(eMaintRecordState.None);
        }

        public void New(Int64 selectID)
        {

        }

        public void Fill(Int64 recordID)
        {

        }

        public void Save()
        {

        }

        /// <summary>
        /// Grants every access check without looking at accessCheck.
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

        }
        #endregion

        #region Private Methods

        /// <summary>
        /// RecordState is assigned before listeners are notified, so a handler reading it sees the
        /// new value.
        /// </summary>
        protected void OnUpdateRecordState(eMaintRecordState recordState)
        {
            RecordState = recordState;

            UpdateRecordState?.Invoke(recordState);
        }

        private void OnMaintenanceTerminate()
        {
            MaintenanceTerminate?.Invoke();
        }

        #endregion
    }
}
