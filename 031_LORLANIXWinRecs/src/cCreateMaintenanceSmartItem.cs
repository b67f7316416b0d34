/*
 * Builds a tree-view node whose Key holds the supplied name and whose Tag holds the node type, and
 * hangs it under the parent when one is given. The two Execute overloads differ only in what Tag
 * receives: an eMaintenanceWorkAreaType value or a cMaintenanceWorkAreaTypeAttributes object. Code
 * that reads Tag back must therefore check which of the two it holds.
 */
namespace LORLANIX.WinRecs
{
    internal static class cCreateMaintenanceSmartItem
    {
        public static Xceed.SmartUI.SmartItem Execute(Xceed.SmartUI.SmartItem parent, string name, string text, eMaintenanceWorkAreaType nodeType)
        {
            Xceed.SmartUI.SmartItem smartItem;

            smartItem = new Xceed.SmartUI.Controls.TreeView.Node(text);
            smartItem.Key = name;
            smartItem.Tag = nodeType;

            // With a null parent the node is returned unattached, so it can serve as a root that
            // the caller places itself.
            if (parent != null)
            {
                parent.Items.Add(smartItem);
            }

            return smartItem;
        }

        public static Xceed.SmartUI.SmartItem Execute(Xceed.SmartUI.SmartItem parent, string name, string text, cMaintenanceWorkAreaTypeAttributes nodeType)
        {
            Xceed.SmartUI.SmartItem smartItem;

            smartItem = new Xceed.SmartUI.Controls.TreeView.Node(text);
            smartItem.Key = name;
            smartItem.Tag = nodeType;

            if (parent != null)
            {
                parent.Items.Add(smartItem);
            }

            return smartItem;
        }
    }
}
