/*
 * Builds a tree of menu nodes for the purge and recover grids, in three branches (chart
 * maintenance, abstracting and clinical), holding only the modules the current user may use. Each
 * Build method makes a root node with no parent and adds a child node for each module whose access
 * in the controller's UserModuleOperations table is anything other than No. If no child was added,
 * the method returns null. TypeItems calls the three builders in a fixed order, and AddNode
 * creates every node and tags it with its module id. The access table and the label strings are
 * read again on each call, so building again reflects the access the controller holds at that
 * time.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;

namespace LORLANIX.WinRecs
{
    // SUPPORT CLASS - Build Tree Collection for Purge and Recover Grids
    internal class cPurgeRecoverMenuNodes
    {
        /// <summary>
        /// The Build methods read this controller on every call, so it must be set before TypeItems
        /// is called.
        /// </summary>
        public cPurgeRecoverMenuNodes(ICoreController coreController)
        {
            this.CoreController = coreController;
        }

        /// <summary>
        /// Supplies both the localized labels shown on the nodes and the per-module, per-operation
        /// access levels that decide which nodes appear.
        /// </summary>
        ICoreController CoreController { get; set; }

        /// <summary>
        /// The list always has three entries in this order, but any of them is null when that
        /// branch has no permitted children, so consumers must skip null entries.
        /// </summary>
        public List<SmartItem> TypeItems()
        {
            return new List<SmartItem>() { BuildChartMaintNode(), BuildAbstractingNode(), BuildClinicalNode() };
        }

        private SmartItem BuildChartMaintNode()
        {
            // The root is tagged ModuleIdUnknown, which tells it apart from the module-tagged
            // leaves. It stays unattached until TypeItems puts it in the list.
            SmartItem item = AddNode(null, "ChartMaint", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StringResourceLabelChartMaint], eModuleID.ModuleIdUnknown);

            // Each check passes for any access level other than No. This one tests Read access,
            // while some later checks test Edit access.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ModuleIdSummary][eOperation.Read] != eOperationAccess.No) //Summary
                AddNode(item, eModuleID.ModuleIdSummary.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StringResourceLabelDeletedSummaryDetails], eModuleID.ModuleIdSummary);
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ModuleIdDeletedEncounters][eOperation.Read] != eOperationAccess.No) //Encounter
                AddNode(item, eModuleID.ModuleIdDeletedEncounters.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StringResourceLabelDeletedEncounters], eModuleID.ModuleIdDeletedEncounters);
            // This node is shown when the user has Edit access to PSR monitoring, and its tag is
            // ModulePSRMonitoring.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ModulePSRMonitoring][eOperation.Edit] != eOperationAccess.No) //Operations Monitor
                AddNode(item, eModuleID.ModuleIdDeletedEncounters.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StringResourceLabelViewPSRDetails], eModuleID.ModulePSRMonitoring);
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ModuleIdDisclosureItem][eOperation.Read] != eOperationAccess.No) //Disclosed Patient Monitor
                AddNode(item, eModuleID.ModuleIdDisclosureItem.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StringResourceLabelDisclosedPatients], eModuleID.ModuleIdDisclosureItem);

            // When every check fails, the root built above is dropped and null goes to TypeItems.
            // For example, a user with No access to all four modules gets no chart maintenance
            // branch.
            return item.Items.Count > 0 ? item : null; //rtn null if no items
        }

        private SmartItem BuildAbstractingNode()
        {
            SmartItem item = AddNode(null, "Abst", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Abstracting], eModuleID.ModuleIdUnknown);

            // The four Read checks are joined with OR, so one permitted module is enough to add a
            // single node tagged ModuleMaintenanceUtility. For example, a user with only Aging
            // Read access still gets this node.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ModuleMaintenanceUtilityABSAccess][eOperation.Read] != eOperationAccess.No ||
                CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ModuleMaintenanceUtilityUABSAccess][eOperation.Read] != eOperationAccess.No ||
                CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ModuleMaintenanceUtilityAgingAccess][eOperation.Read] != eOperationAccess.No ||
                CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ModuleMaintenanceUtility][eOperation.Read] != eOperationAccess.No) //ARS
                AddNode(item, eModuleID.ModuleMaintenanceUtility.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StringResourceLabelTimelineEditor], eModuleID.ModuleMaintenanceUtility);
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ModuleCCE][eOperation.Read] != eOperationAccess.No) //CCE
                AddNode(item, eModuleID.ModuleCCE.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StringResourceLabelCCE], eModuleID.ModuleCCE);
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ModuleCDI][eOperation.Read] != eOperationAccess.No) //CDI
                AddNode(item, eModuleID.ModuleCDI.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StringResourceLabelCDI], eModuleID.ModuleCDI);
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ModuleSTPI][eOperation.Read] != eOperationAccess.No) //STPI
                AddNode(item, eModuleID.ModuleSTPI.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StringResourceLabelSTPI], eModuleID.ModuleSTPI);
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ModuleOASAccess][eOperation.Read] != eOperationAccess.No) //OAS
                AddNode(item, eModuleID.ModuleOASAccess.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StringResourceLabelOAS], eModuleID.ModuleOASAccess);
            // DA is tested for Edit access, while the other abstracting modules are tested for
            // Read access.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ModuleDA][eOperation.Edit] != eOperationAccess.No) //DA
                AddNode(item, eModuleID.ModuleDA.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StringResourceLabelDA], eModuleID.ModuleDA);

            return item.Items.Count > 0 ? item : null; //rtn null if no items
        }

        private SmartItem BuildClinicalNode()
        {
            // Every clinical child below is tested for Edit access, not Read.
            SmartItem item = AddNode(null, "Clinic", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Clinical], eModuleID.ModuleIdUnknown);

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ModuleACMPAccess][eOperation.Edit] != eOperationAccess.No) //ACMP
                AddNode(item, eModuleID.ModuleACMPAccess.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StringResourceLabelACMP], eModuleID.ModuleACMPAccess);
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ModuleCriteriaAccess][eOperation.Edit] != eOperationAccess.No) //Criteria
                AddNode(item, eModuleID.ModuleCriteriaAccess.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StringResourceLabelCriteria], eModuleID.ModuleCriteriaAccess);
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ModuleSummary][eOperation.Edit] != eOperationAccess.No) //Interim Plans
                AddNode(item, eModuleID.ModuleSummary.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StringResourceLabelInterimPlan], eModuleID.ModuleSummary);
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ModulePSR][eOperation.Edit] != eOperationAccess.No) //PSR
                AddNode(item, eModuleID.ModulePSR.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StringResourceLabelPSR], eModuleID.ModulePSR);
            // Edit access to any one of the three Recs modules adds one node, and it is always
            // tagged ModuleRecsOperations, whichever module allowed it.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ModuleRecsOperations][eOperation.Edit] != eOperationAccess.No ||
                CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ModuleRecsDeductions][eOperation.Edit] != eOperationAccess.No ||
                CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ModuleRecsAlerts][eOperation.Edit] != eOperationAccess.No) //Recs
                AddNode(item, eModuleID.ModuleRecsOperations.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StringResourceLabelRecs], eModuleID.ModuleRecsOperations);

            return item.Items.Count > 0 ? item : null; //rtn null if no items
        }

        /// <summary>
        /// Only text, nodeType and parent affect the node that is built.
        /// </summary>
        private SmartItem AddNode(SmartItem parent, string name, string text, eModuleID nodeType)
        {
            // The display text comes from the string resource chosen by the caller, so the label
            // follows the controller's resource strings.
            Node node = new Node(text);
            // The Tag holds the eModuleID: ModuleIdUnknown on branch roots and the specific module
            // on leaves.
            node.Tag = nodeType;
            // With a null parent the node is returned detached, which is how roots are made.
            // Children are attached at once, so parent.Items.Count works as the empty test used by
            // the Build methods.
            if (parent != null) parent.Items.Add(node);
            return node;
        }
    }
}
