/*
 * Builds the maintenance menu tree and fills module nodes with their field lists on demand.
 * LoadMaintenanceMenuItems creates four root groups through cCreateMaintenanceSmartItem.Execute
 * and stores them in SmartItems. Each group adds a module node only when the current user's Read
 * access for that module is anything other than eOperationAccess.No. Each module node starts
 * collapsed with a single placeholder child. The first time it expands, node_ExpandedChanging
 * turns the node's work-area tag into an eModuleID and calls FillLookUpList, which replaces the
 * placeholder with one child per row fetched by cFetchModuleLookUpList. ModuleItems finds a node
 * by key in SmartItems and refills it, so LoadMaintenanceMenuItems must run before it.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.ComponentModel;
using System.Data;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Holds no tree of its own until LoadMaintenanceMenuItems runs. After that, SmartItems is the
    /// shared state that ModuleItems searches, while the two event handlers act only on whichever
    /// node raised the event.
    /// </summary>
    internal class cMaintenanceMenuNodes : IMaintenanceMenuNodes
    {
        /// <summary>
        /// Column ordinals into the first table returned by cFetchModuleLookUpList. FillLookUpList
        /// also uses each ordinal's decimal text as the attribute key: FIELD_ID is both row column
        /// 0 and attribute key "0", and USER_HEADER is both column 11 and key "11". Changing a
        /// value therefore moves the column that is read and renames the key at the same time.
        /// </summary>
        private const int FIELD_ID = 0;
        private const int TABLE_NAME = 1;
        private const int COLUMN_NAME = 2;
        /// <summary>
        /// MAIN_DATATYPE and FIELD_DATATYPE are the two columns parsed into enums with 0 as
        /// ParseEnum's third argument. Every other column except the two flag columns is copied as
        /// text.
        /// </summary>
        private const int MAIN_DATATYPE = 3;
        private const int FIELD_DATATYPE = 4;
        private const int FIELD_SIZE = 5;
        private const int LOOKUP_LAYOUT = 6;
        /// <summary>
        /// LOOKUP_ID through LOOKUP_WORK_AREA_TYPE are copied with ToString, so a DBNull cell in
        /// any of them is stored as an empty string.
        /// </summary>
        private const int LOOKUP_ID = 7;
        private const int LOOKUP_FILTER = 8;
        private const int LOOKUP_LIST = 9;
        private const int LOOKUP_WORK_AREA_TYPE = 10;
        /// <summary>
        /// USER_HEADER supplies the caption of each field node that FillLookUpList creates.
        /// </summary>
        private const int USER_HEADER = 11;
        /// <summary>
        /// FIELD_ENABLED and FIELD_VISIBLE are parsed into their enums with 2 as ParseEnum's third
        /// argument, unlike the datatype columns, which pass 0.
        /// </summary>
        private const int FIELD_ENABLED = 12;
        private const int FIELD_VISIBLE = 13;
        #region Constructor and property.
        /// <summary>
        /// Only stores the controller. String resources, permissions and the user are read from it
        /// later, when LoadMaintenanceMenuItems or an expansion runs, so the tree reflects their
        /// values at that moment.
        /// </summary>
        public cMaintenanceMenuNodes(ICoreController coreController)
        {
            CoreController = coreController;
        }
        /// <summary>
        /// Source of CoreControlDetail. Every build method reads captions from its StringResource
        /// and access rights from its UserModuleOperations, and FillLookUpList reads its User for
        /// the fetch.
        /// </summary>
        private ICoreController CoreController { get; set; }
        /// <summary>
        /// Roots of the last built tree, in the order General, chart maintenance, abstracting,
        /// clinic. An entry is null where its build method found nothing to show. The list itself
        /// is null until LoadMaintenanceMenuItems first runs.
        /// </summary>
        private System.Collections.Generic.List<SmartItem> SmartItems { get; set; }
        #endregion
        #region Public Methods.
        /// <summary>
        /// Rebuilds the whole menu on every call: a new list replaces SmartItems and fresh nodes
        /// are created, so ModuleItems no longer searches nodes from an earlier call. The returned
        /// list always has four entries in a fixed order, and each entry is null when its build
        /// method returned null.
        /// </summary>
        public System.Collections.Generic.List<Xceed.SmartUI.SmartItem> LoadMaintenanceMenuItems()
        {
            // Assigned before the builders run; the builders only create and return nodes and
            // never touch this list themselves.
            SmartItems = new();

            // A builder returns null when its root ended up with no children. The null is still
            // added, so each group keeps its position in the list.
            SmartItems.Add(BuildGeneralNode());
            SmartItems.Add(BuildChartMaintNode());
            SmartItems.Add(BuildAbstractingNode());
            SmartItems.Add(BuildClinicNode());

            // The caller receives the same list instance held in SmartItems, so changes made
            // through it affect later ModuleItems searches.
            return SmartItems;
        }
        /// <summary>
        /// Finds the node keyed with the module id, clears its children and reloads its field list
        /// from the database. Each call repeats the query, even if the node was already filled on
        /// expand. Returns null when no node carries that key, and nothing is loaded in that case.
        /// </summary>
        public SmartItem ModuleItems(eModuleID moduleID)
        {
            // Requires LoadMaintenanceMenuItems to have run first. SmartItems is null before then,
            // and the foreach in GetModuleItem throws on it.
            SmartItem searchedItem = GetModuleItem(moduleID);

            // Null means no node in the current tree has a key equal to the module id's name. For
            // example, a module node is never built when the user lacks Read access to it.
            if (searchedItem == null)
            {
                // Returning here skips FillLookUpList, so the tree is left untouched.
                return null;
            }

            // The node's key matches moduleID. FillLookUpList may still swap
            // ctrlFileNACRS0 for whichever NACRS variant the user can use.
            FillLookUpList(moduleID, searchedItem);
            // The same node object found in the tree is returned, now holding the freshly loaded
            // field children instead of its previous ones.
            return searchedItem;
        }
        #endregion
        #region Private Methods.
        /// <summary>
        /// GetModuleItem
        /// Looks for a specific module id array in all the menus in smart items list
        /// Recursive function
        /// </summary>
        private SmartItem GetModuleItem(eModuleID moduleID)
        {
            // Depth-first, pre-order search: each root's key is tested before its descendants, and
            // the first match wins. If two nodes shared a key, the one met first in General,
            // chart, abstracting, clinic order would be returned.
            foreach (Node node in SmartItems)
            {
                // Roots can be null because the build methods return null for empty groups.
                if (node == null)
                {
                    continue;
                }

                // Module leaves are keyed with the module id's name; tags hold work-area types.
                if (node.Key == moduleID.ToString())
                {
                    return node;
                }

                // Descends into the root's children through the overload that takes a collection.
                // That overload returns null when nothing below matches, and the loop then moves
                // on to the next root.
                Node child = GetModuleItem(moduleID, node.Items);

                if (child != null)
                {
                    return child;
                }
            }

            // Reached when no root or descendant has the key.
            return null;
        }
        /// <summary>
        /// GetModuleItem
        /// Looks for a specific module id array inside a smart items list
        /// Recursive function
        /// </summary>
        private Node GetModuleItem(eModuleID moduleID, SmartItemCollection itemCollection)
        {
            // Placeholder children keyed "D" plus a name and field children keyed "FK" plus a
            // field id never equal a bare module id name. Recursion therefore passes through them
            // without matching.
            foreach (Node node in itemCollection)
            {
                if (node.Key == moduleID.ToString())
                {
                    return node;
                }

                // Recursion depth follows the tree depth. The trees built here are at most four
                // levels deep: root, clinic group, module node, then field or placeholder.
                Node child = GetModuleItem(moduleID, node.Items);

                if (child != null)
                {
                    return child;
                }
            }

            // No node in this collection or below it carries the key.
            return null;
        }
        /// <summary>
        /// BuildGeneralNode
        /// </summary>
        private SmartItem BuildGeneralNode()
        {
            // The General root lists fixed lookup tables. All 25 leaves below are added with no
            // permission check, no expand or click handler and no placeholder child, so none of
            // them loads fields through FillLookUpList.
            SmartItem rootItem = cCreateMaintenanceSmartItem.Execute(null, "General", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpGeneral], eMaintenanceWorkAreaType.None);

            // Each leaf's key is a table name string, not a module id name, so ModuleItems never
            // finds these leaves. The caption is looked up in StringResource, and the last
            // argument is the leaf's work-area type.
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_SensitvityLevel", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpSensitvityLevel], eMaintenanceWorkAreaType.LookUpSensitivityLevel);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_Sites", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpSite], eMaintenanceWorkAreaType.LookUpSites);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_Institutions", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpInstitution], eMaintenanceWorkAreaType.LookUpInstitutions);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_MBTransferFacilities", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpMBFacility], eMaintenanceWorkAreaType.LookUpMBTransferFacilities);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_NurseAreas", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpNursingArea], eMaintenanceWorkAreaType.LookUpNurseAreas);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_PostalCodes", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpPostal], eMaintenanceWorkAreaType.LookUpPostalCodes);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_ResidenceCodes", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpResidence], eMaintenanceWorkAreaType.LookUpResidenceCodes);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_Languages", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpLanguage], eMaintenanceWorkAreaType.LookUpLanguage);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_LanguageIRRS", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpLanguageIRRS], eMaintenanceWorkAreaType.LookUpLanguageIRRS);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_MISCodes", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpMIS], eMaintenanceWorkAreaType.LookUpMISCodes);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_SCUCodes", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpSCU], eMaintenanceWorkAreaType.LookUpSCUCodes);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_PatientServices", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpPatServ], eMaintenanceWorkAreaType.LookUpPatientServices);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_ProviderServices", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpProvServ], eMaintenanceWorkAreaType.LookUpProviderServices);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_EDPresentingComplaints", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpPresComplaint], eMaintenanceWorkAreaType.LookUpPresComplaint);
            cCreateMaintenanceSmartItem.Execute(rootItem, "ICD_DiagnosisED", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpDiagnosisED], eMaintenanceWorkAreaType.LookUpDiagnosisED);
            cCreateMaintenanceSmartItem.Execute(rootItem, "ICD_Diagnosis10", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpDiagCode], eMaintenanceWorkAreaType.LookUpDiagnosis10);
            cCreateMaintenanceSmartItem.Execute(rootItem, "ICD_Interventions10", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpIntervCode], eMaintenanceWorkAreaType.LookUpInterventions10);
            cCreateMaintenanceSmartItem.Execute(rootItem, "ICD_IntervAttributeStatus", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpIntervAttStatus], eMaintenanceWorkAreaType.LookUpIntervAttributeStatus);
            cCreateMaintenanceSmartItem.Execute(rootItem, "ICD_IntervAttributeLocation", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpIntervAttLocation], eMaintenanceWorkAreaType.LookUpIntervAttributeLocation);
            cCreateMaintenanceSmartItem.Execute(rootItem, "ICD_IntervAttributeExtent", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpIntervAttExtent], eMaintenanceWorkAreaType.LookUpIntervAttributeExtent);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_Rehab_Client_Group", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpRehabClientGroup], eMaintenanceWorkAreaType.LookUpBasicOptionVALREFEN);
            cCreateMaintenanceSmartItem.Execute(rootItem, "ICD_DiagnosisVALREFEN", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpDiagnosisVALREFEN], eMaintenanceWorkAreaType.LookUpBasicOptionCCRS);
            cCreateMaintenanceSmartItem.Execute(rootItem, "ICD_InterventionsVALREFEN", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpInterventionVALREFEN], eMaintenanceWorkAreaType.LookUpBasicOptionMHRS);
            cCreateMaintenanceSmartItem.Execute(rootItem, "ICD_EDInterventionValueSet", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpEDInterventionValueSet], eMaintenanceWorkAreaType.LookUpEDInterventionValueSet);
            cCreateMaintenanceSmartItem.Execute(rootItem, "ICD_DSMFiveMHRS", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpICDDSMFiveMHRS], eMaintenanceWorkAreaType.LookUpICDDSMFiveMHRS);

            // The Count check sends an empty group to the list as null instead of a childless
            // root. With 25 unconditional leaves, this branch normally returns the root.
            if (rootItem.Items.Count > 0)
            {
                return rootItem;
            }
            return null;
        }
        /// <summary>
        /// BuildChartMaintNode
        /// </summary>
        private SmartItem BuildChartMaintNode()
        {
            // Chart maintenance holds up to six module nodes. Each is shown only when Read access
            // to its own module is not eOperationAccess.No.
            SmartItem rootItem = cCreateMaintenanceSmartItem.Execute(null, "ChartMaint", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleChartMaint], eMaintenanceWorkAreaType.None);
            // Any access level other than No counts as permission to show the node.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CentralPatientIndex][eOperation.Read] != eOperationAccess.No)
            {
                // The key is the module id's name, which GetModuleItem matches. The tag
                // CtrlFileCPI is what node_ExpandedChanging maps back to CentralPatientIndex.
                Node node1 = (Node)cCreateMaintenanceSmartItem.Execute(rootItem, eModuleID.CentralPatientIndex.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCPI], eMaintenanceWorkAreaType.CtrlFileCPI);
                // Starting collapsed with a placeholder child lets the tree show an expander
                // without loading anything. The real field list is fetched on first expand.
                node1.Expanded = false;
                // ExpandedChanging performs the lazy load. The handler never sets Cancel, so the
                // expansion always goes ahead.
                node1.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                // Click flips Expanded for this tag, so clicking the caption opens or closes the
                // node as the expander does.
                node1.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                // The placeholder's LookUpDummyNode tag is the marker node_ExpandedChanging looks
                // for. While the placeholder is the only child, the fields have not been loaded
                // yet.
                cCreateMaintenanceSmartItem.Execute(node1, "D" + eModuleID.CentralPatientIndex.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            // Same pattern for Volumes: gated on Volumes Read access, and the tag CtrlFileVOL maps
            // to Volumes on expand.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.Volumes][eOperation.Read] != eOperationAccess.No)
            {
                Node node2 = (Node)cCreateMaintenanceSmartItem.Execute(rootItem, eModuleID.Volumes.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleVOL], eMaintenanceWorkAreaType.CtrlFileVOL);
                node2.Expanded = false;
                node2.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node2.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node2, "D" + eModuleID.Volumes.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            // Visit history node: gated on VisitHistory Read access, and CtrlFileVHST maps to
            // VisitHistory on expand.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.VisitHistory][eOperation.Read] != eOperationAccess.No)
            {
                Node node3 = (Node)cCreateMaintenanceSmartItem.Execute(rootItem, eModuleID.VisitHistory.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleVH], eMaintenanceWorkAreaType.CtrlFileVHST);
                node3.Expanded = false;
                node3.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node3.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node3, "D" + eModuleID.VisitHistory.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            // Chart locator node: gated on ChartLocator Read access, and CtrlFileLOC maps to
            // ChartLocator on expand.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartLocator][eOperation.Read] != eOperationAccess.No)
            {
                Node node4 = (Node)cCreateMaintenanceSmartItem.Execute(rootItem, eModuleID.ChartLocator.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleLOC], eMaintenanceWorkAreaType.CtrlFileLOC);
                node4.Expanded = false;
                node4.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node4.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node4, "D" + eModuleID.CentralPatientIndex.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            // Deficiency node: gated on ChartDeficiency Read access, and CtrlFileDEF maps to
            // ChartDeficiency on expand.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartDeficiency][eOperation.Read] != eOperationAccess.No)
            {
                Node node5 = (Node)cCreateMaintenanceSmartItem.Execute(rootItem, eModuleID.ChartDeficiency.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleDEF], eMaintenanceWorkAreaType.CtrlFileDEF);
                node5.Expanded = false;
                node5.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node5.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node5, "D" + eModuleID.CentralPatientIndex.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            // Release node: gated on ReleaseInformation Read access, and CtrlFileROI maps to
            // ReleaseInformation on expand.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ReleaseInformation][eOperation.Read] != eOperationAccess.No)
            {
                Node node6 = (Node)cCreateMaintenanceSmartItem.Execute(rootItem, eModuleID.ReleaseInformation.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleROI], eMaintenanceWorkAreaType.CtrlFileROI);
                node6.Expanded = false;
                node6.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node6.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node6, "D" + eModuleID.CentralPatientIndex.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }

            // Null when none of the six modules is readable, so such a user gets no chart group at
            // all.
            if (rootItem.Items.Count > 0)
            {
                return rootItem;
            }
            return null;
        }
        /// <summary>
        /// BuildAbstractingNode
        /// </summary>
        private SmartItem BuildAbstractingNode()
        {
            // The abstracting root gathers the abstract modules. Some of its nodes stand for a
            // family of module ids rather than a single one.
            SmartItem rootItem = cCreateMaintenanceSmartItem.Execute(null, "Abst", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleAbstract], eMaintenanceWorkAreaType.None);
            // The NACRS node appears if any of the four NACRS variants is readable, yet it is
            // always keyed CurrentNACRS0. Which variant's fields are loaded is decided later, in
            // FillLookUpList.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS3][eOperation.Read] != eOperationAccess.No ||
                CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS1][eOperation.Read] != eOperationAccess.No ||
                CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS2][eOperation.Read] != eOperationAccess.No ||
                CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS0][eOperation.Read] != eOperationAccess.No)
            {
                // Tagged CtrlFileNACRS3, which node_ExpandedChanging maps to CurrentNACRS0, so the
                // expand path enters FillLookUpList's NACRS branch. Example: a user with Read on
                // NACRS2 only sees this node, and expanding it loads NACRS2's fields.
                Node node1 = (Node)cCreateMaintenanceSmartItem.Execute(rootItem, eModuleID.CurrentNACRS0.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNACRS0], eMaintenanceWorkAreaType.CtrlFileNACRS3);
                node1.Expanded = false;
                node1.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node1.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node1, "D" + eModuleID.CurrentNACRS0.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            // The DAD node is shown when either DAD or CCR is readable. Its tag CtrlFileDAD always
            // maps to CurrentDAD on expand, so DAD's fields are the ones loaded in both cases.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentDAD][eOperation.Read] != eOperationAccess.No ||
                CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentCCR][eOperation.Read] != eOperationAccess.No)
            {
                Node node2 = (Node)cCreateMaintenanceSmartItem.Execute(rootItem, eModuleID.CurrentDAD.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleDAD], eMaintenanceWorkAreaType.CtrlFileDAD);
                node2.Expanded = false;
                node2.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node2.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node2, "D" + eModuleID.CurrentDAD.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            // SDS gets an expand handler and a placeholder but no Click subscription, so only the
            // expander opens it.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentSDS][eOperation.Read] != eOperationAccess.No)
            {
                Node node3 = (Node)cCreateMaintenanceSmartItem.Execute(rootItem, eModuleID.CurrentSDS.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleSDS], eMaintenanceWorkAreaType.CtrlFileSDS);
                node3.Expanded = false;
                node3.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                cCreateMaintenanceSmartItem.Execute(node3, "D" + eModuleID.CurrentSDS.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            // CJRRH node: gated on its own Read access, and CtrlFileCJRRH maps to CurrentCJRRH on
            // expand.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentCJRRH][eOperation.Read] != eOperationAccess.No)
            {
                Node node4 = (Node)cCreateMaintenanceSmartItem.Execute(rootItem, eModuleID.CurrentCJRRH.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCJRRH], eMaintenanceWorkAreaType.CtrlFileCJRRH);
                node4.Expanded = false;
                node4.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node4.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node4, "D" + eModuleID.CurrentCJRRH.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            // CJRRK node: gated on its own Read access, and CtrlFileCJRRK maps to CurrentCJRRK on
            // expand.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentCJRRK][eOperation.Read] != eOperationAccess.No)
            {
                Node node5 = (Node)cCreateMaintenanceSmartItem.Execute(rootItem, eModuleID.CurrentCJRRK.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCJRRK], eMaintenanceWorkAreaType.CtrlFileCJRRK);
                node5.Expanded = false;
                node5.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node5.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node5, "D" + eModuleID.CurrentCJRRK.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            // The CCMv2017 node, like SDS, gets no Click handler. Its tag CtrlFileCCMR maps to
            // CCMv2017 on expand.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CCMv2017][eOperation.Read] != eOperationAccess.No)
            {
                Node node = (Node)cCreateMaintenanceSmartItem.Execute(rootItem, eModuleID.CCMv2017.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWABSTRACTINGCCMR], eMaintenanceWorkAreaType.CtrlFileCCMR);
                node.Expanded = false;
                node.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                cCreateMaintenanceSmartItem.Execute(node, "D" + eModuleID.CCMv2017.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            // Null when no abstract module passed its access check.
            if (rootItem.Items.Count > 0)
            {
                return rootItem;
            }
            return null;
        }
        /// <summary>
        /// BuildClinicNode
        /// </summary>
        private SmartItem BuildClinicNode()
        {
            // Clinic modules sit under intermediate group nodes tagged None. A group node has no
            // handlers and no placeholder, and it appears only when its access test passes.
            SmartItem rootItem = cCreateMaintenanceSmartItem.Execute(null, "Clinic", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleClinical], eMaintenanceWorkAreaType.None);
            // The VALREFEN group shows all three of its leaves when ctrlFileVALREFEN alone is enabled. The
            // Dis and Pric modules are not checked on their own.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentVALREFEN_Admit][eOperation.Read] != eOperationAccess.No)
            {
                // The group key ClinicVALREFEN is not a module id name, so GetModuleItem never
                // returns the group itself, only its leaves.
                SmartItem VALREFEN = cCreateMaintenanceSmartItem.Execute(rootItem, "ClinicVALREFEN", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleVALREFEN], eMaintenanceWorkAreaType.None);
                // Each leaf is keyed by its own module id, so ModuleItems can locate and refill
                // each one by id.
                Node node1 = (Node)cCreateMaintenanceSmartItem.Execute(VALREFEN, eModuleID.CurrentVALREFEN_Admit.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNRSA], eMaintenanceWorkAreaType.CtrlFileNRSA);
                node1.Expanded = false;
                node1.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node1.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node1, "D" + eModuleID.CurrentVALREFEN_Admit.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node2 = (Node)cCreateMaintenanceSmartItem.Execute(VALREFEN, eModuleID.CurrentVALREFEN_Disch.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNRSD],  eMaintenanceWorkAreaType.CtrlFileNRSD);
                node2.Expanded = false;
                node2.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node2.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node2, "D" + eModuleID.CurrentVALREFEN_Disch.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node3 = (Node)cCreateMaintenanceSmartItem.Execute(VALREFEN, eModuleID.CurrentVALREFEN_Follow.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNRSF], eMaintenanceWorkAreaType.CtrlFileNRSF);
                node3.Expanded = false;
                node3.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node3.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node3, "D" + eModuleID.CurrentVALREFEN_Follow.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            // The whole CCRS group of five leaves depends only on Read access to CurrentCCRS_0A.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentCCRS_0A][eOperation.Read] != eOperationAccess.No)
            {
                // Like the other clinic groups, this node carries the None tag and has no expand
                // handler of its own.
                SmartItem CCRS = cCreateMaintenanceSmartItem.Execute(rootItem, "ClinicCCRS", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCCRS], eMaintenanceWorkAreaType.None);
                Node node1 = (Node)cCreateMaintenanceSmartItem.Execute(CCRS, eModuleID.CurrentCCRS_0A.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCCRS0A], eMaintenanceWorkAreaType.CtrlFileCCRS0A);
                node1.Expanded = false;
                node1.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node1.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node1, "D" + eModuleID.CurrentCCRS_0A.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node2 = (Node)cCreateMaintenanceSmartItem.Execute(CCRS, eModuleID.CurrentCCRS_09.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCCRS09], eMaintenanceWorkAreaType.CtrlFileCCRS01);
                node2.Expanded = false;
                node2.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node2.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node2, "D" + eModuleID.CurrentCCRS_09.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node3 = (Node)cCreateMaintenanceSmartItem.Execute(CCRS, eModuleID.CurrentCCRS_17.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCCRS17], eMaintenanceWorkAreaType.CtrlFileCCRS05);
                node3.Expanded = false;
                node3.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node3.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node3, "D" + eModuleID.CurrentCCRS_17.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node4 = (Node)cCreateMaintenanceSmartItem.Execute(CCRS, eModuleID.CurrentCCRS_05.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCCRS05], eMaintenanceWorkAreaType.CtrlFileCCRS06);
                node4.Expanded = false;
                node4.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node4.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node4, "D" + eModuleID.CurrentCCRS_05.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node5 = (Node)cCreateMaintenanceSmartItem.Execute(CCRS, eModuleID.CurrentCCRS_01.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCCRS01], eMaintenanceWorkAreaType.CtrlFileCCRS17);
                node5.Expanded = false;
                node5.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node5.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node5, "D" + eModuleID.CurrentCCRS_01.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            // Seven IRRS leaves, 01 to 06 plus 0R, are all shown when CurrentIRRS_01 is readable.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentIRRS_01][eOperation.Read] != eOperationAccess.No)
            {
                SmartItem IRRS = cCreateMaintenanceSmartItem.Execute(rootItem, "ClinicIRRS", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleIRRS], eMaintenanceWorkAreaType.None);
                // Each IRRS tag maps back on expand to the module id with the same suffix, for
                // example CtrlFileIRRS03 to CurrentIRRS_03.
                Node node1 = (Node)cCreateMaintenanceSmartItem.Execute(IRRS, eModuleID.CurrentIRRS_01.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleIRRS1], eMaintenanceWorkAreaType.CtrlFileIRRS01);
                node1.Expanded = false;
                node1.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node1.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node1, "D" + eModuleID.CurrentIRRS_01.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node2 = (Node)cCreateMaintenanceSmartItem.Execute(IRRS, eModuleID.CurrentIRRS_02.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleIRRS2], eMaintenanceWorkAreaType.CtrlFileIRRS02);
                node2.Expanded = false;
                node2.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node2.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node2, "D" + eModuleID.CurrentIRRS_02.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node3 = (Node)cCreateMaintenanceSmartItem.Execute(IRRS, eModuleID.CurrentIRRS_03.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleIRRS3], eMaintenanceWorkAreaType.CtrlFileIRRS03);
                node3.Expanded = false;
                node3.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node3.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node3, "D" + eModuleID.CurrentIRRS_03.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node4 = (Node)cCreateMaintenanceSmartItem.Execute(IRRS, eModuleID.CurrentIRRS_04.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleIRRS4], eMaintenanceWorkAreaType.CtrlFileIRRS04);
                node4.Expanded = false;
                node4.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node4.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node4, "D" + eModuleID.CurrentIRRS_04.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node5 = (Node)cCreateMaintenanceSmartItem.Execute(IRRS, eModuleID.CurrentIRRS_05.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleIRRS5], eMaintenanceWorkAreaType.CtrlFileIRRS05);
                node5.Expanded = false;
                node5.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node5.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node5, "D" + eModuleID.CurrentIRRS_05.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node6 = (Node)cCreateMaintenanceSmartItem.Execute(IRRS, eModuleID.CurrentIRRS_06.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleIRRS6], eMaintenanceWorkAreaType.CtrlFileIRRS06);
                node6.Expanded = false;
                node6.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node6.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node6, "D" + eModuleID.CurrentIRRS_06.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node7 = (Node)cCreateMaintenanceSmartItem.Execute(IRRS, eModuleID.CurrentIRRS_0R.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleIRRSR], eMaintenanceWorkAreaType.CtrlFileIRRS0R);
                node7.Expanded = false;
                node7.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node7.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node7, "D" + eModuleID.CurrentIRRS_0R.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            // The five MHRS leaves are gated on CurrentMHRSA Read access alone.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentMHRSA][eOperation.Read] != eOperationAccess.No)
            {
                SmartItem MHRS = cCreateMaintenanceSmartItem.Execute(rootItem, "ClinicMHRS", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleMhrs], eMaintenanceWorkAreaType.None);
                Node node1 = (Node)cCreateMaintenanceSmartItem.Execute(MHRS, eModuleID.CurrentMHRSA.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleMhrsAdmission], eMaintenanceWorkAreaType.CtrlFileMHRSA);
                node1.Expanded = false;
                node1.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node1.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node1, "D" + eModuleID.CurrentMHRSA.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node2 = (Node)cCreateMaintenanceSmartItem.Execute(MHRS, eModuleID.CurrentMHRSS.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleMhrsShortStay], eMaintenanceWorkAreaType.CtrlFileMHRSS);
                node2.Expanded = false;
                node2.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node2.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node2, "D" + eModuleID.CurrentMHRSS.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node3 = (Node)cCreateMaintenanceSmartItem.Execute(MHRS, eModuleID.CurrentMHRSC.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleMhrsChange], eMaintenanceWorkAreaType.CtrlFileMHRSQ);
                node3.Expanded = false;
                node3.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node3.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node3, "D" + eModuleID.CurrentMHRSC.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node4 = (Node)cCreateMaintenanceSmartItem.Execute(MHRS, eModuleID.CurrentMHRSQ.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleMhrsQuarterly], eMaintenanceWorkAreaType.CtrlFileMHRSC);
                node4.Expanded = false;
                node4.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node4.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node4, "D" + eModuleID.CurrentMHRSQ.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node5 = (Node)cCreateMaintenanceSmartItem.Execute(MHRS, eModuleID.CurrentMHRSD.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleMhrsDisch], eMaintenanceWorkAreaType.CtrlFileMHRSD);
                node5.Expanded = false;
                node5.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node5.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node5, "D" + eModuleID.CurrentMHRSD.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
           // OCAN is the only clinic group gated on any of its members: if Core, Self or Full is
           // readable, all three leaves are added.
           if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentOCAN_Core][eOperation.Read] != eOperationAccess.No ||
                CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentOCAN_Self][eOperation.Read] != eOperationAccess.No ||
                CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentOCAN_Full][eOperation.Read] != eOperationAccess.No)
            {
                SmartItem OCAN = cCreateMaintenanceSmartItem.Execute(rootItem, "ClinicOCAN", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleOCAN], eMaintenanceWorkAreaType.None);
                // OCAN tags map back on expand: CtrlFileOCANC to Core, CtrlFileOCANS to Self,
                // CtrlFileOCANF to Full.
                Node node1 = (Node)cCreateMaintenanceSmartItem.Execute(OCAN, eModuleID.CurrentOCAN_Core.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleOCANC], eMaintenanceWorkAreaType.CtrlFileOCANC);
                node1.Expanded = false;
                node1.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node1.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node1, "D" + eModuleID.CurrentOCAN_Core.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node2 = (Node)cCreateMaintenanceSmartItem.Execute(OCAN, eModuleID.CurrentOCAN_Self.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleOCANS], eMaintenanceWorkAreaType.CtrlFileOCANS);
                node2.Expanded = false;
                node2.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node2.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node2,"D" + eModuleID.CurrentOCAN_Self.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node3 = (Node)cCreateMaintenanceSmartItem.Execute(OCAN, eModuleID.CurrentOCAN_Full.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleOCANF], eMaintenanceWorkAreaType.CtrlFileOCANF);
                node3.Expanded = false;
                node3.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node3.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node3, "D" + eModuleID.CurrentOCAN_Full.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }

            // Null when none of the five group checks passed, since only groups are added directly
            // under this root.
            if (rootItem.Items.Count > 0)
            {
                return rootItem;
            }
            return null;
        }
        /// <summary>
        /// FillLookUpList
        /// Adds the lookup items from the database corresponding to the module id.
        /// </summary>
        private void FillLookUpList(eModuleID moduleID, SmartItem parentItem)
        {
            // Here NACRS0 stands for the whole NACRS family. The first variant the user can read,
            // tried in the order 0, 1, 2, 3, becomes the id actually fetched. If none is readable,
            // moduleID stays CurrentNACRS0, and any other id passes through unchanged.
            if (moduleID == eModuleID.CurrentNACRS0)
            {
                // This first branch keeps the value already held; it makes NACRS0 win over the
                // other variants whenever it is readable.
                if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS0][eOperation.Read] != eOperationAccess.No)
                {
                    moduleID = eModuleID.CurrentNACRS0;
                }
                else if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS1][eOperation.Read] != eOperationAccess.No)
                {
                    moduleID = eModuleID.CurrentNACRS1;
                }
                else if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS2][eOperation.Read] != eOperationAccess.No)
                {
                    moduleID = eModuleID.CurrentNACRS2;
                }
                else if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS3][eOperation.Read] != eOperationAccess.No)
                {
                    moduleID = eModuleID.CurrentNACRS3;
                }
            }
            // Clearing first removes the placeholder and any fields from an earlier load, so
            // repeated calls through ModuleItems do not duplicate children. The placeholder is
            // gone even if the fetch below throws, and a later expand then skips the load because
            // the placeholder test no longer passes.
            parentItem.Items.Clear();

            using DataSet ds = cFetchModuleLookUpList.Execute(CoreController.CoreControlDetail.User, moduleID);
            // The using declaration disposes ds when the method returns. Only the first table is
            // read, one child per row in the order the fetch returns them. No rows leaves
            // parentItem with no children.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // A fresh attribute bag is built per row, keyed by the column ordinals' text ("0"
                // through "13"), and is handed to cCreateMaintenanceSmartItem.Execute with the new
                // node.
                cMaintenanceWorkAreaTypeAttributes attributes = new();
                // Cells are read by position, so the fetch must return its columns in the order of
                // the constants. A DBNull cell becomes an empty string through ToString.
                attributes[FIELD_ID.ToString()] = (dr[FIELD_ID]).ToString();
                attributes[TABLE_NAME.ToString()] = (dr[TABLE_NAME]).ToString();
                attributes[COLUMN_NAME.ToString()] = (dr[COLUMN_NAME]).ToString();
                // The datatype cell goes through cCommonMethods.ParseEnum with 0 as the third
                // argument, and the result is stored again as text.
                attributes[MAIN_DATATYPE.ToString()] = cCommonMethods.ParseEnum(typeof(eMainDataType), dr[MAIN_DATATYPE].ToString(), 0).ToString();
                attributes[FIELD_DATATYPE.ToString()] = cCommonMethods.ParseEnum(typeof(eFieldDataType), dr[FIELD_DATATYPE].ToString(), 0).ToString();
                attributes[FIELD_SIZE.ToString()] = dr[FIELD_SIZE].ToString();
                attributes[LOOKUP_LAYOUT.ToString()] = dr[LOOKUP_LAYOUT].ToString();
                attributes[LOOKUP_ID.ToString()] = dr[LOOKUP_ID].ToString();
                attributes[LOOKUP_FILTER.ToString()] = dr[LOOKUP_FILTER].ToString();
                attributes[LOOKUP_LIST.ToString()] = dr[LOOKUP_LIST].ToString();
                attributes[LOOKUP_WORK_AREA_TYPE.ToString()] = dr[LOOKUP_WORK_AREA_TYPE].ToString();
                attributes[USER_HEADER.ToString()] = dr[USER_HEADER].ToString();
                // The enabled and visible flags go through ParseEnum with 2 as the third argument
                // before being stored as text.
                attributes[FIELD_ENABLED.ToString()] = cCommonMethods.ParseEnum(typeof(eFieldEnabled), dr[FIELD_ENABLED].ToString(), 2).ToString();
                attributes[FIELD_VISIBLE.ToString()] = cCommonMethods.ParseEnum(typeof(eFieldVisible), dr[FIELD_VISIBLE].ToString(), 2).ToString();
                // The child key is "FK" plus the field id, for example id 42 gives FK42, and the
                // caption is the USER_HEADER text.
                cCreateMaintenanceSmartItem.Execute(parentItem, "FK" + attributes[FIELD_ID.ToString()], attributes[USER_HEADER.ToString()], attributes);
            }
        }
        /// <summary>
        /// Other methods.
        /// </summary>
        private void node_ExpandedChanging(object sender, CancelEventArgs e)
        {
            // The sender is the node whose expanded state is about to change. Only module nodes
            // subscribed in the build methods raise this event here, so the cast to Node holds.
            Node node = (Node)sender;
            // Nodes whose tag is not a work-area type are left alone.
            if (node.Tag is not eMaintenanceWorkAreaType)
            {
                return;
            }
            // 0 marks "nothing to load". Cases that only break keep it, and the method returns
            // before fetching.
            eModuleID selectedModuleID = 0;
            // Maps the work-area tag set at build time back to the module id whose fields are
            // fetched, for example CtrlFileVOL gives Volumes and CtrlFileCPI gives
            // CentralPatientIndex.
            switch ((eMaintenanceWorkAreaType)node.Tag)
            {
                case eMaintenanceWorkAreaType.CtrlFileCPI:
                    {
                        selectedModuleID = eModuleID.CentralPatientIndex;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileVOL:
                    {
                        selectedModuleID = eModuleID.Volumes;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileVHST:
                    {
                        selectedModuleID = eModuleID.VisitHistory;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileLOC:
                    {
                        selectedModuleID = eModuleID.ChartLocator;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileDEF:
                    {
                        selectedModuleID = eModuleID.ChartDeficiency;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileROI:
                    {
                        selectedModuleID = eModuleID.ReleaseInformation;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileDAD:
                    {
                        selectedModuleID = eModuleID.CurrentDAD;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileSDS:
                    {
                        selectedModuleID = eModuleID.CurrentSDS;
                        break;
                    }
                // The NACRS node's tag resolves to CurrentNACRS0, which FillLookUpList then
                // narrows to the first readable NACRS variant.
                case eMaintenanceWorkAreaType.CtrlFileNACRS3:
                    {
                        selectedModuleID = eModuleID.CurrentNACRS0;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileCJRRH:
                    {
                        selectedModuleID = eModuleID.CurrentCJRRH;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileCJRRK:
                    {
                        selectedModuleID = eModuleID.CurrentCJRRK;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileNRSA:
                    {
                        selectedModuleID = eModuleID.CurrentVALREFEN_Admit;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileNRSI:
                    {
                        selectedModuleID = eModuleID.CurrentVALREFEN_Interim;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileNRSD:
                    {
                        selectedModuleID = eModuleID.CurrentVALREFEN_Disch;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileNRSP:
                    {
                        selectedModuleID = eModuleID.CurrentVALREFEN_Post;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileNRSF:
                    {
                        selectedModuleID = eModuleID.CurrentVALREFEN_Follow;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileCCRS0A:
                    {
                        selectedModuleID = eModuleID.CurrentCCRS_0A;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileCCRS01:
                    {
                        selectedModuleID = eModuleID.CurrentCCRS_09;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileCCRS02:
                    {
                        selectedModuleID = eModuleID.CurrentCCRS_02;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileCCRS03:
                    {
                        selectedModuleID = eModuleID.CurrentCCRS_03;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileCCRS05:
                    {
                        selectedModuleID = eModuleID.CurrentCCRS_17;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileCCRS06:
                    {
                        selectedModuleID = eModuleID.CurrentCCRS_05;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileCCRS07:
                    {
                        selectedModuleID = eModuleID.CurrentCCRS_06;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileCCRS08:
                    {
                        selectedModuleID = eModuleID.CurrentCCRS_07;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileCCRS09:
                    {
                        selectedModuleID = eModuleID.CurrentCCRS_08;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileCCRS17:
                    {
                        selectedModuleID = eModuleID.CurrentCCRS_01;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileMHRSA:
                    {
                        selectedModuleID = eModuleID.CurrentMHRSA;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileMHRSS:
                    {
                        selectedModuleID = eModuleID.CurrentMHRSS;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileMHRSQ:
                    {
                        selectedModuleID = eModuleID.CurrentMHRSC;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileMHRSC:
                    {
                        selectedModuleID = eModuleID.CurrentMHRSQ;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileMHRSD:
                    {
                        selectedModuleID = eModuleID.CurrentMHRSD;
                        break;
                    }
                // OCAN leaves each resolve to the OCAN module of their own kind.
                case eMaintenanceWorkAreaType.CtrlFileOCANF:
                    {
                        selectedModuleID = eModuleID.CurrentOCAN_Full;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileOCANS:
                    {
                        selectedModuleID = eModuleID.CurrentOCAN_Self;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileOCANC:
                    {
                        selectedModuleID = eModuleID.CurrentOCAN_Core;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileCCMR:
                    {
                        selectedModuleID = eModuleID.CCMv2017;
                        break;
                    }
                // Each IRRS tag resolves to the IRRS module with the same suffix.
                case eMaintenanceWorkAreaType.CtrlFileIRRS01:
                    {
                        selectedModuleID = eModuleID.CurrentIRRS_01;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileIRRS02:
                    {
                        selectedModuleID = eModuleID.CurrentIRRS_02;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileIRRS03:
                    {
                        selectedModuleID = eModuleID.CurrentIRRS_03;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileIRRS04:
                    {
                        selectedModuleID = eModuleID.CurrentIRRS_04;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileIRRS05:
                    {
                        selectedModuleID = eModuleID.CurrentIRRS_05;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileIRRS06:
                    {
                        selectedModuleID = eModuleID.CurrentIRRS_06;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileIRRS0R:
                    {
                        selectedModuleID = eModuleID.CurrentIRRS_0R;
                        break;
                    }
                // These tags are recognised but left unmapped, so a node carrying one of them
                // expands without loading fields.
                case eMaintenanceWorkAreaType.CtrlFileCCR:
                    {
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileNACRS0:
                    {
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileNACRS1:
                    {
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileNACRS2:
                    {
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileIRRS07:
                    {
                        break;
                    }

            }

            // Also covers any tag with no case at all, since selectedModuleID keeps its initial 0.
            if (selectedModuleID == 0)
            {
                return;
            }
            // Loads only while the placeholder is the sole child. After the first load the
            // children are field nodes, or there are none, so collapsing and re-expanding does not
            // query again; ModuleItems is the path that forces a reload.
            if (node.Items.Count == 1 && node.Items[0].Tag is eMaintenanceWorkAreaType && (eMaintenanceWorkAreaType)node.Items[0].Tag == eMaintenanceWorkAreaType.LookUpDummyNode)
            {
                // The expanding node is itself the parent, so its children are replaced in place
                // while the expansion is still pending.
                FillLookUpList(selectedModuleID, node);
            }
        }
        /// <summary>
        /// Click handler shared by most module nodes. It changes only Expanded and never loads
        /// fields itself.
        /// </summary>
        private void node_ItemClick(object sender, SmartItemClickEventArgs e)
        {
            // The pattern match both tests and casts, so a click on an item that is not a Node is
            // ignored.
            if (e.Item == null || !(e.Item is Node node))
            {
                return;
            }
            if (node.Tag is not eMaintenanceWorkAreaType)
            {
                return;
            }
            // The tags listed below toggle the node; any other work-area type leaves it as it is.
            eMaintenanceWorkAreaType type = (eMaintenanceWorkAreaType)node.Tag;
            switch (type)
            {
                case eMaintenanceWorkAreaType.CtrlFileCPI:
                case eMaintenanceWorkAreaType.CtrlFileVOL:
                case eMaintenanceWorkAreaType.CtrlFileVHST:
                case eMaintenanceWorkAreaType.CtrlFileLOC:
                case eMaintenanceWorkAreaType.CtrlFileDEF:
                case eMaintenanceWorkAreaType.CtrlFileROI:
                case eMaintenanceWorkAreaType.CtrlFileDAD:
                case eMaintenanceWorkAreaType.CtrlFileSDS:
                case eMaintenanceWorkAreaType.CtrlFileNACRS3:
                case eMaintenanceWorkAreaType.CtrlFileCJRRH:
                case eMaintenanceWorkAreaType.CtrlFileCJRRK:
                case eMaintenanceWorkAreaType.CtrlFileNRSA:
                case eMaintenanceWorkAreaType.CtrlFileNRSI:
                case eMaintenanceWorkAreaType.CtrlFileNRSD:
                case eMaintenanceWorkAreaType.CtrlFileNRSP:
                case eMaintenanceWorkAreaType.CtrlFileNRSF:
                case eMaintenanceWorkAreaType.CtrlFileCCMR:
                    {
                        // Flipping Expanded makes a single click act like the expander: a
                        // collapsed node opens and an open one closes.
                        node.Expanded = !node.Expanded;
                        break;
                    }
            }
        }
        #endregion
    }
}
