/*
 * Shows a tree with two top-level groups: potential duplicates of the current patient (by chart
 * number, health care number and name) and the chart ancestry links of the current record. The
 * constructor builds the fixed group nodes once. Each public Build method then refreshes
 * ChartListValues through SetValues, runs its query, fills the matching group and makes it
 * visible. Clicking a node either toggles a group open or closed or, for a record node, raises
 * ChartListSelected with that record's ID. The Build methods use the group nodes without null
 * checks, so they rely on the constructor having created them.
 */
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    public partial class ChartList : UserControl
    {
        /// <summary>
        /// Raised with the record ID held in a clicked record node's Tag.
        /// </summary>
        public event ChartListSelectedEvent ChartListSelected;

        public ChartList(ICoreController coreController, IModule module)            
        {
            InitializeComponent();
            CoreController = coreController;
            Module = module;
            // Created once and reused; each Build method calls SetValues on it first so its query
            // sees the current record.
            ChartListValues = new cChartListValues(Module);

            this.stvChartList.ShowLines = true;
            this.stvChartList.ShowPlusMinus = true;
            this.stvChartList.ItemsImageList = ilstChartListTypes;
            stvChartList.ItemClick += new Xceed.SmartUI.SmartItemClickEventHandler(this.stvChartList_ItemClick);

            // Creates the group nodes that Clear, the Build methods and the click handling all
            // depend on.
            this.SetUpParentNodes();
        }

        private ICoreController CoreController { get; set; }

        private IModule Module { get; set; }

        private cChartListValues ChartListValues { get; set; }

        private Xceed.SmartUI.Controls.TreeView.Node nodeDuplicate { get; set; }

        private Xceed.SmartUI.Controls.TreeView.Node nodeDupChart { get; set; }
        private Xceed.SmartUI.Controls.TreeView.Node nodeDupHCN { get; set; }
        private Xceed.SmartUI.Controls.TreeView.Node nodeDupName { get; set; }

        private Xceed.SmartUI.Controls.TreeView.Node nodeAncestry { get; set; }
                
        /// <summary>
        /// Empties the four group nodes but leaves their visibility and the top Duplicates node as
        /// they are; the null checks let Dispose call it safely.
        /// </summary>
        public void Clear()
        {            
            if (nodeDupChart != null && nodeDupChart.Items != null)
            {
                nodeDupChart.Items.Clear();
            }

            if (nodeDupHCN != null && nodeDupHCN.Items != null) 
            {
                nodeDupHCN.Items.Clear();
            }

            if (nodeDupName != null && nodeDupName.Items != null) 
            {
                nodeDupName.Items.Clear();
            }

            if (nodeAncestry != null && nodeAncestry.Items != null)
            {
                nodeAncestry.Items.Clear();
            }
        }

        /// <summary>
        /// Hides and empties the chart-number group before querying, so a null or empty result
        /// leaves it hidden and shows no message.
        /// </summary>
        public void BuildDuplicateChart()
        {
            nodeDupChart.Visible = false;
            nodeDupChart.Items.Clear();
            ChartListValues.SetValues();

            using (System.Data.DataSet dsDupChart = cGetDuplicateChartNumber.Execute(ChartListValues))
            {
                // The query result must contain at least one table, because Tables[0] is read
                // before any rows are checked.
                if (dsDupChart == null || dsDupChart.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                FillDuplicateNodes(nodeDupChart, dsDupChart);
            }                

            //  Need to show this here, because changing patients temporarily changes the chart
            //  numbers before we switch to the new patient.
            if (Module.ModuleElement.ModuleType == eModuleType.CPI)
            {
                cShowMessageWindow.Execute(eMessageType.Critical, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.ChartDuplicated]);
            }
        }

        /// <summary>
        /// Works the same way as BuildDuplicateChart, but for health care number duplicates.
        /// </summary>
        public void BuildDuplicateHCN()
        {
            nodeDupHCN.Visible = false;
            nodeDupHCN.Items.Clear();
            ChartListValues.SetValues();

            using (System.Data.DataSet dsDupHCN = cGetDuplicateHealthCareNumber.Execute(ChartListValues))
            {
                if (dsDupHCN == null || dsDupHCN.Tables[0].Rows.Count == 0)
                    return;

                FillDuplicateNodes(nodeDupHCN, dsDupHCN);
            }

            //  Need to show this here, because changing patients temporarily changes the chart
            //  numbers before we switch to the new patient.
            if (Module.ModuleElement.ModuleType == eModuleType.CPI)
            {
                cShowMessageWindow.Execute(eMessageType.Information, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.HealthNumberDuplicated]);
            }
        }

        /// <summary>
        /// Works the same way as BuildDuplicateChart, but for patient name duplicates.
        /// </summary>
        public void BuildDuplicateName()
        {
            nodeDupName.Visible = false;
            nodeDupName.Items.Clear();
            ChartListValues.SetValues();

            using (System.Data.DataSet dsDupName = cGetDuplicatePatientName.Execute(ChartListValues))
            {
                if (dsDupName == null || dsDupName.Tables[0].Rows.Count == 0)
                    return;

                FillDuplicateNodes(nodeDupName, dsDupName);
            }

            //  Need to show this here, because changing patients temporarily changes the chart
            //  numbers before we switch to the new patient.
            if (Module.ModuleElement.ModuleType == eModuleType.CPI)
            {
                cShowMessageWindow.Execute(eMessageType.Information, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.PatientNameDuplicated]);
            }
        }

        /// <summary>
        /// A RecordKey of 0 means there is no record to trace, so the ancestry group stays empty
        /// and hidden.
        /// </summary>
        public void BuildChartAncestryList()
        {
            nodeAncestry.Items.Clear();
            nodeAncestry.Visible = false;
            ChartListValues.SetValues();

            if (ChartListValues.RecordKey == 0)
            {
                return;
            }

            // Layout is suspended so that the many node additions in BuildAncestryLinks are laid
            // out once.
            stvChartList.SuspendLayout();
            this.BuildAncestryLinks();
            stvChartList.ResumeLayout();
        }

        /// <summary>
        /// Clamps the size to a minimum of 8 while keeping the family and style; for example 6
        /// becomes 8 and 12 stays 12.
        /// </summary>
        public void SetFontSize(int font)
        {
            if (font < 8)
            {
                font = 8;
            }
            stvChartList.Font = new System.Drawing.Font(stvChartList.Font.FontFamily, font, stvChartList.Font.Style);
        }

        #region private methods ======================================================

        /// <summary>
        /// Every group node has Tag 0, which CheckItemBehaviour reads as "toggle expansion" rather
        /// than "select a record". The ancestry root is keyed "K0", so an ancestry row whose
        /// masterID is 0 is attached to it through GetNode("K" + masterID). Duplicate record nodes
        /// use "KD" keys so they never match those ancestry lookups.
        /// </summary>
        private void SetUpParentNodes()
        {
            // Duplicates Records
            nodeDuplicate = new Xceed.SmartUI.Controls.TreeView.Node(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PotentialDuplicates], 0);
            nodeDuplicate.Key = "K1";
            nodeDuplicate.Tag = 0;
            nodeDuplicate.Visible = false;
            stvChartList.Items.Add(nodeDuplicate);

            //  Chart duplicates
            nodeDupChart = new Xceed.SmartUI.Controls.TreeView.Node(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.DuplicateChartNumber], 1);
            nodeDupChart.Key = "KC";
            nodeDupChart.Tag = 0;
            nodeDupChart.Visible = false;
            nodeDuplicate.Items.Add(nodeDupChart);

            // HealthCare Number Duplicates
            nodeDupHCN = new Xceed.SmartUI.Controls.TreeView.Node(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.DuplicateHCNNumber], 2);
            nodeDupHCN.Key = "KH";
            nodeDupHCN.Tag = 0;
            nodeDupHCN.Visible = false;
            nodeDuplicate.Items.Add(nodeDupHCN);

            //  Names
            nodeDupName = new Xceed.SmartUI.Controls.TreeView.Node(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.DuplicateName], 3);
            nodeDupName.Key = "KN";
            nodeDupName.Tag = 0;
            nodeDupName.Visible = false;
            nodeDuplicate.Items.Add(nodeDupName);

            //  Chart Links or Ancestry
            nodeAncestry = new Xceed.SmartUI.Controls.TreeView.Node(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ChartAncestry], 5);
            nodeAncestry.Key = "K0";
            nodeAncestry.Tag = 0;
            nodeAncestry.Visible = false;
            stvChartList.Items.Add(nodeAncestry);
        }

        /// <summary>
        /// The parent Duplicates node is shown only while at least one of its three groups has
        /// children.
        /// </summary>
        private void ShowHideDuplicateNode()
        {
            //  Show the Duplicates node if any of the duplicate exists.
            nodeDuplicate.Visible = ((nodeDupChart.Items.Count > 0) || (nodeDupHCN.Items.Count > 0) || (nodeDupName.Items.Count > 0));
        }

        /// <summary>
        /// Each row becomes a node with the text "Chart - HCN - Last, First", tagged with its
        /// RecordID. The counter is checked after each add, so at most 51 rows are shown: on the
        /// 51st row n becomes 51, which is greater than 50, and the loop stops.
        /// </summary>
        private void FillDuplicateNodes(Xceed.SmartUI.Controls.TreeView.Node parentNode, System.Data.DataSet dataSet)
        {
            int n = 0;
            stvChartList.SuspendLayout();

            using (dataSet)
            {
                foreach (System.Data.DataRow dr in dataSet.Tables[0].Rows)
                {
                    Xceed.SmartUI.Controls.TreeView.Node nodeDup = new Xceed.SmartUI.Controls.TreeView.Node(dr["ChartNumber"].ToString() + " - " + dr["HealthCareNumber"].ToString() + " - " + dr["LastName"].ToString() + ", " + dr["FirstName"].ToString());
                    nodeDup.Key = "KD" + dr["RecordID"].ToString();
                    nodeDup.ImageIndex = 4;
                    nodeDup.Tag = cCommonMethods.ParseLong(dr["RecordID"].ToString());
                    parentNode.Items.Add(nodeDup);
                    n++;

                    if (n > 50)
                    {
                        break;
                    }
                }
            }

            // Expands and shows the filled group, then recalculates whether the parent Duplicates
            // node should be visible.
            parentNode.Expanded = true;
            parentNode.Visible = true;
            stvChartList.ResumeLayout();
            ShowHideDuplicateNode();
        }

        /// <summary>
        /// Each row is attached under the node keyed "K" + masterID. A parent must therefore
        /// already be in the tree (or be the K0 root) before its children arrive in the result;
        /// otherwise GetNode returns null and the Add call throws.
        /// </summary>
        private void BuildAncestryLinks()
        {
            string masterID = "";
            string fatherID = "";

            using (System.Data.DataSet ds = cDataAccess.GetInstance().RetrieveStatement(this.Command()))
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0) return;

                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    Xceed.SmartUI.Controls.TreeView.Node nodeParent = GetNode(stvChartList.Items, "K" + dr["masterID"].ToString());

                    Xceed.SmartUI.Controls.TreeView.Node nodeChild = new Xceed.SmartUI.Controls.TreeView.Node(dr["chart"].ToString());
                    nodeChild.Key = "K" + dr["recordID"].ToString();
                    nodeChild.Tag = cCommonMethods.ParseLong( dr["recordID"].ToString() );

                    int imageIndex = -1;
                    // Picks the icon from the relation: 2 is parent (6), 3 is child (9), 4 is
                    // sibling (8), and 1 or any other value is current (7).
                    switch (cCommonMethods.ParseInteger(dr["relation"].ToString()) )
                    {      
                        case 2: imageIndex = 6;
                            break;
                        case 3: imageIndex = 9;
                            break;
                        case 4: imageIndex = 8;
                            break;
                        case 1:
                        default: 
                            imageIndex = 7;
                            break;
                    }

                    nodeChild.ImageIndex = imageIndex;
                    nodeParent.Items.Add(nodeChild);

                    // The relation-1 row is the current record. Its own tag is kept as masterID
                    // and its parent's tag as fatherID, for the sibling pass below.
                    if( cCommonMethods.ParseInteger( dr["relation"].ToString() ) == 1 )  
                    {
                        fatherID = nodeParent.Tag.ToString();
                        masterID = nodeChild.Tag.ToString();
                    }
                }
            }

            // Resolve who is the sibiling
            this.CheckSiblingNode(stvChartList.Items, fatherID, masterID);
            nodeAncestry.Expanded = true;
            nodeAncestry.Visible = true;
        }
                      
        private ICommand Command()
        {
            cCommand command = new cCommand(eCommandType.StoredProcedure, "FetchMasterChartLinks", "");
            command.Parameters.Include(new cParameter("@recordID", System.Data.ParameterDirection.Input, System.Data.DbType.Int32, 0, ChartListValues.RecordKey.ToString()));

            return command;
        }

        /// <summary>
        /// Searches depth-first in pre-order and returns the first node whose Key matches, or null
        /// when no node in the tree matches.
        /// </summary>
        private Xceed.SmartUI.Controls.TreeView.Node GetNode(Xceed.SmartUI.SmartItemCollection itemCollection, string key)
        {
            foreach (Xceed.SmartUI.Controls.TreeView.Node node in itemCollection)
            {
                if (node.Key == key)
                {
                    return node;
                }

                Xceed.SmartUI.Controls.TreeView.Node subNode = GetNode(node.Items, key);
                if (subNode != null)
                {
                    return subNode;
                }
            }

            return null;
        }

        /// <summary>
        /// Walks the whole tree recursively. A node gets the sibling icon when its parent's Tag
        /// equals masterID and the node is neither a group node (Tag 0) nor the selected record.
        /// </summary>
        private void CheckSiblingNode(Xceed.SmartUI.SmartItemCollection itemCollection, string masterID, string selectID)
        {
            foreach (Xceed.SmartUI.Controls.TreeView.Node node in itemCollection)
            {
                if (node.ParentItem != null)
                {
                    if (node.Tag.ToString() != "0" && node.Tag.ToString() != selectID)
                    {
                        if (node.ParentItem.Tag.ToString() == masterID)
                        {
                            node.ImageIndex = 8;
                        }
                    }
                }
                CheckSiblingNode(node.Items, masterID, selectID);
            }
        }

        /// <summary>
        /// The event is raised only when a handler is attached.
        /// </summary>
        private void OnChartListSelected(long patientID)
        {
            if (ChartListSelected != null)
            {
                ChartListSelected(patientID);
            }
        }

        /// <summary>
        /// Anything that is not a tree Node is ignored. A Tag of 0 marks a group node and toggles
        /// its expansion; a positive Tag is a record ID and is passed on to ChartListSelected.
        /// </summary>
        private void CheckItemBehaviour(Xceed.SmartUI.SmartItem item)
        {
            if (item == null || !(item is Xceed.SmartUI.Controls.TreeView.Node))
            {
                return;
            }

            int key = cCommonMethods.ParseInteger(item.Tag.ToString());
            if (key == 0)
            {
                ((Xceed.SmartUI.Controls.TreeView.Node)item).Expanded = !((Xceed.SmartUI.Controls.TreeView.Node)item).Expanded;
                return;
            }
            if (key > 0)
            {
                OnChartListSelected(key);
            }
        }
        #endregion

        #region event handling methods ================================================
        /// <summary>
        /// Subscribed in the constructor and unsubscribed in Dispose.
        /// </summary>
        private void stvChartList_ItemClick(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            this.CheckItemBehaviour(e.Item);
        }
        #endregion        
    }
}
