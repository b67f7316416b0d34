using System;
using System.Data.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.Tools
{
    public delegate void ChartManageProgressUpdateMaximumEvent(int maximum);
    public delegate void ChartManageProgressUpdateValueEvent(int value);

    /// <summary>
    /// The base chart manage class.
    /// </summary>
    public abstract class cChartManage
    {
        #region Privates, Events and Constructors

        /// <summary>
        /// Base chart manage constructor.
        /// </summary>
        public cChartManage(eChartManageType chartManageType, ICoreController coreController)
        {
            ChartManageType = chartManageType;

            CoreController = coreController;
            VisitElements = new cVisitElements(coreController);

            ReLocateElements = new cVisitElements(coreController);
            UnMergeElements = new cUnMergeElements(coreController);

            SourceID = 0;
            SourceChart = "";
            TargetID = 0;
            TargetChart = "";

            AuditID = Guid.Empty;

            MasterID = 0;
            CloneID = 0;
            UnDoState = 0;

            CloneChartFile = new cCloneChartFile(coreController);
            CloneVisitFile = new cCloneVisitFile(coreController);
        }

        /// <summary>
        /// Protected instance of the cCloneChartFile class.
        /// </summary>
        protected cCloneChartFile CloneChartFile { get; set; }

        /// <summary>
        /// Protected instance of the cCloneVisitFile class.
        /// </summary>
        protected cCloneVisitFile CloneVisitFile { get; set; }

        /// <summary>
        /// Protected instance of the cMergeAudit class.
        /// </summary>
        protected cMergeAudit MergeAudit { get; set; }

        /// <summary>
        /// Protected TargetRegionPatientID for ChartManageChangerClinical. 
        /// </summary>
        protected string TargetRegionPatientID { get; set; }

        /// <summary>
        /// Protected TargetFixLengthChart for ChartManageChange.
        /// </summary>
        protected string TargetFixLengthChart { get; set; }

        /// <summary>
        /// The method to determine if the user has access CPI
        /// </summary>
        private bool HasUserAccessCPI()
        {
            return true;
        }

        /// <summary>
        /// The method to determine if the user has access Visit
        /// </summary>
        private bool HasUserAccessVisit()
        {
            return true;
        }

        /// <summary>
        /// The method to determine if the user has access ReLocate
        /// </summary>
        private bool HasUserAccessReLocate()
        {
            return true;
        }

        /// <summary>
        /// The method to determine if the user has access UnMerge
        /// </summary>
        private bool HasUserAccessUnMerge()
        {
            return true;
        }

        #endregion Privates, Events and Constructors

        #region Public Variables

        /// <summary>
        /// Readonly ChartManageType variable of eChartManageType.
        /// </summary>
        public eChartManageType ChartManageType { get; private set; }

        /// <summary>
        /// Public ICoreController property.
        /// </summary>
        public ICoreController CoreController { get; protected set; }

        /// <summary>
        /// Public IProfile property.
        /// </summary>
        public IProfile Profile { get; protected set; }

        /// <summary>
        /// Public VisitElements property contains a list of SQLIntegrated calls using:
        /// - ModuleType
        /// - RecordID
        /// - UniqID
        /// - PatientID
        /// - Discharge
        /// - ReSend
        /// - Revisable
        /// - Message
        /// - Alert
        /// - Restricted
        /// - Certified
        /// - Synched
        /// - Flagged
        /// </summary>
        public cVisitElements VisitElements { get; protected set; }

        /// <summary>
        /// Public ReLocateElements property.
        /// </summary>
        public cVisitElements ReLocateElements { get; set; }

        /// <summary>
        /// Public UnMergeElements property.
        /// </summary>
        public cUnMergeElements UnMergeElements { get; set; }

        /// <summary>
        /// Public SourceID variable.
        /// </summary>
        public long SourceID { get; protected set; }

        /// <summary>
        /// Public SourceChart variable.
        /// </summary>
        public string SourceChart { get; protected set; }

        /// <summary>
        /// Public TargetID variable.
        /// </summary>
        public long TargetID { get; protected set; }

        /// <summary>
        /// Public TargetChart variable.
        /// </summary>
        public string TargetChart { get; protected set; }

        /// <summary>
        /// Public AuditID property.
        /// </summary>
        public Guid AuditID { get; protected set; }

        /// <summary>
        /// Public MasterID variable.
        /// </summary>
        public long MasterID { get; set; }

        /// <summary>
        /// Public CloneID variable.
        /// </summary>
        public long CloneID { get; set; }

        /// <summary>
        /// Public variable.
        /// </summary>
        public int UnDoState { get; set; }

        #endregion Public Variables

        #region Public Methods

        /// <summary>
        /// The method to set the source chart (ID and number).
        /// </summary>
        /// <param name="sourceID">the source chart patient id.</param>
        /// <param name="sourceChart">The source chart number.</param>
        public virtual void SetSourceChart(long sourceID, string sourceChart)
        {
            SetCharts(sourceID, sourceChart, TargetID, TargetChart);
        }

        /// <summary>
        /// The method to set the target chart (ID and number).
        /// </summary>
        /// <param name="targetID">the target chart patient id.</param>
        /// <param name="targetChart">The target chart number.</param>
        public virtual void SetTargetChart(long targetID, string targetChart)
        {
            SetCharts(SourceID, SourceChart, targetID, targetChart);
        }

        /// <summary>
        /// The virtual method to set the charts and build the VisitElements through a list of SQLIntegrated calls.
        /// Method attempt to upper both the source chart and target chart before passing to this method ...
        /// </summary>
        /// <param name="sourceID">the source chart patient id</param>
        /// <param name="sourceChart">The source chart number.</param>
        /// <param name="targetID">the target chart patient id.</param>
        /// <param name="targetChart">The target chart number.</param>
        public virtual void SetCharts(long sourceID, string sourceChart, long targetID, string targetChart)
        {
            SourceID = sourceID;
            SourceChart = sourceChart.ToUpper();

            TargetID = targetID;
            TargetChart = targetChart.ToUpper();

            // VisitElements is rebuilt from the two patient IDs on every call. Setting the source
            // and then the target therefore builds the list twice, and the last call decides its
            // contents.
            VisitElements.Build(SourceID, TargetID);

            // Both progress values are reset to zero so that a listener does not keep showing a
            // bar from an earlier run after the charts change.
            OnChartManageProgressUpdateValue(0);
            OnChartManageProgressUpdateMaximum(0);
        }

        /// <summary>
        /// Virtual method SetMergeAudit.
        /// </summary>
        /// <param name="auditID"></param>
        public virtual void SetMergeAudit(Guid auditID)
        {
        }

        /// <summary>
        /// The virtual method to determine if the chart manage class has a valid source chart - SourceID > 0.
        /// </summary>
        /// <returns>The boolean representation of the patientID.</returns>
        public virtual bool HasValidSourceChart()
        {
            if (SourceID <= 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The virtual method to determine if the chart manage class has a valid target chart - TargetID > 0.
        /// </summary>
        /// <returns>The boolean representation of the patientID.</returns>
        public virtual bool HasValidTargetChart()
        {
            if (TargetID <= 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The virtual method to determine if the user has access to all the Chart Manage options.
        /// </summary>
        /// <returns>The boolean representation of access.</returns>
        public virtual bool HasUserAccess()
        {
            // Access is granted only when all four checks pass. Any single false result denies
            // every chart manage option.
            if (!HasUserAccessCPI() || !HasUserAccessVisit() || !HasUserAccessReLocate() || !HasUserAccessUnMerge())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The virtual method to determine if the source chart has any clinical visits, 
        /// eModuleType == NacrsClin / DadClin / SdsClin.
        /// </summary>
        /// <returns>The boolean representation of CLIN visits for the source chart.</returns>
        public virtual bool HasClinicalVisits()
        {
            // A null or empty visit list is treated as having no clinical visits rather than
            // raising an error.
            if (VisitElements == null || VisitElements.Count == 0)
            {
                return false;
            }

            foreach (cVisitElement visitElement in VisitElements)
            {
                eModuleType moduleType = cCommonMethods.ParseEnum(visitElement[eVisitElement.ModuleType], eModuleType.None);

                // Only rows owned by the source patient count. Rows built for the target patient
                // are skipped even when they are clinical modules.
                if (cCommonMethods.ParseLong(visitElement[eVisitElement.PatientID]) == SourceID)
                {
                    // Any one DadClin, NacrsClin or SdsClin visit is enough to return true. All
                    // other module types fall through to the next row.
                    switch (moduleType)
                    {
                        case eModuleType.DAD:
                            return true;

                        case eModuleType.NACRS:
                            return true;

                        case eModuleType.SDS:
                            return true;

                        default:
                            continue;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The virtual method to determine if the source chart a has same PatientID as the target chart, SourceID == TargetID.
        /// </summary>
        /// <returns>The boolean representation of similar SourceID == TargetID.</returns>
        public virtual bool HasSameChart()
        {
            // When both IDs are zero, for example before any chart has been set, they still
            // compare equal and this returns true.
            if (SourceID == TargetID)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The virtual method to determine if the source chart already has merge invoked on it.
        /// </summary>
        /// <returns>The boolean representation of merge.</returns>
        public virtual bool HasMergeSourceChart()
        {
            // Only a flag value of exactly 1 counts as merged. Any other value returned by the
            // lookup is treated as not merged.
            if (cAccessChartMergeFlag.Execute(SourceID) == 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The virtual method to determine if the target chart already has merge invoked on it.
        /// </summary>
        /// <returns>The boolean representation of merge.</returns>
        public virtual bool HasMergeTargetChart()
        {
            if (cAccessChartMergeFlag.Execute(TargetID) == 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The virtual method to determine if the source chart already has a chart lock on it.
        /// </summary>
        /// <returns>The boolean representation of a chart lock.</returns>
        public virtual bool HasLockSourceChart()
        {
            if (cAccessChartLock.Execute(SourceID))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The virtual method to determine if the target chart already has a chart lock on it.
        /// </summary>
        /// <returns>The boolean representation of a chart lock.</returns>
        public virtual bool HasLockTargetChart()
        {
            if (cAccessChartLock.Execute(TargetID))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The virtual method to determine if the UnMergeUndoState is invalid, 
        /// could be due to an unproccessed queued UnDo.
        /// </summary>
        /// <returns>The boolean representation of valid the UnMerge UndoState.</returns>
        public virtual bool HasInvalidUnMergeUndo()
        {
            // UnDoState 2 is the only value this check treats as an invalid undo. It starts at 0
            // in the constructor and is set by callers.
            if (UnDoState == 2)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The virtual method to determine if the UnMergeUndoState is invalid, 
        /// could be due to no CPI2 reference to PatientID nor CPI2 PatientID to ChartID.
        /// </summary>
        /// <returns>The boolean representation of valid the UnMerge UndoState.</returns>
        public virtual bool HasInvalidUnMergeFile()
        {
            // UnDoState 3 marks the invalid unmerge file case. Because states 2 and 3 are separate
            // values, at most one of these two checks is true at a time.
            if (UnDoState == 3)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The virtual method to determine if the source chart has visits.
        /// </summary>
        /// <returns>The boolean representation of visits for the source chart.</returns>
        public virtual bool HasSourceVisits()
        {
            return true;
        }

        /// <summary>
        /// The virtual method to determine if the Source Chart has any invalid HospitalLink on any Visits.
        /// </summary>
        /// <returns>The boolean representation of any invalid HospitalLink.</returns>
        public virtual bool HasInvalidVisitHospitalLink(IUser user)
        {
            // A chart hospital link of 0, or a user with no hospital profile links, skips the
            // visit count and reports no invalid link.
            long hospitalLink = cAccessChartHospitalLink.Execute(SourceID);

            if (user.UserHospitalProfileLinks.Count == 0 || hospitalLink == 0)
            {
                return false;
            }

            if (cAccessVisitHospitalLinkCount.Execute(SourceID, hospitalLink) > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The virtual method to determine if the Charts will create a Visit Duplicate.
        /// </summary>
        /// <returns>The boolean representation of any Matched Visit Duplicates.</returns>
        public virtual bool HasVisitDuplicates()
        {
            // Any count above zero means moving the source visits onto the target would match an
            // existing visit.
            if (cAccessVisitDuplicateCount.Execute(SourceID, TargetID) > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The virtual method to determine if the we build any invalid Visit XML files.
        /// </summary>
        /// <returns>The boolean representation of any invalid Visit XML files.</returns>
        public virtual bool HasVisitFileCreate()
        {
            if (cAccessVisitFileCreateCount.Execute(SourceID) > 0)
            {
                return true;
            }

            return false;
        }

        #endregion Public Methods


        #region Events

        /// <summary>
        /// Listeners are optional. The null check lets progress be reported when nobody has
        /// subscribed.
        /// </summary>
        protected virtual void OnChartManageProgressUpdateMaximum (int maximum)
        {
            if (ChartManageProgressUpdateMaximum != null)
            {
                ChartManageProgressUpdateMaximum(maximum);
            }
        }

        /// <summary>
        /// Progress values are expected to stay within the last maximum raised through
        /// OnChartManageProgressUpdateMaximum.
        /// </summary>
        protected virtual void OnChartManageProgressUpdateValue (int value)
        {
            if (ChartManageProgressUpdateValue != null)
            {
                ChartManageProgressUpdateValue(value);
            }
        }

        #endregion Events

        /// <summary>
        /// The virtual method to execute the chart manage.
        /// </summary>
        /// <returns>The boolean representation of a successful executed process.</returns>
        public abstract bool Execute();

        /// <summary>
        /// The ChartManageProgressUpdateMaximumEvent event override EventHandler to pass a integer argument.
        /// </summary>
        public event ChartManageProgressUpdateMaximumEvent ChartManageProgressUpdateMaximum;

        /// <summary>
        /// The ChartManageProgressUpdateValueEvent event override EventHandler to pass a integer argument.
        /// </summary>
        public event ChartManageProgressUpdateValueEvent ChartManageProgressUpdateValue;
    }
}
