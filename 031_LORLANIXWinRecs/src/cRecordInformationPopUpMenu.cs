/*
 * Builds a two-item context menu that switches a RecordInformationSubToolWindow between horizontal
 * and vertical orientation. Only the item for the other orientation is visible. Clicking an item
 * sets the window's Orientation, rebuilds its grid and swaps which item is visible. GetPopUpMenu
 * must run before any click, because the handlers index into PopUpMenu.Items.
 */
using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
 
namespace LORLANIX.WinRecs
{
   internal class cRecordInformationPopUpMenu
   {
      #region Constructors

      public cRecordInformationPopUpMenu(RecordInformationSubToolWindow subToolWindow)
      { 
         // set up
         SubToolWindow = subToolWindow;
      }

      #endregion

      #region Class Properties

      private RecordInformationSubToolWindow SubToolWindow { get; set; }
      private ContextMenuStrip PopUpMenu { get; set; }

      #endregion

      #region Public Methods

      /// <summary>
      /// Each call builds a new menu and replaces the one stored before.
      /// </summary>
      public  ContextMenuStrip GetPopUpMenu()
      {
         // build the menu
         BuildMenu();

         // return the menu
         return PopUpMenu;
      }

      #endregion

      #region Private Methods

      private void BuildMenu()
      {
         // pop-up menu
         PopUpMenu = new ContextMenuStrip();

         // menu item
         ToolStripMenuItem horizontalViewMenu = new ToolStripMenuItem(
               "Horizontal View",   
               null,
               new EventHandler(horizontalViewMenu_Click)); 
         ToolStripMenuItem verticalViewMenu = new ToolStripMenuItem(
               "Vertical View",
               null,
               new EventHandler(verticalViewMenu_Click));
        
         // set menu items visibility
         horizontalViewMenu.Visible = false;
         // Both items start hidden; if the orientation is neither value, both stay hidden.
         verticalViewMenu.Visible = false;

         if (SubToolWindow.Orientation == eRecordInformationOrientation.Horizontal)
         {
             verticalViewMenu.Visible = true;
         }
         if (SubToolWindow.Orientation == eRecordInformationOrientation.Vertical)
         {
            horizontalViewMenu.Visible = true;
         }

         // add menu items
         PopUpMenu.Items.Add(horizontalViewMenu);
         // The handlers depend on this order: index 0 is Horizontal and index 1 is Vertical.
         PopUpMenu.Items.Add(verticalViewMenu);
      }

      #endregion

      #region Event Handlers

      private void horizontalViewMenu_Click(object sender, EventArgs e)
      {
         // Orientation is set before BuildGrid so the rebuild uses the new layout; the now-active
         // view's item is then hidden.
         SubToolWindow.Orientation = eRecordInformationOrientation.Horizontal;
         SubToolWindow.BuildGrid();
         (PopUpMenu.Items[0]).Visible = false;
         (PopUpMenu.Items[1]).Visible = true;
      }

      private void verticalViewMenu_Click(object sender, EventArgs e)
      {
         SubToolWindow.Orientation = eRecordInformationOrientation.Vertical;
         SubToolWindow.BuildGrid();
         (PopUpMenu.Items[0]).Visible = true;
         (PopUpMenu.Items[1]).Visible = false;
      }
      #endregion
   }
}
