/*
 * Supplies the popup menu for a GrouperFIMD window, with one visible item that switches its grid
 * to the layout not currently shown. GetPopUpMenu builds the strip from the window's Orientation.
 * The two click handlers update that Orientation, call BuildGrid and toggle the items by index so
 * the menu stays in step with the window.
 */
using System;
using System.Windows.Forms;


namespace LORLANIX.WinRecs
{
    internal class cGrouperFIMD_PopUpMenu
    {
        #region Constructors

        public cGrouperFIMD_PopUpMenu(GrouperFIMD subToolWindow)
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
        private GrouperFIMD SubToolWindow { get; set; }

        #endregion

        #region Public Methods
        /// <summary>
        /// This Method Builds the Menu and Returns it to the calling Routine
        /// </summary>
        public ContextMenuStrip GetPopUpMenu()
        {
            // A new ContextMenuStrip is made on each call and stored in PopUpMenu. The handlers
            // use whichever strip was built last.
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

            // Both items start hidden, then the one for the other layout is shown. If Orientation
            // is neither Horizontal nor Vertical, the menu has no visible items.
            if (SubToolWindow.Orientation == eGrouperOrientation.Horizontal) verticalViewMenu.Visible = true;
            if (SubToolWindow.Orientation == eGrouperOrientation.Vertical) horizontalViewMenu.Visible = true;
            // Index 0 is the horizontal item and index 1 the vertical one, which the click
            // handlers depend on.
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

        /// <summary>
        /// Example: when the window is Horizontal, clicking "Vertical View" sets Vertical and
        /// rebuilds the grid. It then hides item 1 and shows item 0.
        /// </summary>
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
