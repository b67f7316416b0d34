/*
 * Builds a two-item context menu for a GrouperCACS_NACRS window. The menu toggles the window
 * between horizontal and vertical layouts, and only the item for the other orientation is shown.
 * Choosing an item sets the window's Orientation, rebuilds its grid and swaps which item is
 * visible.
 */
using System;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    internal class cGrouperCACS_NACRS_PopUpMenu
    {
        public cGrouperCACS_NACRS_PopUpMenu(GrouperCACS_NACRS subToolWindow)
        {
            SubToolWindow = subToolWindow;
        }

        private ContextMenuStrip PopUpMenu
        {
            get;
            set;
        }

        private GrouperCACS_NACRS SubToolWindow
        {
            get;
            set;
        }

        /// <summary>
        /// Each call builds a new strip whose visible item reflects the window's current
        /// orientation.
        /// </summary>
        public ContextMenuStrip GetPopUpMenu()
        {
            BuildMenu();
            return PopUpMenu;
        }

        private void BuildMenu()
        {
            PopUpMenu = new ContextMenuStrip();

            ToolStripMenuItem horizontalViewMenu = new ToolStripMenuItem("Horizontal View", null, horizontalViewMenu_Click);
            ToolStripMenuItem verticalViewMenu = new ToolStripMenuItem("Vertical View", null, verticalViewMenu_Click);

            horizontalViewMenu.Visible = false;
            verticalViewMenu.Visible = false;

            // If Orientation is neither Horizontal nor Vertical, both items stay hidden.
            if (SubToolWindow.Orientation == eGrouperOrientation.Horizontal)
            {
                verticalViewMenu.Visible = true;
            }
            if (SubToolWindow.Orientation == eGrouperOrientation.Vertical)
            {
                horizontalViewMenu.Visible = true;
            }
            PopUpMenu.Items.Add(horizontalViewMenu);
            PopUpMenu.Items.Add(verticalViewMenu);
        }

        /// <summary>
        /// Items[0] and Items[1] rely on the order of the Add calls in BuildMenu: horizontal first,
        /// vertical second.
        /// </summary>
        private void horizontalViewMenu_Click(object sender, EventArgs e)
        {
            SubToolWindow.Orientation = eGrouperOrientation.Horizontal;
            SubToolWindow.BuildGrid();
            PopUpMenu.Items[0].Visible = false;
            PopUpMenu.Items[1].Visible = true;
        }

        private void verticalViewMenu_Click(object sender, EventArgs e)
        {
            SubToolWindow.Orientation = eGrouperOrientation.Vertical;
            SubToolWindow.BuildGrid();
            PopUpMenu.Items[0].Visible = true;
            PopUpMenu.Items[1].Visible = false;
        }
    }
}
