/*
 * Makes the context menu for a GrouperCMG window, letting the user flip its grid between
 * horizontal and vertical layouts. GetPopUpMenu builds a new two-item strip whose only visible
 * item names the layout not in use. Clicking that item stores the chosen Orientation on the
 * window, calls BuildGrid and then shows the other item in its place.
 */
using System;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    internal class cGrouperCMG_PopUpMenu
    {
        #region Constructors

        public cGrouperCMG_PopUpMenu(GrouperCMG subToolWindow)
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
        /// Display CMG grouper screen window
        /// </summary>
        private GrouperCMG SubToolWindow { get; set; }

        #endregion

        #region Public Methods
        /// <summary>
        /// This Method Builds the Menu and Returns it to the calling Routine
        /// </summary>
        public ContextMenuStrip GetPopUpMenu()
        {
            // BuildMenu runs on every call, so each call returns a different strip and PopUpMenu
            // always points to the newest one.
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

            // Example: with Orientation Horizontal, "Vertical View" is the only visible item. A
            // value other than Horizontal or Vertical leaves both items hidden.
            if (SubToolWindow.Orientation == eGrouperOrientation.Horizontal) verticalViewMenu.Visible = true;
            if (SubToolWindow.Orientation == eGrouperOrientation.Vertical) horizontalViewMenu.Visible = true;
            // The handlers reach the items by index, so this add order must stay: horizontal at 0,
            // vertical at 1.
            PopUpMenu.Items.Add(horizontalViewMenu);
            PopUpMenu.Items.Add(verticalViewMenu);

        }

        private void horizontalViewMenu_Click(object sender, EventArgs e)
        {
            // The window gets the new Orientation first, so it is already in place when BuildGrid
            // runs. The items then trade visibility.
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

        #endregion
    }

}
