/*
 * Supplies the items of a maintenance menu as a list of Xceed SmartUI SmartItem objects.
 */
using System.Collections.Generic;
using Xceed.SmartUI;     

namespace LORLANIX.WinRecs;

public interface IMaintenanceMenuNodes
{
	List<SmartItem> LoadMaintenanceMenuItems();
}
