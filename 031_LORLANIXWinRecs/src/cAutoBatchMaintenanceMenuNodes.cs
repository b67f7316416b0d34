using System.Collections.Generic;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Supplies the side panel menu for auto batch maintenance, which has only the single
    /// Information work area.
    /// </summary>
    internal class cAutoBatchMaintenanceMenuNodes : IMaintenanceMenuNodes
    {
        public cAutoBatchMaintenanceMenuNodes(ICoreController coreController)
        {
            CoreController = coreController;
        }

        private ICoreController CoreController { get; set; }

        /// <summary>
        /// This method will return a List<SmartItem> collection to populate the side panel with menu items to work with the maintenance environment.
        /// </summary>
        /// <returns></returns>
        public List<SmartItem> LoadMaintenanceMenuItems()
        {
            List<SmartItem> items = new List<SmartItem>
            {
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.AutoBatchInformation.ToString(), "Information", eMaintenanceWorkAreaType.AutoBatchInformation)
            };

            return items;
        }
    }
}
