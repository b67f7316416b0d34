/*
 * Builds the module navigation for the current user, either as a popup menu or as a tree, from the
 * per-module read access held by the core controller. Menu, Tree and Search all lead into Build,
 * which asks four group builders, in a fixed order, for one top-level item each. Each builder
 * creates a parent item, adds one child per readable module through AddChildItem, and returns null
 * if nothing was added. CreateParentItem and AddChildItem pick the control type and font from the
 * item type and the search flag. Menu must store the click handler before building, because
 * AddChildItem attaches it to each menu child, and every added child also updates the shared Count
 * and ModuleID.
 */
namespace LORLANIX.WinRecs

{
    #region REFERENCES

    using LORLANIX.ClassInterfaces;
    using Xceed.SmartUI;
    using Xceed.SmartUI.Controls.MenuBar;
    using Xceed.SmartUI.Controls.TreeView;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Threading.Tasks;

    #endregion

    /// <summary>
    /// Keeps no item list of its own: each public call builds a fresh set of items, while Count and
    /// ModuleID keep their values on the instance between calls.
    /// </summary>
    internal class cModuleMenuItems
    {
        #region PROPERTIES_VARIABLES

        /// <summary>
        /// Image indexes passed as imgIndex to parents and children; the names only label these
        /// slots.
        /// </summary>
        private const int GRAPE = 1;
        private const int GREEN = 2;
        private const int BLUE = 3;
        private const int YELLOW = 4;
        private const int RED = 5;

        /// <summary>
        /// Handler attached to each menu child; it is null until Menu is called, and Tree and
        /// Search leave whatever value it already holds.
        /// </summary>
        private SmartItemClickEventHandler MenuClickEvent { get; set; }

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Starts with nothing counted, no module recorded and no click handler; coreController is
        /// kept because every build reads labels and access rights through it.
        /// </summary>
        public cModuleMenuItems(ICoreController coreController)
        {
            CoreController = coreController;
            Count = 0;
            ModuleID = eModuleID.None;
            MenuClickEvent = null;
        }

        #endregion

        #region PRIVATE_PROPERTIES

        /// <summary>
        /// Source of the StringResource labels and the UserModuleOperations access table that every
        /// group builder reads.
        /// </summary>
        private ICoreController CoreController { get; set; }

        #endregion

        #region PUBLIC_PROPERTIES

        /// <summary>
        /// Number of child items AddChildItem has added on this instance; parent and sub-group
        /// items are not counted. It is set to zero only in the constructor, so building a menu and
        /// then a tree on the same instance adds both builds' children together.
        /// </summary>
        public int Count { get; private set; }
        /// <summary>
        /// Module of the most recently added child; it stays None when nothing has been added since
        /// construction.
        /// </summary>
        public eModuleID ModuleID { get; private set; }

        #endregion

        #region PUBLIC_METHODS

        /// <summary>
        /// Stores the handler first, so that AddChildItem, reached through Build, can attach it to
        /// each MenuItem it creates; the result is PopupMenuItem parents holding MenuItem children.
        /// </summary>
        public List<SmartItem> Menu(SmartItemClickEventHandler eventHandler)
        {
            MenuClickEvent = eventHandler;
            return Build(eItemType.Menu, false);
        }

        /// <summary>
        /// Tree and Search build the same Node hierarchy; Search only passes true, so parents use
        /// 10pt instead of 12pt and children 8pt instead of 10pt.
        /// </summary>
        public List<SmartItem> Tree() => Build(eItemType.Tree, false);
        public List<SmartItem> Search() => Build(eItemType.Tree, true);

        #endregion

        #region PRIVATE_METHODS

        /// <summary>
        /// Returns exactly four entries in the order chart maintenance, abstracting, clinical,
        /// historical. An entry is null when its group had nothing to show, so callers must skip
        /// nulls rather than rely on the list size. For example, a user who can read only Volumes
        /// gets the chart group in slot zero and null in the other three slots.
        /// </summary>
        private List<SmartItem> Build(eItemType itemType, bool search)
        {
            return new List<SmartItem>()
            {
                BuildChartMaintNode(itemType, search),
                BuildAbstractingNode(itemType, search),
                BuildClinicalNode(itemType, search),
                BuildHistoricalNode(itemType, search)
            };
        }

        /// <summary>
        /// Each child below is added only when the user's Read access for its module is anything
        /// other than No; the order of the checks sets the display order inside the group.
        /// </summary>
        private SmartItem BuildChartMaintNode(eItemType itemType, bool search)
        {
            var node = CreateParentItem(itemType, search, "ChartMaint", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ChartMaintainnce], GRAPE);

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CentralPatientIndex][eOperation.Read] != eOperationAccess.No)
                AddChildItem(itemType, search, node, eModuleID.CentralPatientIndex.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Configuration], GRAPE, eModuleID.CentralPatientIndex);
            
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.Volumes][eOperation.Read] != eOperationAccess.No)
                AddChildItem(itemType, search, node, eModuleID.Volumes.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Synch], GRAPE, eModuleID.Volumes);
            
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.VisitHistory][eOperation.Read] != eOperationAccess.No)
                AddChildItem(itemType, search, node, eModuleID.VisitHistory.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BackupRestore], GREEN, eModuleID.VisitHistory);
            
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartLocator][eOperation.Read] != eOperationAccess.No)
                AddChildItem(itemType, search, node, eModuleID.ChartLocator.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PendingFile], YELLOW, eModuleID.ChartLocator);
            
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartDeficiency][eOperation.Read] != eOperationAccess.No)
                AddChildItem(itemType, search, node, eModuleID.ChartDeficiency.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.DataAudit], BLUE, eModuleID.ChartDeficiency);
            
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ReleaseInformation][eOperation.Read] != eOperationAccess.No)
                AddChildItem(itemType, search, node, eModuleID.ReleaseInformation.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Task], BLUE, eModuleID.ReleaseInformation);

            // A parent with no children is not returned: when no module here is readable, the
            // method returns null and the empty node is dropped.
            return (node.Items.Count > 0) ? node : null;
        }

        /// <summary>
        /// Follows the chart group's pattern with ten independent access checks, each adding at
        /// most one child, and returns null when none of them pass.
        /// </summary>
        private SmartItem BuildAbstractingNode(eItemType itemType, bool search)
        {
            var node = CreateParentItem(itemType, search, "Abst", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Abstracting], GREEN);

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentDAD][eOperation.Read] != eOperationAccess.No)
                AddChildItem(itemType, search, node, eModuleID.CurrentDAD.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.AbstractingSummary], YELLOW, eModuleID.CurrentDAD);
            
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentCCR][eOperation.Read] != eOperationAccess.No)
                AddChildItem(itemType, search, node, eModuleID.CurrentCCR.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Abstract], YELLOW, eModuleID.CurrentCCR);
            
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentSDS][eOperation.Read] != eOperationAccess.No)
                AddChildItem(itemType, search, node, eModuleID.CurrentSDS.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.General], YELLOW, eModuleID.CurrentSDS);
            
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS3][eOperation.Read] != eOperationAccess.No)
                AddChildItem(itemType, search, node, eModuleID.CurrentNACRS3.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.L1], YELLOW, eModuleID.CurrentNACRS3);
            
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS1][eOperation.Read] != eOperationAccess.No)
                AddChildItem(itemType, search, node, eModuleID.CurrentNACRS1.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.EC], BLUE, eModuleID.CurrentNACRS1);

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS2][eOperation.Read] != eOperationAccess.No)
                AddChildItem(itemType, search, node, eModuleID.CurrentNACRS2.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.MR], GREEN, eModuleID.CurrentNACRS2);

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS0][eOperation.Read] != eOperationAccess.No)
                AddChildItem(itemType, search, node, eModuleID.CurrentNACRS0.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CM], RED, eModuleID.CurrentNACRS0);

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentCJRRH][eOperation.Read] != eOperationAccess.No)
                AddChildItem(itemType, search, node, eModuleID.CurrentCJRRH.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Combine], GRAPE, eModuleID.CurrentCJRRH);

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentCJRRK][eOperation.Read] != eOperationAccess.No)
                AddChildItem(itemType, search, node, eModuleID.CurrentCJRRH.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Split], GRAPE, eModuleID.CurrentCJRRK);

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentZENVAFEN_Register][eOperation.Read] != eOperationAccess.No)
                AddChildItem(itemType, search, node, eModuleID.CurrentZENVAFEN_Register.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Acceptance], YELLOW, eModuleID.CurrentZENVAFEN_Register);

            return (node.Items.Count > 0) ? node : null;
        }

        /// <summary>
        /// Unlike the flat groups, this one nests sub-group parents under the clinical node. Each
        /// sub-group is created and attached only when its gate passes, so the clinical node is
        /// empty, and null is returned, only when no gate passes.
        /// </summary>
        private SmartItem BuildClinicalNode(eItemType itemType, bool search)
        {
            var node = CreateParentItem(itemType, search, "Clinic", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Clinical], BLUE);

            #region VALREFEN
            // Access to ClinicVALREFEN gates the whole VALREFEN sub-group. Inside it, the update and
            // fall-risk items are added without a further check, while the other items need their
            // own access.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentVALREFEN_Admit][eOperation.Read] != eOperationAccess.No)
            {
                var valrefen = CreateParentItem(itemType, search, "ClinicVALREFEN", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.VALREFEN], GRAPE);
                // The sub-group is attached to the clinical node before its children are added;
                // the sub-group itself is not counted in Count, only its children are.
                node.Items.Add(valrefen);

                // Added as soon as the gate passes; with the gate alone the sub-group holds the
                // update and fall-risk children, so Count rises by at least 2.
                AddChildItem(itemType, search, valrefen, eModuleID.CurrentVALREFEN_Admit.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ValrefenUpdate], GRAPE, eModuleID.CurrentVALREFEN_Admit);
                
                if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentVALREFEN_Disch][eOperation.Read] != eOperationAccess.No)
                    AddChildItem(itemType, search, valrefen, eModuleID.CurrentVALREFEN_Disch.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.SkinCareReport], GRAPE, eModuleID.CurrentVALREFEN_Disch);

                AddChildItem(itemType, search, valrefen, eModuleID.CurrentVALREFEN_Follow.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.FallRiskReport], GRAPE, eModuleID.CurrentVALREFEN_Follow);
                
                if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentVALREFEN_Interim][eOperation.Read] != eOperationAccess.No)
                    AddChildItem(itemType, search, valrefen, eModuleID.CurrentVALREFEN_Interim.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Flowsheet], GRAPE, eModuleID.CurrentVALREFEN_Interim);

                if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentVALREFEN_Post][eOperation.Read] != eOperationAccess.No)
                    AddChildItem(itemType, search, valrefen, eModuleID.CurrentVALREFEN_Post.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.WoundReport], GRAPE, eModuleID.CurrentVALREFEN_Post);
            }
            #endregion            

            #region CCRS
            // Read access to CCRS_0A alone brings in all ten CCRS children, none of which is
            // checked on its own, so a user passing this gate adds 10 to Count.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentCCRS_0A][eOperation.Read] != eOperationAccess.No)
            {
                var ccrs = CreateParentItem(itemType, search, "ClinicCCRS", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CleartyRiskForSepsis], BLUE);
                node.Items.Add(ccrs);

                AddChildItem(itemType, search, ccrs, eModuleID.CurrentCCRS_0A.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PatientUpdate], BLUE, eModuleID.CurrentCCRS_0A);
                AddChildItem(itemType, search, ccrs, eModuleID.CurrentCCRS_09.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Summary], BLUE, eModuleID.CurrentCCRS_09);
                AddChildItem(itemType, search, ccrs, eModuleID.CurrentCCRS_17.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PopulationDevelopment], BLUE, eModuleID.CurrentCCRS_17);
                AddChildItem(itemType, search, ccrs, eModuleID.CurrentCCRS_05.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModelDevelopment], BLUE, eModuleID.CurrentCCRS_05);
                AddChildItem(itemType, search, ccrs, eModuleID.CurrentCCRS_01.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ReviewPerformance], BLUE, eModuleID.CurrentCCRS_01);
                AddChildItem(itemType, search, ccrs, eModuleID.CurrentCCRS_02.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModelManagement], BLUE, eModuleID.CurrentCCRS_02);
                AddChildItem(itemType, search, ccrs, eModuleID.CurrentCCRS_03.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUp], BLUE, eModuleID.CurrentCCRS_03);
                AddChildItem(itemType, search, ccrs, eModuleID.CurrentCCRS_06.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.DataAggregation], BLUE, eModuleID.CurrentCCRS_06);
                AddChildItem(itemType, search, ccrs, eModuleID.CurrentCCRS_07.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PerformReview], BLUE, eModuleID.CurrentCCRS_07);
                AddChildItem(itemType, search, ccrs, eModuleID.CurrentCCRS_08.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.SetsMaintenance], BLUE, eModuleID.CurrentCCRS_08);
            }
            #endregion

            #region IRRS
            // The gate here is IRRS_01. The first four children come with the gate, while the last
            // three each need their own Read access, so this sub-group holds between four and
            // seven children.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentIRRS_01][eOperation.Read] != eOperationAccess.No)
            {
                var ccrs = CreateParentItem(itemType, search, "ClinicIRRS", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.IRRS], BLUE);
                node.Items.Add(ccrs);

                AddChildItem(itemType, search, ccrs, eModuleID.CurrentIRRS_01.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Update], BLUE, eModuleID.CurrentIRRS_01);
                AddChildItem(itemType, search, ccrs, eModuleID.CurrentIRRS_02.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ViewSummary], BLUE, eModuleID.CurrentIRRS_02);
                AddChildItem(itemType, search, ccrs, eModuleID.CurrentIRRS_03.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.DataIntergrationServices], BLUE, eModuleID.CurrentIRRS_03);
                AddChildItem(itemType, search, ccrs, eModuleID.CurrentIRRS_04.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Configurations], BLUE, eModuleID.CurrentIRRS_04);

                if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentIRRS_05][eOperation.Read] != eOperationAccess.No)
                    AddChildItem(itemType, search, ccrs, eModuleID.CurrentIRRS_05.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.TaskDefinition], BLUE, eModuleID.CurrentIRRS_05);

                if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentIRRS_06][eOperation.Read] != eOperationAccess.No)
                    AddChildItem(itemType, search, ccrs, eModuleID.CurrentIRRS_06.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.TaskAssignment], BLUE, eModuleID.CurrentIRRS_06);

                if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentIRRS_0R][eOperation.Read] != eOperationAccess.No)
                    AddChildItem(itemType, search, ccrs, eModuleID.CurrentIRRS_0R.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.RequestorDefinition], BLUE, eModuleID.CurrentIRRS_0R);
            }
            #endregion

            #region MHRS
            // MHRSA access gates the sub-group, and all five children are added with it, raising
            // Count by 5.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentMHRSA][eOperation.Read] != eOperationAccess.No)
            {
                var mhrs = CreateParentItem(itemType, search, "ClinicMHRS", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.MHRS], GREEN);
                node.Items.Add(mhrs);

                AddChildItem(itemType, search, mhrs, eModuleID.CurrentMHRSA.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Input], GREEN, eModuleID.CurrentMHRSA);
                AddChildItem(itemType, search, mhrs, eModuleID.CurrentMHRSS.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.History], GREEN, eModuleID.CurrentMHRSS);
                AddChildItem(itemType, search, mhrs, eModuleID.CurrentMHRSC.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Synopsis], GREEN, eModuleID.CurrentMHRSC);
                AddChildItem(itemType, search, mhrs, eModuleID.CurrentMHRSQ.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Recapitulation], GREEN, eModuleID.CurrentMHRSQ);
                AddChildItem(itemType, search, mhrs, eModuleID.CurrentMHRSD.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Alert], GREEN, eModuleID.CurrentMHRSD);
            }
            #endregion

            #region OCAN
            // The sub-group appears when any one of the three OCAN modules is readable, and each
            // child repeats its own check below, so the parent always holds at least one child.
            // For example, Read access on OCAN_Self only gives an OCAN node with just the reports
            // child.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentOCAN_Core][eOperation.Read] != eOperationAccess.No ||
                CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentOCAN_Self][eOperation.Read] != eOperationAccess.No ||
                CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentOCAN_Full][eOperation.Read] != eOperationAccess.No)
            {
                var ocan = CreateParentItem(itemType, search, "ClinicOCAN", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.OCAN], RED);
                node.Items.Add(ocan);

                if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentOCAN_Core][eOperation.Read] != eOperationAccess.No)
                    AddChildItem(itemType, search, ocan, eModuleID.CurrentOCAN_Core.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Assessments], RED, eModuleID.CurrentOCAN_Core);

                if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentOCAN_Self][eOperation.Read] != eOperationAccess.No)
                    AddChildItem(itemType, search, ocan, eModuleID.CurrentOCAN_Self.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Reports], RED, eModuleID.CurrentOCAN_Self);

                if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentOCAN_Full][eOperation.Read] != eOperationAccess.No)
                    AddChildItem(itemType, search, ocan, eModuleID.CurrentOCAN_Full.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.VisitationQueue], RED, eModuleID.CurrentOCAN_Full);
            }
            #endregion

            return (node.Items.Count > 0) ? node : null;
        }

        /// <summary>
        /// Builds the historical group with the same shape as the others and returns null when it
        /// holds no children.
        /// </summary>
        private SmartItem BuildHistoricalNode(eItemType itemType, bool search)
        {
            var node = CreateParentItem(itemType, search, "Hist", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Historical], 6);



            return (node.Items.Count > 0) ? node : null;
        }

        /// <summary>
        /// Makes a group item: a PopupMenuItem for menus, or a collapsed, bold Arial Node for
        /// trees.
        /// </summary>
        private SmartItem CreateParentItem(eItemType itemType, bool search, string name, string text, int imgIndex)
        {
            SmartItem node = null;

            // Menu parents get only text and image; Name, Font and Tag keep their defaults.
            if (itemType == eItemType.Menu)
                node = new PopupMenuItem(text, imgIndex);
            else
            {
                // Tree parent font is 12pt bold, reduced to 10pt for search results.
                float fontSiz = 12f;
                if (search) fontSiz = 10f;
                node = new Node(text, imgIndex);
                node.Name = name;
                node.Font = new Font("Arial", fontSiz, FontStyle.Bold);
                // Group nodes are tagged None, while every child gets its real module in
                // AddChildItem, so code that reads Tag can tell a group from a module entry.
                node.Tag = eModuleID.None;
                ((Node)node).Expanded = false;
            }

            return node;
        }

        /// <summary>
        /// Creates one leaf for moduleID, tags it, appends it to parent, and records it in Count
        /// and ModuleID.
        /// </summary>
        private void AddChildItem(eItemType itemType, bool search, SmartItem parent, string name, string text, int imgIndex, eModuleID moduleID)
        {
            SmartItem child = null;

            if (itemType == eItemType.Menu)
            {
                child = new MenuItem(text, imgIndex);
                // Uses the handler stored by Menu; the child gets whatever MenuClickEvent holds at
                // the moment Build runs.
                child.Click += MenuClickEvent;
            }
            else
            {
                // Tree leaf font is regular Arial at 10pt, or 8pt in search results, two points
                // smaller than its parent in either mode.
                float fontSiz = 10f;
                if (search) fontSiz = 8f;
                child = new Node(text, imgIndex);
                child.Font = new Font("Arial", fontSiz, FontStyle.Regular);
            }

            // Tag is set for both item types, so a click or selection handler can recover the
            // module from the item itself.
            child.Tag = moduleID;
            parent.Items.Add(child);

            // Counts each added leaf. For example, a user who can read only CentralPatientIndex
            // and Volumes, building a tree once on a new instance, leaves Count at 2 and ModuleID
            // at Volumes, because Volumes is the last child added.
            Count++;
            ModuleID = moduleID;
        }

        #endregion

        /// <summary>
        /// Chooses which control classes CreateParentItem and AddChildItem create: Menu gives popup
        /// menu items, Tree gives tree nodes.
        /// </summary>
        private enum eItemType
        {
            Menu,
            Tree
        }
    }
}
