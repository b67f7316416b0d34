/*
 * Builds the two report maintenance menu entries, Information and Schedule, each made by
 * cCreateMaintenanceSmartItem from a null first argument, the work-area type's enum name, a
 * caption and the work-area type itself.
 */
using LORLANIX.ClassInterfaces;
using System.Collections.Generic;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs
{
    class cReportMaintenanceMenuNodes : IMaintenanceMenuNodes
    {
        public cReportMaintenanceMenuNodes(ICoreController coreController)
        {
            CoreController = coreController;
        }

        private ICoreController CoreController { get; set; }


        /// <summary>
        /// Returns a new list on every call, so a caller can change it without affecting later
        /// calls.
        /// </summary>
        public List<SmartItem> LoadMaintenanceMenuItems()
        {
            List<SmartItem> smartItems = new List<SmartItem>
            {
               cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ReportInformation.ToString(), "Information", eMaintenanceWorkAreaType.ReportInformation),
               cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ReportSchedule.ToString(), "Schedule", eMaintenanceWorkAreaType.ReportSchedule)
            };

            return smartItems;
        }
    }
}
