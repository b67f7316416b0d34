/*
 * Supplies the maintenance elements for chart management: a string dictionary of element values,
 * record state notification, and a mapping from the chosen chart work area (change, merge, unmerge
 * or relocate visits) to the object that carries it out. The work area objects receive this
 * instance, so the Label set while choosing them and the indexer values are shared with them. New,
 * Fill, Save and Terminate do nothing, the query getters return null, and CheckAccess grants every
 * check. cChartManageMenuNodes supplies the four menu items whose types GetWorkAreaType maps back
 * to work areas.
 */
using System.Collections.Generic;
using LORLANIX.BatchInterchange;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs
{
    public class cChartManagementElements : IMaintenanceElements
    {
        // <summary>
        // A Dictionary to hold the elements for this entity.
        // </summary>
        private Dictionary<string, string> dictionary;

        #region instatiate
        internal cChartManagementElements(ICoreController coreController)
        {
            this.CoreController = coreController;

            // Default
            this.UseMultipleWorkArea = false;
            // Apart from the menu nodes and an empty work area attribute set, nothing is
            // configured: no work type, profile links or validator.
            this.MaintenanceWorkType = null;
            this.MaintenanceMenuNodes = new cChartManageMenuNodes();
            this.RegionalLinks = null;
            this.HospitalLinks = null;
            this.MaintenanceWorkAreaTypeAttributes = new cMaintenanceWorkAreaTypeAttributes();
            this.MaintenanceValidate = null;

            this.Caption = "WinRecs Chart Management - Modify";
            this.Label = "Chart Management";

            // This runs inside the constructor, where no handler can yet be attached, so its only
            // effect is setting RecordState to None.
            this.OnUpdateRecordState(eMaintRecordState.None);

            this.dictionary = new Dictionary<string, string>();
        }
        #endregion

        #region events
        public event UpdateMaintenanceStateEventHandler UpdateRecordState;
        public event MaintenanceTerminateEventHandler MaintenanceTerminate;
        #endregion

        #region properties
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

        public long RecordID { get; private set; }
        
        public eMaintRecordState RecordState { get; set; }
        #endregion

        #region methods
        /// <summary>
        /// Reading a key that is not present returns an empty string instead of throwing. Writing
        /// first adds a missing key with an empty string, then stores the value only when it
        /// differs; for example, setting "A" to "x" on an empty dictionary adds "A" as "" and then
        /// replaces it with "x". A null key throws from the dictionary.
        /// </summary>
        public string this[string key]
        {
            get
            {
                if (dictionary.ContainsKey(key))
                {
                    return dictionary[key];
                }
                return "";
            } 
            set
            {
                if (!dictionary.ContainsKey(key))
                {
                    dictionary.Add(key, "");
                }
                if (dictionary[key] != value)
                {
                    dictionary[key] = value;
                }
            }
        }

        /// <summary>
        /// Label is set as a side effect just before each work area is built around this instance;
        /// an unlisted type returns null and leaves Label as it was.
        /// </summary>
        public IMaintenanceWorkAreaType GetWorkAreaType(eMaintenanceWorkAreaType maintenanceWorkAreaType)
        {
            switch(maintenanceWorkAreaType)
            {
                case eMaintenanceWorkAreaType.ChartChange:
                    this.Label = " Change Chart Number ";
                    return new ChartManageChange(this);
                case eMaintenanceWorkAreaType.ChartMerge:
                    this.Label = " Merge Charts ";
                    return new ChartManageMerge (this);
                case eMaintenanceWorkAreaType.ChartUnMerge:
                    // When the profile's DataEntryType parses as true, unmerge is refused: an
                    // error message is shown, the break is reached and null is returned, with
                    // Label unchanged.
                    if(cCommonMethods.ParseBoolean(this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DataEntryType)))
                    {
                        cShowMessageWindow.Execute(eMessageType.Error, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.ECE_ENHHNCEDCLIENTERROR]);
                    }
                    else
                    {
                        this.Label = " Unmerge Chart ";
                        return new ChartManageUnMerge(this);
                    }
                    break;
                case eMaintenanceWorkAreaType.ChartRelocateVisit:
                    this.Label = " Relocate Chart Visits ";
                    return new ChartManageRelocateVisit(this);
            }
            return null;
        }

        /// <summary>
        /// The attribute-based overload returns null for every input.
        /// </summary>
        public IMaintenanceWorkAreaType GetWorkAreaType(cMaintenanceWorkAreaTypeAttributes maintenanceWorkAreaTypeAttributes)
        {
            return null;
        }

        /// <summary>
        /// Only resets the record state to None and notifies listeners; values in the dictionary
        /// are kept.
        /// </summary>
        public void Clear()
        {
            this.OnUpdateRecordState(eMaintRecordState.None);
        }
        
        public void New(long selectID)
        {
            ;
        }

        public void Fill(long recordID)
        {
            ;
        }

        public void Save()
        {
            ;
        }
       
        /// <summary>
        /// Every access check is granted, whatever is asked.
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

        /// <summary>
        /// Copies each stored value into the other elements through their indexer, except the
        /// RecordID entry, so the target keeps its own record id. Each key comes from the
        /// dictionary itself, so reading it back through this indexer returns the stored value and
        /// never the empty fallback.
        /// </summary>
        public void DefaultElements(IMaintenanceElements elements)
        {
            foreach (var entry in dictionary)
            {
                if (entry.Key != "RecordID")
                {
                    elements[entry.Key] = this[entry.Key];
                }
            }
        }

        public bool NeedsInterchangeIn()
        {
            return false;
        }
        #endregion

        public void Terminate()
        {
        }

        #region protected 
        /// <summary>
        /// RecordState is assigned before the event fires, so handlers that read it already see the
        /// new state.
        /// </summary>
        protected void OnUpdateRecordState(eMaintRecordState recordState)
        {
            this.RecordState = recordState;
            if (this.UpdateRecordState != null)
            {
                this.UpdateRecordState(recordState);
            }
        }
        #endregion

    }

    internal class cChartManageMenuNodes : IMaintenanceMenuNodes
    {
        public cChartManageMenuNodes()
        {
        }

        public List<SmartItem> LoadMaintenanceMenuItems()
        {
            // Each item is keyed by the enum name text and carries the matching work area type,
            // which GetWorkAreaType turns into a work area. The first argument is null for all
            // four items.
            return new List<SmartItem>()
            {
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ChartChange.ToString(), "Change Chart Number" , eMaintenanceWorkAreaType.ChartChange),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ChartMerge.ToString(), "Merge Charts" , eMaintenanceWorkAreaType.ChartMerge),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ChartUnMerge.ToString(), "Unmerge Chart" , eMaintenanceWorkAreaType.ChartUnMerge),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ChartRelocateVisit.ToString(), "Relocate Visits" , eMaintenanceWorkAreaType.ChartRelocateVisit)
            };
        }
    }
}
