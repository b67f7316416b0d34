/*
 * Gives a GrouperFIMF window a right-click menu for toggling its grid between horizontal and
 * vertical layouts. GetPopUpMenu builds a two-item strip showing only the layout the window is not
 * using. A click sets the window's Orientation, calls BuildGrid and swaps item visibility so the
 * offered choice is again the opposite layout.
 */
using System;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    internal class cGrouperFIMF_PopUpMenu
    {
        #region Constructors

        public cGrouperFIMF_PopUpMenu(GrouperFIMF subToolWindow)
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
        private GrouperFIMF SubToolWindow { get; set; }

        #endregion

        #region Public Methods
        /// <summary>
        /// This Method Builds the Menu and Returns it to the calling Routine
        /// </summary>
        public ContextMenuStrip GetPopUpMenu()
        {
            // Calling this again discards the reference to the earlier strip and builds a new one,
            // which the handlers then update.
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

            // Only the layout the window is not in is shown, for example Vertical leaves just
            // "Horizontal View" visible. An unmatched Orientation shows nothing.
            if (SubToolWindow.Orientation == eGrouperOrientation.Horizontal) verticalViewMenu.Visible = true;
            if (SubToolWindow.Orientation == eGrouperOrientation.Vertical) horizontalViewMenu.Visible = true;
            // This order sets the indexes used in the handlers: 0 for horizontal, 1 for vertical.
            PopUpMenu.Items.Add(horizontalViewMenu);
            PopUpMenu.Items.Add(verticalViewMenu);

        }

        private void horizontalViewMenu_Click(object sender, EventArgs e)
        {
            // Orientation changes before BuildGrid is called, so the window carries the new layout
            // value during the rebuild.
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
