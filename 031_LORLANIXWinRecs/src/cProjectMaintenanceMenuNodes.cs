/*
 * Supplies the project maintenance menu with a fixed list of 25 entries: project information
 * first, then project data fields 1 to 24 in ascending order. Every entry is built the same way by
 * cCreateMaintenanceSmartItem.Execute from constant arguments. The only state the class holds is
 * the controller handed to its constructor.
 */
using System.Collections.Generic;
using Xceed.SmartUI;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Implements IMaintenanceMenuNodes for projects by returning the same set of entries, in the
    /// same order, on every call.
    /// </summary>
    internal class cProjectMaintenanceMenuNodes : IMaintenanceMenuNodes
    {
        /// <summary>
        /// Keeps the controller reference as given; it is not checked for null here.
        /// </summary>
        public cProjectMaintenanceMenuNodes(ICoreController coreController)
        {
            this.CoreController = coreController;
        }

        /// <summary>
        /// Assigned only in the constructor; the private setter keeps outside code from replacing
        /// it.
        /// </summary>
        private ICoreController CoreController { get; set; }

        /// <summary>
        /// Builds a new List on every call, so a caller that adds to, removes from or reorders the
        /// returned list does not change what later calls return. The menu order is the order in
        /// which the entries are written below.
        /// </summary>
        public List<SmartItem> LoadMaintenanceMenuItems()
        {
            // Each call passes null as the first argument and the enum member's name as the second
            // (ProjectDataField7.ToString() gives "ProjectDataField7"). The third argument is a
            // readable caption, and the fourth is the same enum member, so the name and the work
            // area type of an entry always match. Adding a field means adding an enum member and a
            // line here that keeps all three in step.
            return new List<SmartItem>()
            {
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ProjectInformation.ToString(), "Project Information", eMaintenanceWorkAreaType.ProjectInformation),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ProjectDataField1.ToString(), "Project Data Field 1", eMaintenanceWorkAreaType.ProjectDataField1),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ProjectDataField2.ToString(), "Project Data Field 2", eMaintenanceWorkAreaType.ProjectDataField2),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ProjectDataField3.ToString(), "Project Data Field 3", eMaintenanceWorkAreaType.ProjectDataField3),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ProjectDataField4.ToString(), "Project Data Field 4", eMaintenanceWorkAreaType.ProjectDataField4),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ProjectDataField5.ToString(), "Project Data Field 5", eMaintenanceWorkAreaType.ProjectDataField5),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ProjectDataField6.ToString(), "Project Data Field 6", eMaintenanceWorkAreaType.ProjectDataField6),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ProjectDataField7.ToString(), "Project Data Field 7", eMaintenanceWorkAreaType.ProjectDataField7),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ProjectDataField8.ToString(), "Project Data Field 8", eMaintenanceWorkAreaType.ProjectDataField8),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ProjectDataField9.ToString(), "Project Data Field 9", eMaintenanceWorkAreaType.ProjectDataField9),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ProjectDataField10.ToString(), "Project Data Field 10", eMaintenanceWorkAreaType.ProjectDataField10),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ProjectDataField11.ToString(), "Project Data Field 11", eMaintenanceWorkAreaType.ProjectDataField11),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ProjectDataField12.ToString(), "Project Data Field 12", eMaintenanceWorkAreaType.ProjectDataField12),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ProjectDataField13.ToString(), "Project Data Field 13", eMaintenanceWorkAreaType.ProjectDataField13),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ProjectDataField14.ToString(), "Project Data Field 14", eMaintenanceWorkAreaType.ProjectDataField14),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ProjectDataField15.ToString(), "Project Data Field 15", eMaintenanceWorkAreaType.ProjectDataField15),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ProjectDataField16.ToString(), "Project Data Field 16", eMaintenanceWorkAreaType.ProjectDataField16),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ProjectDataField17.ToString(), "Project Data Field 17", eMaintenanceWorkAreaType.ProjectDataField17),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ProjectDataField18.ToString(), "Project Data Field 18", eMaintenanceWorkAreaType.ProjectDataField18),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ProjectDataField19.ToString(), "Project Data Field 19", eMaintenanceWorkAreaType.ProjectDataField19),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ProjectDataField20.ToString(), "Project Data Field 20", eMaintenanceWorkAreaType.ProjectDataField20),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ProjectDataField21.ToString(), "Project Data Field 21", eMaintenanceWorkAreaType.ProjectDataField21),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ProjectDataField22.ToString(), "Project Data Field 22", eMaintenanceWorkAreaType.ProjectDataField22),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ProjectDataField23.ToString(), "Project Data Field 23", eMaintenanceWorkAreaType.ProjectDataField23),
                cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.ProjectDataField24.ToString(), "Project Data Field 24", eMaintenanceWorkAreaType.ProjectDataField24),
            };
        }
    }
}
