/*
 * Holds the editing state of one edit-engine record: the module, the record key and a keyed list
 * of maintenance elements. Its record-state value is pushed to every element whenever it changes.
 * Build resets and moves to Read, New passes through Read to New, Edit moves only from Read, and
 * Save saves every element and returns to Read.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public class cEditEngineEditor
    {
        private eMaintRecordState recordState;

        /// <summary>
        /// The element list must be assigned before RecordState, because the state setter iterates
        /// that list.
        /// </summary>
        internal cEditEngineEditor(ICoreController coreController)
        {
            CoreController = coreController;
            ModuleID = eModuleID.None;
            EditID = 0;
            EditEngineElementList = new cEditEngineElementList(coreController);
            RecordState = eMaintRecordState.Idle;
        }

        private ICoreController CoreController { get; set; }

        private LORLANIX.ClassInterfaces.eModuleID ModuleID { get; set; }

        private long EditID { get; set; }

        private cEditEngineElementList EditEngineElementList { get; set; }

        public eMaintRecordState RecordState
        {
            get
            {
                return recordState;
            }
            // Pushes the new state to every element already in the list; elements added later take
            // the current state in Include.
            private set
            {
                recordState = value;

                foreach (IMaintenanceElements element in EditEngineElementList)
                {
                    element.RecordState = value;
                }
            }
        }

        public IMaintenanceElements this[long key]
        {
            get
            {
                if (EditEngineElementList != null)
                {
                    return EditEngineElementList[key];
                }
                else
                    return null;
            }
            // The key is ignored: the value is filed under its own RecordID, and an existing entry
            // with that ID stays unchanged.
            set
            {
                if (EditEngineElementList != null)
                {
                    EditEngineElementList.Include(value);
                }
            }
        }

        public void Build(eModuleID moduleID, long recordKey)
        {
            this.Clear();
            this.ModuleID = moduleID;
            this.EditID = recordKey;
            RecordState = eMaintRecordState.Read;
        }

        /// <summary>
        /// Build clears the element list first, so New always starts with no elements.
        /// </summary>
        public void New(eModuleID moduleID, long recordKey)
        {
            Build(moduleID, recordKey);
            RecordState = eMaintRecordState.New;
        }

        public void Edit()
        {
            if (RecordState == eMaintRecordState.Read)
                RecordState = eMaintRecordState.Edit;
        }

        public void Save()
        {
            foreach (IMaintenanceElements mainElement in this.EditEngineElementList)
            {
                mainElement.Save();
            }

            RecordState = eMaintRecordState.Read;
        }

        public void Clear()
        {
            this.ModuleID = eModuleID.None;
            this.EditID = 0;

            EditEngineElementList.Clear();

            RecordState = eMaintRecordState.Idle;
        }

        public void Include(IMaintenanceElements maintenanceElements)
        {
            if (maintenanceElements == null)
                return;

            maintenanceElements.RecordState = RecordState;
            this[maintenanceElements.RecordID] = maintenanceElements;
        }

        public bool CheckAccess(eAccessCheck accessCheck)
        {
            return true;
        }
    }
}
