using System.Collections.Generic;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The module tree of ModuleMenuToolWindow (eModuleListType.Menu) and of the find windows
    /// (eModuleListType.Search): cModuleMenuItems' Tree()/Search() nodes, tagged with their eModuleID
    /// (group nodes: None). Clicking a module node raises ModuleSelected. Written from its callers
    /// (ModuleMenuToolWindow, fFind, fEditEngineFind, fEditEngineModuleSelect).
    /// </summary>
    public class ModuleList : UserControl
    {
        private SmartTreeView smartTreeView1;

        public event ModuleSelectedEvent ModuleSelected;

        public ModuleList()
        {
            this.smartTreeView1 = new SmartTreeView();
            this.smartTreeView1.Dock = DockStyle.Fill;
            this.smartTreeView1.Name = "smartTreeView1";
            this.Controls.Add(this.smartTreeView1);
            this.Name = "ModuleList";
            this.SelectedModuleID = eModuleID.None;
            this.smartTreeView1.ItemClick += new SmartItemClickEventHandler(this.smartTreeView1_ItemClick);
        }

        /// <summary>The number of modules in the list (cModuleMenuItems.Count).</summary>
        public int ModuleCount { get; private set; }

        /// <summary>The module last clicked or set; after Fill, the module cModuleMenuItems added last (the only one when ModuleCount is 1).</summary>
        public eModuleID SelectedModuleID { get; private set; }

        public void Fill(ICoreController coreController, eModuleListType moduleListType)
        {
            smartTreeView1.Items.Clear();
            cModuleMenuItems mods = new cModuleMenuItems(coreController);
            List<SmartItem> items = moduleListType == eModuleListType.Search ? mods.Search() : mods.Tree();
            foreach (SmartItem item in items)
            {
                if (item != null)
                    smartTreeView1.Items.Add(item);
            }
            ModuleCount = mods.Count;
            SelectedModuleID = mods.ModuleID;
        }

        /// <summary>Selects (and shows) the node of the module, without raising ModuleSelected.</summary>
        public void SetModule(eModuleID moduleID)
        {
            Node node = GetNode(smartTreeView1.Items, moduleID);
            if (node == null)
                return;
            if (node.ParentItem is Node)
                ((Node)node.ParentItem).Expanded = true;
            smartTreeView1.SelectedItem = node;
            SelectedModuleID = moduleID;
        }

        private Node GetNode(SmartItemCollection itemCollection, eModuleID moduleID)
        {
            foreach (SmartItem item in itemCollection)
            {
                Node node = item as Node;
                if (node == null)
                    continue;
                if (node.Tag is eModuleID && (eModuleID)node.Tag == moduleID)
                    return node;
                Node childNode = GetNode(node.Items, moduleID);
                if (childNode != null)
                    return childNode;
            }
            return null;
        }

        private void smartTreeView1_ItemClick(object sender, SmartItemClickEventArgs e)
        {
            if (!(e.Item is Node) || !(e.Item.Tag is eModuleID))
                return;
            eModuleID moduleID = (eModuleID)e.Item.Tag;
            if (moduleID == eModuleID.None)
            {
                // A group node only opens or closes.
                ((Node)e.Item).Expanded = !((Node)e.Item).Expanded;
                return;
            }
            SelectedModuleID = moduleID;
            if (ModuleSelected != null)
                ModuleSelected(moduleID);
        }
    }
}
