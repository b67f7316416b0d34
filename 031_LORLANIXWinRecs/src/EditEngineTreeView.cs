/*
 * A user control that shows edit-engine components as a tree. Build and New both clear the tree,
 * fill it from cEditEngineEditNodes (loaded or new items), then select the first top-level node
 * whose tag is an EditEngineEdit component. A click, or Enter on the selected node, either selects
 * the node, when its tag carries a work-area type other than None, or toggles its expansion. A
 * selection updates the toolbar label and raises EditEngineComponentSelect. SelectedNodeType holds
 * the current selection and stops the event from being raised again for the same RecordID.
 */
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;

namespace LORLANIX.WinRecs
{
    public partial class EditEngineTreeView : UserControl
    {
        /// <summary>
        /// Raised with the chosen component only when the selection moves to a different RecordID;
        /// with no handler attached, nothing is raised.
        /// </summary>
        public event EditEngineComponentSelectEvent EditEngineComponentSelect;

        public EditEngineTreeView()
        {
            this.InitializeComponent();

            this.SelectedNodeType = null;
            this.smartTreeView1.ItemClick += new SmartItemClickEventHandler(this.smartTreeView1_ItemClick);
            this.smartTreeView1.KeyDown += new KeyEventHandler(this.smartTreeView1_KeyDown);
        }

        /// <summary>
        /// Null until a node is selected; Clear resets it so the next selection always raises the
        /// event, even for the same RecordID.
        /// </summary>
        private cEditEngineComponent SelectedNodeType { get; set; }

        public void Build(long recordID)
        {
            this.Clear();
            this.smartTreeView1.ItemsImageList = this.imgl16;

            cEditEngineEditNodes menu = new cEditEngineEditNodes(recordID);
            foreach (SmartItem item in menu.LoadMaintenanceMenuItems())
            {
                // Null items from the node source are skipped rather than added.
                if (item != null)
                    this.smartTreeView1.Items.Add(item);
            }

            this.SelectDefault();
        }

        public void New(long recordID)
        {
            this.Clear();
            this.smartTreeView1.ItemsImageList = this.imgl16;

            cEditEngineEditNodes menu = new cEditEngineEditNodes(recordID);
            foreach (SmartItem item in menu.NewMaintenanceMenuItems())
            {
                if (item != null)
                    this.smartTreeView1.Items.Add(item);
            }

            this.SelectDefault();
        }

        public void Clear()
        {
            this.SelectedNodeType = null;
            this.smartTreeView1.Items.Clear();
        }

        public void SetFontSize(int font)
        {
            // Sizes below 8 are raised to 8, so 6 becomes 8; the current font family and style are
            // kept.
            if (font < 8) font = 8;
            this.smartTreeView1.Font = new System.Drawing.Font(this.smartTreeView1.Font.FontFamily, font, this.smartTreeView1.Font.Style);
        }

        private void SelectDefault()
        {
            foreach (Xceed.SmartUI.Controls.TreeView.Node item in this.smartTreeView1.Items)
            {
                // Only top-level items are scanned, not child nodes, and if none matches, nothing
                // is selected and no event is raised.
                if (item != null && item.Tag is cEditEngineComponent && ((cEditEngineComponent)item.Tag).MaintenanceWorkAreaType == eMaintenanceWorkAreaType.EditEngineEdit)
                {
                    this.SelectChildItemType(item);
                    break;
                }
            }
        }

        private void SelectChildItemType(SmartItem item)
        {
            if (this.CheckItemHasType(item))
            {
                // Compares RecordID rather than reference, so clicking the same component again,
                // or another node with the same RecordID, does not raise the event a second time.
                if (this.SelectedNodeType == null || ((cEditEngineComponent)item.Tag).RecordID != this.SelectedNodeType.RecordID)
                {
                    this.smartTreeView1.SelectedItem = item;
                    this.SelectedNodeType = ((cEditEngineComponent)item.Tag);
                    this.tbRecordLabel.Text = item.Text;
                    this.OnEditEngineComponentSelect(((cEditEngineComponent)item.Tag));
                }
            }
        }

        private bool CheckItemHasType(SmartItem item)
        {
            if (item != null && item.Tag is cEditEngineComponent)
            {
                if (((cEditEngineComponent)item.Tag).MaintenanceWorkAreaType != eMaintenanceWorkAreaType.None)
                    return true;
            }

            return false;
        }

        private void OnEditEngineComponentSelect(cEditEngineComponent editEngineComponent)
        {
            if (this.EditEngineComponentSelect != null)
                this.EditEngineComponentSelect(editEngineComponent);
        }

        private void CheckItemBehaviour(SmartItem item)
        {
            if (item != null && item is Xceed.SmartUI.Controls.TreeView.Node)
            {
                // Nodes without a component tag, or with type None, act as folders and only expand
                // or collapse.
                if (this.CheckItemHasType(item))
                    this.SelectChildItemType(item);
                else //Expand or collapse node
                    ((Xceed.SmartUI.Controls.TreeView.Node)item).Expanded = !((Xceed.SmartUI.Controls.TreeView.Node)item).Expanded;
            }
        }
        #region Event Handlers

        private void smartTreeView1_ItemClick(object sender, SmartItemClickEventArgs e)
        {
            this.CheckItemBehaviour(e.Item);
        }

        private void smartTreeView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.CheckItemBehaviour(this.smartTreeView1.SelectedItem);
                // Marking the key handled and suppressing the key press keeps Enter from being
                // processed further by the control.
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }
        #endregion
    }
}
