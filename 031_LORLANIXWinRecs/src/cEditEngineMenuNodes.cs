/*
 * Builds the engine-edit part of the Maintenance menu as a tree of Xceed SmartUI items.
 * LoadMaintenanceMenuItems calls one builder per top-level group (CPI, DAD, SDS, NACRS, CJRR), and
 * NACRS and CJRR each call two sub-group builders. A leaf builder adds its three children
 * (expression conditions, logical conditions, edits) only when the user's Read access to its
 * module is not No. Every builder returns null when its node has no children, so empty groups are
 * dropped all the way up. The only shared state is the core controller, which is read for the
 * user's module permissions.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Keeps no state besides the controller, and each call to LoadMaintenanceMenuItems creates a
    /// fresh set of item objects.
    /// </summary>
    class cEditEngineMenuNodes : IMaintenanceMenuNodes
    {
        /// <summary>
        /// Class contructor. Store Core Controller object in a CoreController property.
        /// </summary>
        public cEditEngineMenuNodes(ICoreController coreController)
        {
            // Kept only for the permission lookups that every builder makes through
            // CoreControlDetail.UserModuleOperations.
            CoreController = coreController;
        }

        /// <summary>
        /// Holds the Core Controller object.
        /// </summary>
        private ICoreController CoreController { get; set; }

        /// <summary>
        /// Returns generated list of menu nodes to be added to the Maintenance option menu.
        /// </summary>
        public List<SmartItem> LoadMaintenanceMenuItems()
        {
            // The order of this list is the order of the top-level groups. Entries can be null,
            // because a builder returns null when the user may read none of its modules, so a
            // consumer always receives five entries, with null standing for each hidden group.
            return new List<SmartItem>
            {
                BuildFilesNodeCPI(),
                BuildFilesNodeDAD(),
                BuildFilesNodeSDS(),
                BuildFilesNodeNACRS(),
                BuildFilesNodeCJRR()
            };
        }

        #region Level 1 methods:
        //      Called From:      LoadMaintenanceMenuItems
        //      Purpose:          This method builds the CPI Node.

        private SmartItem BuildFilesNodeCPI()
        {
            // Group node with no work area (None) and the same string as key and caption. It only
            // serves as a container and stays unattached until it is returned.
            var tAddingSmartItem = cCreateMaintenanceSmartItem.Execute(null, "CPI", "CPI", eMaintenanceWorkAreaType.None);

            // Access is looked up first by module and then by operation. Any value other than
            // eOperationAccess.No shows the three children, not only full access.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CentralPatientIndex][eOperation.Read] != eOperationAccess.No)
            {
                // Passing the parent as the first argument places each child under the CPI node,
                // and the count check below depends on these calls having added them to its Items.
                // Each child's key is the enum name, for example "EngineExpressionCPI", and its
                // work area type is the same enum value.
                cCreateMaintenanceSmartItem.Execute(tAddingSmartItem,
                    eMaintenanceWorkAreaType.EngineExpressionCPI.ToString(), "Expression Conditions",
                    eMaintenanceWorkAreaType.EngineExpressionCPI);
                cCreateMaintenanceSmartItem.Execute(tAddingSmartItem,
                    eMaintenanceWorkAreaType.EngineLogicalCPI.ToString(), "Logical Conditions",
                    eMaintenanceWorkAreaType.EngineLogicalCPI);
                cCreateMaintenanceSmartItem.Execute(tAddingSmartItem, eMaintenanceWorkAreaType.EngineEditCPI.ToString(),
                    "Edits", eMaintenanceWorkAreaType.EngineEditCPI);
            }

            // Without Read access the node has zero items, so null is returned instead of an empty
            // group.
            return tAddingSmartItem.Items.Count > 0 ? tAddingSmartItem : null;
        }

        #endregion

        #region Level 1 methods:
        //      Called From:      LoadMaintenanceMenuItems
        //      Purpose:          This method builds the DAD Node.

        private SmartItem BuildFilesNodeDAD()
        {
            var tAddingSmartItem = cCreateMaintenanceSmartItem.Execute(null, "DAD", "DAD", eMaintenanceWorkAreaType.None);

            // Same pattern as CPI, gated on the CurrentDAD module.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentDAD][eOperation.Read] != eOperationAccess.No)
            {
                cCreateMaintenanceSmartItem.Execute(tAddingSmartItem, eMaintenanceWorkAreaType.EngineExpressionDAD.ToString(), "Expression Conditions", eMaintenanceWorkAreaType.EngineExpressionDAD);
                cCreateMaintenanceSmartItem.Execute(tAddingSmartItem, eMaintenanceWorkAreaType.EngineLogicalDAD.ToString(), "Logical Conditions", eMaintenanceWorkAreaType.EngineLogicalDAD);
                cCreateMaintenanceSmartItem.Execute(tAddingSmartItem, eMaintenanceWorkAreaType.EngineEditDAD.ToString(), "Edits", eMaintenanceWorkAreaType.EngineEditDAD);
            }
            return tAddingSmartItem.Items.Count > 0 ? tAddingSmartItem : null;
        }

        #endregion

        #region Level 1 methods:
        //      Called From:      LoadMaintenanceMenuItems
        //      Purpose:          This method builds the SDS Node.

        private SmartItem BuildFilesNodeSDS()
        {
            var tAddingSmartItem = cCreateMaintenanceSmartItem.Execute(null, "SDS", "SDS", eMaintenanceWorkAreaType.None);

            // Same pattern as CPI, gated on the CurrentSDS module.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentSDS][eOperation.Read] != eOperationAccess.No)
            {
                cCreateMaintenanceSmartItem.Execute(tAddingSmartItem, eMaintenanceWorkAreaType.EngineExpressionSDS.ToString(), "Expression Conditions", eMaintenanceWorkAreaType.EngineExpressionSDS);
                cCreateMaintenanceSmartItem.Execute(tAddingSmartItem, eMaintenanceWorkAreaType.EngineLogicalSDS.ToString(), "Logical Conditions", eMaintenanceWorkAreaType.EngineLogicalSDS);
                cCreateMaintenanceSmartItem.Execute(tAddingSmartItem, eMaintenanceWorkAreaType.EngineEditSDS.ToString(), "Edits", eMaintenanceWorkAreaType.EngineEditSDS);
            }
            return tAddingSmartItem.Items.Count > 0 ? tAddingSmartItem : null;
        }

        #endregion

        #region Level 1 methods:
        //      Called From:      LoadMaintenanceMenuItems
        //      Purpose:          This method builds the NACRS Node.

        private SmartItem BuildFilesNodeNACRS()
        {
            // NACRS has no permission check of its own. Whether it is visible depends only on its
            // two level sub-nodes.
            var tAddingSmartItem = cCreateMaintenanceSmartItem.Execute(null, "NACRS", "NACRS", eMaintenanceWorkAreaType.None);

            // Sub-builders return unattached nodes, so they are attached here with Items.Add, and
            // only when they are not null.
            var tNode = BuildFilesNodeNACRS1();
            if (tNode != null) tAddingSmartItem.Items.Add(tNode);

            tNode = BuildFilesNodeNACRS3();
            if (tNode != null) tAddingSmartItem.Items.Add(tNode);

            // Example: a user who can read CurrentNACRS3 but not CurrentNACRS1 gets a NACRS node
            // with one child, "Level 3". A user who can read neither gets null.
            return tAddingSmartItem.Items.Count > 0 ? tAddingSmartItem : null;
        }

        #endregion

        #region Level 1 methods:
        //      Called From:      LoadMaintenanceMenuItems
        //      Purpose:          This method builds the CJRR Node.

        private SmartItem BuildFilesNodeCJRR()
        {
            // Container for the Hip and Knee sub-groups. Like NACRS, it checks no permission
            // itself.
            var tAddingSmartItem = cCreateMaintenanceSmartItem.Execute(null, "CJRR", "CJRR", eMaintenanceWorkAreaType.None);

            // Hip is added before Knee, under the same null rule as NACRS.
            var tNode = BuildFilesNodeCJRRH();
            if (tNode != null) tAddingSmartItem.Items.Add(tNode);
            tNode = BuildFilesNodeCJRRK();
            if (tNode != null) tAddingSmartItem.Items.Add(tNode);

            // Null only when both the Hip and the Knee builders returned null.
            return tAddingSmartItem.Items.Count > 0 ? tAddingSmartItem : null;
        }
        #endregion

        #region Level 2 methods:
        //      Called From:      BuildFilesNodeNACRS
        //      Purpose:          This method builds the NACRS1 Node.

        private SmartItem BuildFilesNodeNACRS1()
        {
            // Created with a null parent because BuildFilesNodeNACRS attaches it. The key "NACRS1"
            // differs from the caption "Level 1".
            var tAddingSmartItem = cCreateMaintenanceSmartItem.Execute(null, "NACRS1", "Level 1", eMaintenanceWorkAreaType.None);

            // Gated on the CurrentNACRS1 module, which is separate from CurrentNACRS3, so each
            // level is shown or hidden on its own.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS1][eOperation.Read] != eOperationAccess.No)
            {
                cCreateMaintenanceSmartItem.Execute(tAddingSmartItem, eMaintenanceWorkAreaType.EngineExpressionNACRS1.ToString(), "Expression Conditions", eMaintenanceWorkAreaType.EngineExpressionNACRS1);
                cCreateMaintenanceSmartItem.Execute(tAddingSmartItem, eMaintenanceWorkAreaType.EngineLogicalNACRS1.ToString(), "Logical Conditions", eMaintenanceWorkAreaType.EngineLogicalNACRS1);
                cCreateMaintenanceSmartItem.Execute(tAddingSmartItem, eMaintenanceWorkAreaType.EngineEditNACRS1.ToString(), "Edits", eMaintenanceWorkAreaType.EngineEditNACRS1);
            }

            return tAddingSmartItem.Items.Count > 0 ? tAddingSmartItem : null;
        }

        #endregion

        #region Level 2 methods:
        //      Called From:      BuildFilesNodeNACRS
        //      Purpose:          This method builds the NACRS3 Node.

        private SmartItem BuildFilesNodeNACRS3()
        {
            // Key "NACRS3" with caption "Level 3", attached by BuildFilesNodeNACRS.
            var tAddingSmartItem = cCreateMaintenanceSmartItem.Execute(null, "NACRS3", "Level 3", eMaintenanceWorkAreaType.None);

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS3][eOperation.Read] != eOperationAccess.No)
            {
                cCreateMaintenanceSmartItem.Execute(tAddingSmartItem, eMaintenanceWorkAreaType.EngineExpressionNACRS3.ToString(), "Expression Conditions", eMaintenanceWorkAreaType.EngineExpressionNACRS3);
                cCreateMaintenanceSmartItem.Execute(tAddingSmartItem, eMaintenanceWorkAreaType.EngineLogicalNACRS3.ToString(), "Logical Conditions", eMaintenanceWorkAreaType.EngineLogicalNACRS3);
                cCreateMaintenanceSmartItem.Execute(tAddingSmartItem, eMaintenanceWorkAreaType.EngineEditNACRS3.ToString(), "Edits", eMaintenanceWorkAreaType.EngineEditNACRS3);
            }

            // Same result as the ternary in the other builders, written out in full.
            if (tAddingSmartItem.Items.Count > 0)
            {
                return tAddingSmartItem;
            }

            return null;
        }

        #endregion

        #region Level 2 methods:
        //      Called From:      BuildFilesNodeCJRR
        //      Purpose:          This method builds the CJRRH Node.

        private SmartItem BuildFilesNodeCJRRH()
        {
            // Key "CJRRH" with caption "Hip", gated below on CurrentCJRRH.
            var tAddingSmartItem = cCreateMaintenanceSmartItem.Execute(null, "CJRRH", "Hip", eMaintenanceWorkAreaType.None);

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentCJRRH][eOperation.Read] != eOperationAccess.No)
            {
                cCreateMaintenanceSmartItem.Execute(tAddingSmartItem, eMaintenanceWorkAreaType.EngineExpressionCJRRH.ToString(), "Expression Conditions", eMaintenanceWorkAreaType.EngineExpressionCJRRH);
                cCreateMaintenanceSmartItem.Execute(tAddingSmartItem, eMaintenanceWorkAreaType.EngineLogicalCJRRH.ToString(), "Logical Conditions", eMaintenanceWorkAreaType.EngineLogicalCJRRH);
                cCreateMaintenanceSmartItem.Execute(tAddingSmartItem, eMaintenanceWorkAreaType.EngineEditCJRRH.ToString(), "Edits", eMaintenanceWorkAreaType.EngineEditCJRRH);
            }
            return tAddingSmartItem.Items.Count > 0 ? tAddingSmartItem : null;
        }

        #endregion

        #region Level 2 methods:
        //      Called From:     BuildFilesNodeCJRR
        //      Purpose:          This method builds the CJRRK Node.

        private SmartItem BuildFilesNodeCJRRK()
        {
            // Key "CJRRK" with caption "Knee", gated below on CurrentCJRRK, independently of the
            // Hip node.
            var tAddingSmartItem = cCreateMaintenanceSmartItem.Execute(null, "CJRRK", "Knee", eMaintenanceWorkAreaType.None);

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentCJRRK][eOperation.Read] != eOperationAccess.No)
            {
                cCreateMaintenanceSmartItem.Execute(tAddingSmartItem, eMaintenanceWorkAreaType.EngineExpressionCJRRK.ToString(), "Expression Conditions", eMaintenanceWorkAreaType.EngineExpressionCJRRK);
                cCreateMaintenanceSmartItem.Execute(tAddingSmartItem, eMaintenanceWorkAreaType.EngineLogicalCJRRK.ToString(), "Logical Conditions", eMaintenanceWorkAreaType.EngineLogicalCJRRK);
                cCreateMaintenanceSmartItem.Execute(tAddingSmartItem, eMaintenanceWorkAreaType.EngineEditCJRRK.ToString(), "Edits", eMaintenanceWorkAreaType.EngineEditCJRRK);
            }
            return tAddingSmartItem.Items.Count > 0 ? tAddingSmartItem : null;
        }

        #endregion
    }
}
