/*
 * Builds a right-click menu with one item that shows the names of the current user's client
 * interfaces that are both batch-in and auto-batch. The constructor collects those names once, and
 * the menu's click handler reads that stored list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.WinRecs
{
    class cBatchInterchanceRightClickMenuResults
    {
        private readonly ICoreController _coreController;
        private readonly IClientInterfacePlugin _interfacesPlugin;
        private List<string> StandardBatchInterfaces { get; set; }

        public cBatchInterchanceRightClickMenuResults(ICoreController coreController, IDataAccess db)
        {
            _coreController = coreController;
            _interfacesPlugin = new ClientInterfacePlugin(db);

            StandardBatchInterfaces = new List<string>();
            var links = _coreController.CoreControlDetail.User.UserHospitalProfileLinks;
            
            // Both flags must be true. The names are read only here, so later changes to the
            // user's links never reach the menu.
            var standBatchIn = _interfacesPlugin.GetClientInterfaces(links).Where(i => i.IsBatchIn).Where(i => i.IsAutoBatch);
            foreach (var link in standBatchIn)
            {
                StandardBatchInterfaces.Add(link.Name);
            }
        }

        private ContextMenuStrip RightClickMenu { get; set; }
        public ContextMenuStrip GetMenu()
        {
            // Every call replaces RightClickMenu with a new strip, so each caller gets its own
            // instance.
            BuildMenu();
            return RightClickMenu;
        }
        private void BuildMenu()
        {
            RightClickMenu = new ContextMenuStrip();
            var show = new ToolStripMenuItem("Show Standard Batch In List",null,showStandardListMenu_Click);
            RightClickMenu.Items.Add(show);
        }

        #region right click menu

        private void showStandardListMenu_Click(object sender, System.EventArgs e)
        {
            // With no matching interfaces, the click does nothing, not even an empty message box.
            if (StandardBatchInterfaces.Count > 0)
            {
                var sb = new StringBuilder();
                foreach (var item in StandardBatchInterfaces)
                {
                    // For names A and B, the text is two lines: " -- A" and " -- B".
                    sb.Append(" -- ");
                    sb.AppendLine(item);
                }
                MessageBox.Show(sb.ToString(), @"Standard Batch In List");
            }
        }

        #endregion
    }
}
