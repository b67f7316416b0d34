using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.ComponentModel;
using System.Data;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Builds the maintenance menu tree shown to the current user. The General section is always
    /// built. Every other leaf appears only when the user's Enabled access to its module is
    /// anything other than No. Module leaves start with a single placeholder child, and their field
    /// list is loaded from the database on first expand.
    /// </summary>
    internal class cMaintenanceMenuNodes : IMaintenanceMenuNodes
    {
        /// <summary>
        /// Zero-based column positions in the first table returned by cFetchModuleLookUpList. The
        /// same numbers, as strings, are the attribute keys, so FIELD_ID is stored under "0" and
        /// FIELD_VISIBLE under "13". Reordering the query columns or these values changes what
        /// every attribute holds.
        /// </summary>
        private const int FIELD_ID = 0;
        private const int TABLE_NAME = 1;
        private const int COLUMN_NAME = 2;
        private const int MAIN_DATATYPE = 3;
        private const int FIELD_DATATYPE = 4;
        private const int FIELD_SIZE = 5;
        private const int LOOKUP_LAYOUT = 6;
        private const int LOOKUP_ID = 7;
        private const int LOOKUP_FILTER = 8;
        private const int LOOKUP_LIST = 9;
        private const int LOOKUP_WORK_AREA_TYPE = 10;
        private const int USER_HEADER = 11;
        private const int FIELD_ENABLED = 12;
        private const int FIELD_VISIBLE = 13;
        #region Constructor and property.
        public cMaintenanceMenuNodes(ICoreController coreController)
        {
            CoreController = coreController;
        }
        private ICoreController CoreController { get; set; }
        private System.Collections.Generic.List<SmartItem> SmartItems { get; set; }
        #endregion
        #region Public Methods.
        /// <summary>
        /// Rebuilds the root list from scratch on every call, in a fixed order: General, chart
        /// maintenance, abstracting, clinic. A section the user has no access to is added as null,
        /// so the list always holds four entries and callers must skip nulls.
        /// </summary>
        public System.Collections.Generic.List<Xceed.SmartUI.SmartItem> LoadMaintenanceMenuItems()
        {
            SmartItems = new();

            // General has no access checks, so this entry is never null while the lookup leaves
            // below exist.
            SmartItems.Add(BuildGeneralNode());
            SmartItems.Add(BuildChartMaintNode());
            SmartItems.Add(BuildAbstractingNode());
            SmartItems.Add(BuildClinicNode());

            return SmartItems;
        }
        /// <summary>
        /// Finds the node tagged with the module id, clears its children and reloads its field list
        /// from the database. Each call repeats the query, even if the node was already filled on
        /// expand. Returns null when no node carries that tag, and nothing is loaded in that case.
        /// </summary>
        public SmartItem ModuleItems(eModuleID moduleID)
        {
            SmartItem searchedItem = GetModuleItem(moduleID);

            if (searchedItem == null)
            {
                return null;
            }

            // The tag is passed on rather than moduleID. FillLookUpList may still swap
            // ctrlFileNACRS0 for whichever NACRS variant the user can use.
            FillLookUpList((eModuleID)searchedItem.Tag, searchedItem);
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
            // Walks the roots in the order LoadMaintenanceMenuItems added them and returns the
            // first depth-first match. If two nodes carried the same module id, only the earlier
            // one could be found. Must not run before LoadMaintenanceMenuItems, because SmartItems
            // is still null then.
            foreach (Node node in SmartItems)
            {
                // A section with no accessible items was stored as null, so it is skipped here.
                if (node == null)
                {
                    continue;
                }

                // The type test comes first because most nodes carry other tag types, and the
                // direct cast would throw on them.
                if (node.Tag is eModuleID && (eModuleID)node.Tag == moduleID)
                {
                    return node;
                }

                // A miss under this root goes on to the next root rather than ending the search.
                Node child = GetModuleItem(moduleID, node.Items);

                if (child != null)
                {
                    return child;
                }
            }

            return null;
        }
        /// <summary>
        /// GetModuleItem
        /// Looks for a specific module id array inside a smart items list
        /// Recursive function
        /// </summary>
        private Node GetModuleItem(eModuleID moduleID, SmartItemCollection itemCollection)
        {
            foreach (Node node in itemCollection)
            {
                if (node.Tag is eModuleID && (eModuleID)node.Tag == moduleID)
                {
                    return node;
                }

                Node child = GetModuleItem(moduleID, node.Items);

                if (child != null)
                {
                    return child;
                }
            }

            return null;
        }
        /// <summary>
        /// BuildGeneralNode
        /// </summary>
        private SmartItem BuildGeneralNode()
        {
            // The section node is always created. It is dropped at the end only if it gets no
            // children.
            SmartItem rootItem = cCreateMaintenanceSmartItem.Execute(null, "General", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWGENERAL], eMaintenanceWorkAreaType.None);

            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_SensitvityLevel", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWSENSITIVITYLEVEL], eMaintenanceWorkAreaType.LookUpSensitivityLevel);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_Sites", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWSITE], eMaintenanceWorkAreaType.LookUpSites);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_Institutions", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWINSTITUTIONS], eMaintenanceWorkAreaType.LookUpInstitutions);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_MBTransferFacilities", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWMBTRANSFERFACIL], eMaintenanceWorkAreaType.LookUpMBTransferFacilities);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_NurseAreas", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWNURSEAREAS], eMaintenanceWorkAreaType.LookUpNurseAreas);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_PostalCodes", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWPOSTALCODES], eMaintenanceWorkAreaType.LookUpPostalCodes);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_ResidenceCodes", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWRESIDENCECODES], eMaintenanceWorkAreaType.LookUpResidenceCodes);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_Languages", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWLANGUAGES], eMaintenanceWorkAreaType.LookUpLanguage);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_LanguageIRRS", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWLANGUAGEIRRS], eMaintenanceWorkAreaType.LookUpLanguageIRRS);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_MISCodes", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWMISCODES], eMaintenanceWorkAreaType.LookUpMISCodes);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_SCUCodes", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWSCUCODES], eMaintenanceWorkAreaType.LookUpSCUCodes);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_PatientServices", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWPATIENTSERVICES], eMaintenanceWorkAreaType.LookUpPatientServices);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_ProviderServices", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWPROVIDERSERVICES], eMaintenanceWorkAreaType.LookUpProviderServices);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_EDPresentingComplaints", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWPRESENTINGCOMPLAINT], eMaintenanceWorkAreaType.LookUpPresComplaint);
            cCreateMaintenanceSmartItem.Execute(rootItem, "ICD_DiagnosisED", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWDIAGNOSISED], eMaintenanceWorkAreaType.LookUpDiagnosisED);
            cCreateMaintenanceSmartItem.Execute(rootItem, "ICD_Diagnosis10", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWDIAGNOSTIC], eMaintenanceWorkAreaType.LookUpDiagnosis10);
            cCreateMaintenanceSmartItem.Execute(rootItem, "ICD_Interventions10", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWINTERVENTION], eMaintenanceWorkAreaType.LookUpInterventions10);
            cCreateMaintenanceSmartItem.Execute(rootItem, "ICD_IntervAttributeStatus", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWITVATTRIBUTESTATUS], eMaintenanceWorkAreaType.LookUpIntervAttributeStatus);
            cCreateMaintenanceSmartItem.Execute(rootItem, "ICD_IntervAttributeLocation", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWITVATTRIBUTELOCATION], eMaintenanceWorkAreaType.LookUpIntervAttributeLocation);
            cCreateMaintenanceSmartItem.Execute(rootItem, "ICD_IntervAttributeExtent", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWITVATTRIBUTEEXTENT], eMaintenanceWorkAreaType.LookUpIntervAttributeExtent);
            cCreateMaintenanceSmartItem.Execute(rootItem, "LU_Rehab_Client_Group", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLIENTGROUP], eMaintenanceWorkAreaType.LookUpBasicOptionVALREFEN);
            cCreateMaintenanceSmartItem.Execute(rootItem, "ICD_DiagnosisVALREFEN", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWDIAGNOSTICNRS], eMaintenanceWorkAreaType.LookUpBasicOptionCCRS);
            cCreateMaintenanceSmartItem.Execute(rootItem, "ICD_InterventionsVALREFEN", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWINTERVENTIONNRS], eMaintenanceWorkAreaType.LookUpBasicOptionMHRS);
            cCreateMaintenanceSmartItem.Execute(rootItem, "ICD_EDInterventionValueSet", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWEDINTERVENTIONVALUESET], eMaintenanceWorkAreaType.LookUpEDInterventionValueSet);
            cCreateMaintenanceSmartItem.Execute(rootItem, "ICD_DSMFiveMHRS", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWDSM5], eMaintenanceWorkAreaType.LookUpICDDSMFiveMHRS);

            // An empty section returns null instead of an empty header, and the caller stores that
            // null as is.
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
            SmartItem rootItem = cCreateMaintenanceSmartItem.Execute(null, "ChartMaint", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCHARTMAINT], eMaintenanceWorkAreaType.None);
            // Any access other than No counts as enabled, so partial or read-only access still
            // shows the node.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileCPI][eOperation.Enabled] != eOperationAccess.No)
            {
                Node node1 = (Node)cCreateMaintenanceSmartItem.Execute(rootItem, eModuleID.ctrlFileCPI.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCHARTMAINTCPI], eMaintenanceWorkAreaType.CtrlFileCPI);
                // The node is collapsed before the expand handler is attached. Setting this state
                // therefore never triggers a lookup load.
                node1.Expanded = false;
                // The first expand replaces the placeholder child with the module's fields from
                // the database.
                node1.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                // A click on the label toggles expansion, which goes through the same lazy-load
                // path as the expand arrow.
                node1.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                // A lone placeholder child gives the node an expand arrow before any data is
                // fetched. node_ExpandedChanging loads data only while this is the only child and
                // is tagged LookUpDummyNode.
                cCreateMaintenanceSmartItem.Execute(node1, "D" + eModuleID.ctrlFileCPI.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileVOL][eOperation.Enabled] != eOperationAccess.No)
            {
                Node node2 = (Node)cCreateMaintenanceSmartItem.Execute(rootItem, eModuleID.ctrlFileVOL.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCHARTMAINTVOL], eMaintenanceWorkAreaType.CtrlFileVOL);
                node2.Expanded = false;
                node2.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node2.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node2, "D" + eModuleID.ctrlFileVOL.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileVHST][eOperation.Enabled] != eOperationAccess.No)
            {
                Node node3 = (Node)cCreateMaintenanceSmartItem.Execute(rootItem, eModuleID.ctrlFileVHST.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCHARTMAINTVHST], eMaintenanceWorkAreaType.CtrlFileVHST);
                node3.Expanded = false;
                node3.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node3.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node3, "D" + eModuleID.ctrlFileVHST.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileLOC][eOperation.Enabled] != eOperationAccess.No)
            {
                Node node4 = (Node)cCreateMaintenanceSmartItem.Execute(rootItem, eModuleID.ctrlFileLOC.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCHARTMAINTLOC], eMaintenanceWorkAreaType.CtrlFileLOC);
                node4.Expanded = false;
                node4.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node4.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node4, "D" + eModuleID.ctrlFileCPI.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileDEF][eOperation.Enabled] != eOperationAccess.No)
            {
                Node node5 = (Node)cCreateMaintenanceSmartItem.Execute(rootItem, eModuleID.ctrlFileDEF.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCHARTMAINTDEF], eMaintenanceWorkAreaType.CtrlFileDEF);
                node5.Expanded = false;
                node5.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node5.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node5, "D" + eModuleID.ctrlFileCPI.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileROI][eOperation.Enabled] != eOperationAccess.No)
            {
                Node node6 = (Node)cCreateMaintenanceSmartItem.Execute(rootItem, eModuleID.ctrlFileROI.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCHARTMAINTROI], eMaintenanceWorkAreaType.CtrlFileROI);
                node6.Expanded = false;
                node6.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node6.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node6, "D" + eModuleID.ctrlFileCPI.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }

            // With no permitted chart-maintenance module, the whole section is left out of the
            // menu.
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
            SmartItem rootItem = cCreateMaintenanceSmartItem.Execute(null, "Abst", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWABSTRACTING], eMaintenanceWorkAreaType.None);
            // A single NACRS leaf stands for all four NACRS variants. It is shown if any one of
            // them is enabled, and the exact variant is chosen in FillLookUpList.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileNACRS3][eOperation.Enabled] != eOperationAccess.No ||
                CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileNACRS1][eOperation.Enabled] != eOperationAccess.No ||
                CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileNACRS2][eOperation.Enabled] != eOperationAccess.No ||
                CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileNACRS0][eOperation.Enabled] != eOperationAccess.No)
            {
                // The leaf is named after ctrlFileNACRS0 but carries the CtrlFileNACRS3 work-area
                // type. node_ExpandedChanging maps that type back to ctrlFileNACRS0, which is the
                // value FillLookUpList checks for.
                Node node1 = (Node)cCreateMaintenanceSmartItem.Execute(rootItem, eModuleID.ctrlFileNACRS0.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWABSTRACTINGNACRS], eMaintenanceWorkAreaType.CtrlFileNACRS3);
                node1.Expanded = false;
                node1.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node1.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node1, "D" + eModuleID.ctrlFileNACRS0.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            // DAD and CCR share one leaf that is keyed and loaded as DAD. It appears when either
            // module is enabled.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileDAD][eOperation.Enabled] != eOperationAccess.No ||
                CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileCCR][eOperation.Enabled] != eOperationAccess.No)
            {
                Node node2 = (Node)cCreateMaintenanceSmartItem.Execute(rootItem, eModuleID.ctrlFileDAD.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWABSTRACTINGDAD], eMaintenanceWorkAreaType.CtrlFileDAD);
                node2.Expanded = false;
                node2.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node2.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node2, "D" + eModuleID.ctrlFileDAD.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            // This leaf gets an expand handler but no click handler. Only the expand arrow loads
            // its fields here.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileSDS][eOperation.Enabled] != eOperationAccess.No)
            {
                Node node3 = (Node)cCreateMaintenanceSmartItem.Execute(rootItem, eModuleID.ctrlFileSDS.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWABSTRACTINGSDS], eMaintenanceWorkAreaType.CtrlFileSDS);
                node3.Expanded = false;
                node3.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                cCreateMaintenanceSmartItem.Execute(node3, "D" + eModuleID.ctrlFileSDS.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileCJRRH][eOperation.Enabled] != eOperationAccess.No)
            {
                Node node4 = (Node)cCreateMaintenanceSmartItem.Execute(rootItem, eModuleID.ctrlFileCJRRH.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWABSTRACTINGCJRRH], eMaintenanceWorkAreaType.CtrlFileCJRRH);
                node4.Expanded = false;
                node4.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node4.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node4, "D" + eModuleID.ctrlFileCJRRH.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileCJRRK][eOperation.Enabled] != eOperationAccess.No)
            {
                Node node5 = (Node)cCreateMaintenanceSmartItem.Execute(rootItem, eModuleID.ctrlFileCJRRK.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWABSTRACTINGCJRRK], eMaintenanceWorkAreaType.CtrlFileCJRRK);
                node5.Expanded = false;
                node5.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node5.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node5, "D" + eModuleID.ctrlFileCJRRK.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            // Like SDS, only the expand arrow opens this leaf, because no click handler is
            // attached.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileCCMR][eOperation.Enabled] != eOperationAccess.No)
            {
                Node node = (Node)cCreateMaintenanceSmartItem.Execute(rootItem, eModuleID.ctrlFileCCMR.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWABSTRACTINGCCMR], eMaintenanceWorkAreaType.CtrlFileCCMR);
                node.Expanded = false;
                node.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                cCreateMaintenanceSmartItem.Execute(node, "D" + eModuleID.ctrlFileCCMR.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            // An empty abstracting section is returned as null.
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
            SmartItem rootItem = cCreateMaintenanceSmartItem.Execute(null, "Clinic", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINIC], eMaintenanceWorkAreaType.None);
            // The VALREFEN group shows all three of its leaves when ctrlFileVALREFEN alone is enabled. The
            // Dis and Pric modules are not checked on their own.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileVALREFEN][eOperation.Enabled] != eOperationAccess.No)
            {
                // This is a plain grouping node with work-area type None. It has no placeholder
                // and no handlers, so expanding it never touches the database.
                SmartItem VALREFEN = cCreateMaintenanceSmartItem.Execute(rootItem, "ClinicVALREFEN", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICNRS], eMaintenanceWorkAreaType.None);
                Node node1 = (Node)cCreateMaintenanceSmartItem.Execute(VALREFEN, eModuleID.ctrlFileVALREFEN.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICNRSL1], eMaintenanceWorkAreaType.CtrlFileNRSA);
                node1.Expanded = false;
                node1.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node1.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node1, "D" + eModuleID.ctrlFileVALREFEN.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node2 = (Node)cCreateMaintenanceSmartItem.Execute(VALREFEN, eModuleID.ctrlFileVALREFENDis.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICNRSNRSDIS],  eMaintenanceWorkAreaType.CtrlFileNRSD);
                node2.Expanded = false;
                node2.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node2.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node2, "D" + eModuleID.ctrlFileVALREFENDis.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node3 = (Node)cCreateMaintenanceSmartItem.Execute(VALREFEN, eModuleID.ctrlFileVALREFENPric.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICNRSNRSPRICE], eMaintenanceWorkAreaType.CtrlFileNRSF);
                node3.Expanded = false;
                node3.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node3.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node3, "D" + eModuleID.ctrlFileVALREFENPric.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            // All five CCRS leaves hang on the single ctrlFileCCRS permission.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileCCRS][eOperation.Enabled] != eOperationAccess.No)
            {
                SmartItem CCRS = cCreateMaintenanceSmartItem.Execute(rootItem, "ClinicCCRS", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICCCRS], eMaintenanceWorkAreaType.None);
                Node node1 = (Node)cCreateMaintenanceSmartItem.Execute(CCRS, eModuleID.ctrlFileCCRS.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICCCRSL1], eMaintenanceWorkAreaType.CtrlFileCCRS0A);
                node1.Expanded = false;
                node1.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node1.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node1, "D" + eModuleID.ctrlFileCCRS.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node2 = (Node)cCreateMaintenanceSmartItem.Execute(CCRS, eModuleID.ctrlFileCCRSDG.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICCCRSCCRSDG], eMaintenanceWorkAreaType.CtrlFileCCRS01);
                node2.Expanded = false;
                node2.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node2.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node2, "D" + eModuleID.ctrlFileCCRSDG.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node3 = (Node)cCreateMaintenanceSmartItem.Execute(CCRS, eModuleID.ctrlFileCCRSDI.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICCCRSCCRSDI], eMaintenanceWorkAreaType.CtrlFileCCRS05);
                node3.Expanded = false;
                node3.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node3.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node3, "D" + eModuleID.ctrlFileCCRSDI.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node4 = (Node)cCreateMaintenanceSmartItem.Execute(CCRS, eModuleID.ctrlFileCCRSFOR.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICCCRSCCRSFOR], eMaintenanceWorkAreaType.CtrlFileCCRS06);
                node4.Expanded = false;
                node4.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node4.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node4, "D" + eModuleID.ctrlFileCCRSFOR.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node5 = (Node)cCreateMaintenanceSmartItem.Execute(CCRS, eModuleID.ctrlFileCCRSPric.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICCCRSCCRSPRICE], eMaintenanceWorkAreaType.CtrlFileCCRS17);
                node5.Expanded = false;
                node5.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node5.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node5, "D" + eModuleID.ctrlFileCCRSPric.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            // All seven IRRS leaves hang on the single ctrlFileIRRS permission.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileIRRS][eOperation.Enabled] != eOperationAccess.No)
            {
                SmartItem IRRS = cCreateMaintenanceSmartItem.Execute(rootItem, "ClinicIRRS", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICIRRS], eMaintenanceWorkAreaType.None);
                Node node1 = (Node)cCreateMaintenanceSmartItem.Execute(IRRS, eModuleID.ctrlFileIRRS.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICIRRSIRRSL1], eMaintenanceWorkAreaType.CtrlFileIRRS01);
                node1.Expanded = false;
                node1.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node1.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node1, "D" + eModuleID.ctrlFileIRRS.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node2 = (Node)cCreateMaintenanceSmartItem.Execute(IRRS, eModuleID.ctrlFileIRRSDG.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICIRRSIRRSDG], eMaintenanceWorkAreaType.CtrlFileIRRS02);
                node2.Expanded = false;
                node2.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node2.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node2, "D" + eModuleID.ctrlFileIRRSDG.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node3 = (Node)cCreateMaintenanceSmartItem.Execute(IRRS, eModuleID.ctrlFileIRRSDI.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICIRRSIRRSDI], eMaintenanceWorkAreaType.CtrlFileIRRS03);
                node3.Expanded = false;
                node3.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node3.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node3, "D" + eModuleID.ctrlFileIRRSDI.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node4 = (Node)cCreateMaintenanceSmartItem.Execute(IRRS, eModuleID.ctrlFileIRRSFOR.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICIRRSIRRSFOR], eMaintenanceWorkAreaType.CtrlFileIRRS04);
                node4.Expanded = false;
                node4.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node4.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node4, "D" + eModuleID.ctrlFileIRRSFOR.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node5 = (Node)cCreateMaintenanceSmartItem.Execute(IRRS, eModuleID.ctrlFileIRRSPric.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICIRRSIRRSPRICE], eMaintenanceWorkAreaType.CtrlFileIRRS05);
                node5.Expanded = false;
                node5.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node5.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node5, "D" + eModuleID.ctrlFileIRRSPric.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node6 = (Node)cCreateMaintenanceSmartItem.Execute(IRRS, eModuleID.ctrlFileIRRSRU.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICIRRSIRRSREGULATERU], eMaintenanceWorkAreaType.CtrlFileIRRS06);
                node6.Expanded = false;
                node6.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node6.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node6, "D" + eModuleID.ctrlFileIRRSRU.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node7 = (Node)cCreateMaintenanceSmartItem.Execute(IRRS, eModuleID.ctrlFileIRRSCON.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICIRRSIRRSCONTACT], eMaintenanceWorkAreaType.CtrlFileIRRS0R);
                node7.Expanded = false;
                node7.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node7.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node7, "D" + eModuleID.ctrlFileIRRSCON.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
            // All five MHRS leaves hang on the single ctrlFileMHRS permission.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileMHRS][eOperation.Enabled] != eOperationAccess.No)
            {
                SmartItem MHRS = cCreateMaintenanceSmartItem.Execute(rootItem, "ClinicMHRS", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICMHRS], eMaintenanceWorkAreaType.None);
                Node node1 = (Node)cCreateMaintenanceSmartItem.Execute(MHRS, eModuleID.ctrlFileMHRS.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICMHRSMHRSL1], eMaintenanceWorkAreaType.CtrlFileMHRSA);
                node1.Expanded = false;
                node1.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node1.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node1, "D" + eModuleID.ctrlFileMHRS.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node2 = (Node)cCreateMaintenanceSmartItem.Execute(MHRS, eModuleID.ctrlFileMHRSSS.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICMHRSMHRSS], eMaintenanceWorkAreaType.CtrlFileMHRSS);
                node2.Expanded = false;
                node2.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node2.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node2, "D" + eModuleID.ctrlFileMHRSSS.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node3 = (Node)cCreateMaintenanceSmartItem.Execute(MHRS, eModuleID.ctrlFileMHRSPric.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICMHRSMHRSPRICE], eMaintenanceWorkAreaType.CtrlFileMHRSQ);
                node3.Expanded = false;
                node3.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node3.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node3, "D" + eModuleID.ctrlFileMHRSPric.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node4 = (Node)cCreateMaintenanceSmartItem.Execute(MHRS, eModuleID.ctrlFileMHRSFee.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICMHRSMHRSFEES], eMaintenanceWorkAreaType.CtrlFileMHRSC);
                node4.Expanded = false;
                node4.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node4.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node4, "D" + eModuleID.ctrlFileMHRSFee.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node5 = (Node)cCreateMaintenanceSmartItem.Execute(MHRS, eModuleID.ctrlFileMHRSRU.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICMHRSMHRSREGULATORYUNIT], eMaintenanceWorkAreaType.CtrlFileMHRSD);
                node5.Expanded = false;
                node5.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node5.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node5, "D" + eModuleID.ctrlFileMHRSRU.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }
           // The OCAN group and all three of its leaves appear when any one of the three OCAN
           // modules is enabled. Each leaf can therefore be shown even when its own module is not
           // enabled.
           if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileOCANC][eOperation.Enabled] != eOperationAccess.No ||
                CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileOCANS][eOperation.Enabled] != eOperationAccess.No ||
                CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileOCANF][eOperation.Enabled] != eOperationAccess.No)
            {
                SmartItem OCAN = cCreateMaintenanceSmartItem.Execute(rootItem, "ClinicOCAN", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICOCAN], eMaintenanceWorkAreaType.None);
                Node node1 = (Node)cCreateMaintenanceSmartItem.Execute(OCAN, eModuleID.ctrlFileOCANC.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICOCANOCANC], eMaintenanceWorkAreaType.CtrlFileOCANC);
                node1.Expanded = false;
                node1.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node1.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node1, "D" + eModuleID.ctrlFileOCANC.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node2 = (Node)cCreateMaintenanceSmartItem.Execute(OCAN, eModuleID.ctrlFileOCANS.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICOCANOCANS], eMaintenanceWorkAreaType.CtrlFileOCANS);
                node2.Expanded = false;
                node2.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node2.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node2,"D" + eModuleID.ctrlFileOCANS.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
                Node node3 = (Node)cCreateMaintenanceSmartItem.Execute(OCAN, eModuleID.ctrlFileOCANF.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slPREVIEWCLINICOCANOCANF], eMaintenanceWorkAreaType.CtrlFileOCANF);
                node3.Expanded = false;
                node3.ExpandedChanging += new CancelEventHandler(node_ExpandedChanging);
                node3.Click += new Xceed.SmartUI.SmartItemClickEventHandler(node_ItemClick);
                cCreateMaintenanceSmartItem.Execute(node3, "D" + eModuleID.ctrlFileOCANF.ToString(), "D", eMaintenanceWorkAreaType.LookUpDummyNode);
            }

            // Returns null when no clinic group was added.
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
            // Only NACRS is remapped, because its one menu leaf covers four modules.
            if (moduleID == eModuleID.ctrlFileNACRS0)
            {
                if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileNACRS0][eOperation.Enabled] != eOperationAccess.No)
                {
                    moduleID = eModuleID.ctrlFileNACRS0;
                }
                else if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileNACRS1][eOperation.Enabled] != eOperationAccess.No)
                {
                    moduleID = eModuleID.ctrlFileNACRS1;
                }
                else if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileNACRS2][eOperation.Enabled] != eOperationAccess.No)
                {
                    moduleID = eModuleID.ctrlFileNACRS2;
                }
                else if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ctrlFileNACRS3][eOperation.Enabled] != eOperationAccess.No)
                {
                    moduleID = eModuleID.ctrlFileNACRS3;
                }
            }
            // Clearing first removes the placeholder and any earlier load, so repeated calls never
            // duplicate rows.
            parentItem.Items.Clear();

            using DataSet ds = cFetchModuleLookUpList.Execute(CoreController.CoreControlDetail.User, moduleID);
            // The loop reads from the first table only, by position. The query must return at
            // least FIELD_VISIBLE + 1 = 14 columns, or indexing throws.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                cMaintenanceWorkAreaTypeAttributes attributes = new();
                // The key is the column number as text. For example, FIELD_ID gives key "0", and a
                // field id of 42 is stored as "42".
                attributes[FIELD_ID.ToString()] = (dr[FIELD_ID]).ToString();
                attributes[TABLE_NAME.ToString()] = (dr[TABLE_NAME]).ToString();
                attributes[COLUMN_NAME.ToString()] = (dr[COLUMN_NAME]).ToString();
                // The raw column text is turned into eMainDataType by name through
                // cCommonMethods.ParseEnum, with 0 as the extra argument. The stored attribute is
                // the enum's name, not the raw column text.
                attributes[MAIN_DATATYPE.ToString()] = cCommonMethods.ParseEnum(typeof(eMainDataType), dr[MAIN_DATATYPE].ToString(), 0).ToString();
                attributes[FIELD_DATATYPE.ToString()] = cCommonMethods.ParseEnum(typeof(eFieldDataType), dr[FIELD_DATATYPE].ToString(), 0).ToString();
                attributes[FIELD_SIZE.ToString()] = dr[FIELD_SIZE].ToString();
                attributes[LOOKUP_LAYOUT.ToString()] = dr[LOOKUP_LAYOUT].ToString();
                attributes[LOOKUP_ID.ToString()] = dr[LOOKUP_ID].ToString();
                attributes[LOOKUP_FILTER.ToString()] = dr[LOOKUP_FILTER].ToString();
                attributes[LOOKUP_LIST.ToString()] = dr[LOOKUP_LIST].ToString();
                attributes[LOOKUP_WORK_AREA_TYPE.ToString()] = dr[LOOKUP_WORK_AREA_TYPE].ToString();
                attributes[USER_HEADER.ToString()] = dr[USER_HEADER].ToString();
                // Enabled and visible flags are parsed the same way, but with 2 as the extra
                // argument instead of 0.
                attributes[FIELD_ENABLED.ToString()] = cCommonMethods.ParseEnum(typeof(eFieldEnabled), dr[FIELD_ENABLED].ToString(), 2).ToString();
                attributes[FIELD_VISIBLE.ToString()] = cCommonMethods.ParseEnum(typeof(eFieldVisible), dr[FIELD_VISIBLE].ToString(), 2).ToString();
                // The child key is "FK" plus the field id, so field 42 becomes "FK42". The display
                // text is the row's user header.
                cCreateMaintenanceSmartItem.Execute(parentItem, "FK" + attributes[FIELD_ID.ToString()], attributes[USER_HEADER.ToString()], attributes);
            }
        }
        /// <summary>
        /// Other methods.
        /// </summary>
        private void node_ExpandedChanging(object sender, CancelEventArgs e)
        {
            Node node = (Node)sender;
            // Placeholder and grouping nodes can raise this too. Any node whose tag is not a
            // work-area type is ignored.
            if (node.Tag is not eMaintenanceWorkAreaType)
            {
                return;
            }
            // 0 serves as the "no module" marker, so a case that only breaks causes no load.
            eModuleID selectedModuleID = 0;
            switch ((eMaintenanceWorkAreaType)node.Tag)
            {
                case eMaintenanceWorkAreaType.CtrlFileCPI:
                    {
                        selectedModuleID = eModuleID.ctrlFileCPI;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileVOL:
                    {
                        selectedModuleID = eModuleID.ctrlFileVOL;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileVHST:
                    {
                        selectedModuleID = eModuleID.ctrlFileVHST;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileLOC:
                    {
                        selectedModuleID = eModuleID.ctrlFileLOC;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileDEF:
                    {
                        selectedModuleID = eModuleID.ctrlFileDEF;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileROI:
                    {
                        selectedModuleID = eModuleID.ctrlFileROI;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileDAD:
                    {
                        selectedModuleID = eModuleID.ctrlFileDAD;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileSDS:
                    {
                        selectedModuleID = eModuleID.ctrlFileSDS;
                        break;
                    }
                // The NACRS leaf is tagged NACRS3 but loads as ctrlFileNACRS0. FillLookUpList then
                // narrows that to the first enabled variant.
                case eMaintenanceWorkAreaType.CtrlFileNACRS3:
                    {
                        selectedModuleID = eModuleID.ctrlFileNACRS0;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileCJRRH:
                    {
                        selectedModuleID = eModuleID.ctrlFileCJRRH;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileCJRRK:
                    {
                        selectedModuleID = eModuleID.ctrlFileCJRRK;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileNRSA:
                    {
                        selectedModuleID = eModuleID.ctrlFileVALREFEN;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileNRSI:
                    {
                        selectedModuleID = eModuleID.ctrlFileVALREFENIns;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileNRSD:
                    {
                        selectedModuleID = eModuleID.ctrlFileVALREFENDis;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileNRSP:
                    {
                        selectedModuleID = eModuleID.ctrlFileVALREFENProg;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileNRSF:
                    {
                        selectedModuleID = eModuleID.ctrlFileVALREFENPric;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileCCRS0A:
                    {
                        selectedModuleID = eModuleID.ctrlFileCCRS;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileCCRS01:
                    {
                        selectedModuleID = eModuleID.ctrlFileCCRSDG;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileCCRS02:
                    {
                        selectedModuleID = eModuleID.ctrlFileCCRSNACRSCCIH;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileCCRS03:
                    {
                        selectedModuleID = eModuleID.ctrlFileCCRSNACRSCCP;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileCCRS05:
                    {
                        selectedModuleID = eModuleID.ctrlFileCCRSDI;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileCCRS06:
                    {
                        selectedModuleID = eModuleID.ctrlFileCCRSFOR;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileCCRS07:
                    {
                        selectedModuleID = eModuleID.ctrlFileCCRSRG;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileCCRS08:
                    {
                        selectedModuleID = eModuleID.ctrlFileCCRSRU;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileCCRS09:
                    {
                        selectedModuleID = eModuleID.ctrlFileCCRSCON;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileCCRS17:
                    {
                        selectedModuleID = eModuleID.ctrlFileCCRSPric;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileMHRSA:
                    {
                        selectedModuleID = eModuleID.ctrlFileMHRS;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileMHRSS:
                    {
                        selectedModuleID = eModuleID.ctrlFileMHRSSS;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileMHRSQ:
                    {
                        selectedModuleID = eModuleID.ctrlFileMHRSPric;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileMHRSC:
                    {
                        selectedModuleID = eModuleID.ctrlFileMHRSFee;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileMHRSD:
                    {
                        selectedModuleID = eModuleID.ctrlFileMHRSRU;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileOCANF:
                    {
                        selectedModuleID = eModuleID.ctrlFileOCANF;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileOCANS:
                    {
                        selectedModuleID = eModuleID.ctrlFileOCANS;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileOCANC:
                    {
                        selectedModuleID = eModuleID.ctrlFileOCANC;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileCCMR:
                    {
                        selectedModuleID = eModuleID.ctrlFileCCMR;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileIRRS01:
                    {
                        selectedModuleID = eModuleID.ctrlFileIRRS;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileIRRS02:
                    {
                        selectedModuleID = eModuleID.ctrlFileIRRSDG;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileIRRS03:
                    {
                        selectedModuleID = eModuleID.ctrlFileIRRSDI;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileIRRS04:
                    {
                        selectedModuleID = eModuleID.ctrlFileIRRSFOR;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileIRRS05:
                    {
                        selectedModuleID = eModuleID.ctrlFileIRRSPric;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileIRRS06:
                    {
                        selectedModuleID = eModuleID.ctrlFileIRRSRU;
                        break;
                    }
                case eMaintenanceWorkAreaType.CtrlFileIRRS0R:
                    {
                        selectedModuleID = eModuleID.ctrlFileIRRSCON;
                        break;
                    }
                // These work-area types deliberately map to no module, so expanding them does not
                // query.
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

            // Unmapped types stop here before any database call.
            if (selectedModuleID == 0)
            {
                return;
            }
            // Data loads only while the placeholder is the lone child. After the first load the
            // placeholder is gone, so later expands and collapses reuse the loaded rows. The node
            // then keeps whatever it got, including no children at all, unless ModuleItems reloads
            // it.
            if (node.Items.Count == 1 && node.Items[0].Tag is eMaintenanceWorkAreaType && (eMaintenanceWorkAreaType)node.Items[0].Tag == eMaintenanceWorkAreaType.LookUpDummyNode)
            {
                FillLookUpList(selectedModuleID, node);
            }
        }
        /// <summary>
        /// Lets a click on a module leaf's label open or close it, as the expand arrow does. Only
        /// the types listed below respond. Any other node is left unchanged by a click.
        /// </summary>
        private void node_ItemClick(object sender, SmartItemClickEventArgs e)
        {
            // The pattern match both rejects items that are not nodes and binds the node used
            // below.
            if (e.Item == null || !(e.Item is Node node))
            {
                return;
            }
            if (node.Tag is not eMaintenanceWorkAreaType)
            {
                return;
            }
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
                        // Toggling Expanded raises ExpandedChanging, so the first click also
                        // triggers the lazy load.
                        node.Expanded = !node.Expanded;
                        break;
                    }
            }
        }
        #endregion
    }
}
