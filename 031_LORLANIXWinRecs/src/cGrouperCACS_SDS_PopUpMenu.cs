/*
 * Builds the right-click menu for a GrouperCACS_SDS window that offers a switch to whichever
 * layout, horizontal or vertical, is not current. GetPopUpMenu makes a fresh two-item strip from
 * the window's Orientation. Each item's click handler writes the new Orientation back to the
 * window, calls BuildGrid and swaps which item shows.
 */
using System;
using System.Windows.Forms;


namespace LORLANIX.WinRecs
{
    internal class cGrouperCACS_SDS_PopUpMenu
    {
        #region Constructors

        public cGrouperCACS_SDS_PopUpMenu(GrouperCACS_SDS subToolWindow)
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
        /// Display CACS grouper screen window
        /// </summary>
        private GrouperCACS_SDS SubToolWindow { get; set; }

        #endregion

        #region Public Methods
        /// <summary>
        /// This Method Builds the Menu and Returns it to the calling Routine
        /// </summary>
        public ContextMenuStrip GetPopUpMenu()
        {
            // Each call builds a new strip and replaces PopUpMenu, so the click handlers act on
            // the strip from the latest call.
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

            // Only the opposite layout is offered: Horizontal shows just "Vertical View" and
            // Vertical shows just "Horizontal View". Any other value leaves both hidden.
            if (SubToolWindow.Orientation == eGrouperOrientation.Horizontal) verticalViewMenu.Visible = true;
            if (SubToolWindow.Orientation == eGrouperOrientation.Vertical) horizontalViewMenu.Visible = true;
            // The order of adding fixes the indexes the handlers use: 0 is the horizontal item and
            // 1 is the vertical one.
            PopUpMenu.Items.Add(horizontalViewMenu);
            PopUpMenu.Items.Add(verticalViewMenu);

        }

        private void horizontalViewMenu_Click(object sender, EventArgs e)
        {
            // Orientation is set before BuildGrid, so the window already holds the new value when
            // the grid is rebuilt.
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
