/*
 * Builds the batch grouper's menu tree: one top-level abstracting node whose children are the
 * module work areas the current user may open. Each child carries the work area type that
 * cBatchGrouperElements.GetWorkAreaType turns into a batch grouper. Access comes from the core
 * controller's per-module operation table and labels from its string resources.
 */
using System.Collections.Generic;

using LORLANIX.ClassInterfaces;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs
{
    internal class cBatchGrouperMenuNodes : IMaintenanceMenuNodes
    {
        public cBatchGrouperMenuNodes(ICoreController coreController)
        {
            CoreController = coreController;
        }
        #region Properties
        /// <summary>
        /// Source of the user's module operations and localized labels, read each time the menu is
        /// built.
        /// </summary>
        private ICoreController CoreController { get; set; }
        #endregion Properties
        /// <summary>
        /// The list always holds exactly one element, which is null when BuildAbstractingNode finds
        /// no permitted module.
        /// </summary>
        public List<SmartItem> LoadMaintenanceMenuItems()
        {
            List<SmartItem> items = new List<SmartItem>();

            items.Add(BuildAbstractingNode());

            return items;

        }

        private SmartItem BuildAbstractingNode() {
            SmartItem abstractingNode = null;

            // The parent is created with no parent of its own; the children below name it as their
            // parent, and its Items count at the end decides whether it is returned.
            abstractingNode = cCreateMaintenanceSmartItem.Execute(null, "Abst", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleAbstract], eMaintenanceWorkAreaType.None);

            // A module is listed unless its New operation access is exactly No; each child's key
            // is the name of its work area type.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentDAD][eOperation.New] != eOperationAccess.No) {
                cCreateMaintenanceSmartItem.Execute(abstractingNode, eMaintenanceWorkAreaType.CtrlFileDAD.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleDAD], eMaintenanceWorkAreaType.CtrlFileDAD);
            }

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentSDS][eOperation.New] != eOperationAccess.No) {
                cCreateMaintenanceSmartItem.Execute(abstractingNode, eMaintenanceWorkAreaType.CtrlFileSDS.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleSDS], eMaintenanceWorkAreaType.CtrlFileSDS);
            }

            // NACRS gets a single entry, shown if any one of three NACRS module IDs allows New,
            // and it always opens the CtrlFileNACRS3 work area.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS3][eOperation.New] != eOperationAccess.No ||
                    CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS1][eOperation.New] != eOperationAccess.No ||
                    CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS2][eOperation.New] != eOperationAccess.No) {
                cCreateMaintenanceSmartItem.Execute(abstractingNode, eMaintenanceWorkAreaType.CtrlFileNACRS3.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNACRS], eMaintenanceWorkAreaType.CtrlFileNACRS3);
            }

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentVALREFEN_Admit][eOperation.New] != eOperationAccess.No) {
                cCreateMaintenanceSmartItem.Execute(abstractingNode, eMaintenanceWorkAreaType.CtrlFileNRSA.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleVALREFEN], eMaintenanceWorkAreaType.CtrlFileNRSA);
            }

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentCCRS_0A][eOperation.New] != eOperationAccess.No) {
                cCreateMaintenanceSmartItem.Execute(abstractingNode, eMaintenanceWorkAreaType.CtrlFileCCRS0A.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCCRS], eMaintenanceWorkAreaType.CtrlFileCCRS0A);
            }

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentIRRS_01][eOperation.New] != eOperationAccess.No) {
                cCreateMaintenanceSmartItem.Execute(abstractingNode, eMaintenanceWorkAreaType.CtrlFileIRRS01.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleIRRS], eMaintenanceWorkAreaType.CtrlFileIRRS01);
            }

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentMHRSA][eOperation.New] != eOperationAccess.No) {
                cCreateMaintenanceSmartItem.Execute(abstractingNode, eMaintenanceWorkAreaType.CtrlFileMHRSA.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleMhrs], eMaintenanceWorkAreaType.CtrlFileMHRSA);
            }

            // Returns null rather than an empty parent, for example when every check above finds
            // No access.
            return (abstractingNode.Items.Count == 0) ? null : abstractingNode;
        }
    }
}
