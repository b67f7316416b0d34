/*
 * Creates the context menu for a GrouperFIM window, used to switch its grid between horizontal and
 * vertical views. GetPopUpMenu builds a fresh strip from the window's current Orientation and
 * shows only the other view's item. Each click handler writes the chosen Orientation to the
 * window, calls BuildGrid and flips the two items' visibility.
 */
using System;
using System.Windows.Forms;


namespace LORLANIX.WinRecs
{
    internal class cGrouperFIM_PopUpMenu
    {
        #region Constructors

        public cGrouperFIM_PopUpMenu(GrouperFIM subToolWindow)
        {
            SubToolWindow = subToolWindow;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Popup menu for grouper
        /// </summary>
        private ContextMenuStrip PopUpMenu { get; set; }
        /// <summary>
        /// Display FIM grouper screen window
        /// </summary>
        private GrouperFIM SubToolWindow { get; set; }

        #endregion

        #region Public Methods
        /// <summary>
        /// This Method Builds the Menu and Returns it to the calling Routine
        /// </summary>
        public ContextMenuStrip GetPopUpMenu()
        {
            // The strip is rebuilt each time, so PopUpMenu is always the one most recently
            // returned, and the handlers change that one.
            BuildMenu();
            return PopUpMenu;
        }

        #endregion

        #region Methods

        /// <summary>
        /// This Procedure Builds the Menu for the Grouper Screen for Horizontal and Vertical Views
        /// </summary>
        private void BuildMenu()
        {
            PopUpMenu = new ContextMenuStrip();
            ToolStripMenuItem horizontalViewMenu = new ToolStripMenuItem("Horizontal View", null, horizontalViewMenu_Click);
            ToolStripMenuItem verticalViewMenu = new ToolStripMenuItem("Vertical View", null, verticalViewMenu_Click);

            horizontalViewMenu.Visible = false;
            verticalViewMenu.Visible = false;

            // Horizontal reveals only "Vertical View" and Vertical only "Horizontal View". Both
            // items stay hidden for any other Orientation.
            if (SubToolWindow.Orientation == eGrouperOrientation.Horizontal) verticalViewMenu.Visible = true;
            if (SubToolWindow.Orientation == eGrouperOrientation.Vertical) horizontalViewMenu.Visible = true;
            // The handlers index the items as 0 for horizontal and 1 for vertical, so this order
            // matters.
            PopUpMenu.Items.Add(horizontalViewMenu);
            PopUpMenu.Items.Add(verticalViewMenu);

        }

        private void horizontalViewMenu_Click(object sender, EventArgs e)
        {
            SubToolWindow.Orientation = eGrouperOrientation.Horizontal;
            SubToolWindow.BuildGrid();
            PopUpMenu.Items[0].Visible = false;
            PopUpMenu.Items[1].Visible = true;
        }

        private void verticalViewMenu_Click(object sender, EventArgs e)
        {
            // Example: from Horizontal, this sets Vertical, rebuilds the grid, then shows
            // "Horizontal View" and hides "Vertical View".
            SubToolWindow.Orientation = eGrouperOrientation.Vertical;
            SubToolWindow.BuildGrid();
            PopUpMenu.Items[0].Visible = true;
            PopUpMenu.Items[1].Visible = false;
        }

        #endregion
    }

}
