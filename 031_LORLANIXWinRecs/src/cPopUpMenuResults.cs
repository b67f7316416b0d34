/*
 * Builds a right-click menu with a single Print item for a ToolGrid and reports the selected row's
 * first cell in a message box.
 */
namespace LORLANIX.WinRecs
{
	using Common;
	using DataAccess;
	using System;
	using System.Data;
	using System.Windows.Forms;
	using Xceed.Grid;

	internal class cPopUpMenuResults
	{
		public cPopUpMenuResults(ToolGrid toolGrid)
		{
			this.ToolGrid = toolGrid;
		}

		private ToolGrid ToolGrid {get; set;}
		private ContextMenuStrip PopUpMenu { get; set; }

		/// <summary>
		/// Each call builds a new ContextMenuStrip, replacing the one kept from the previous call.
		/// </summary>
		public ContextMenuStrip GetPopUpMenu()
		{
			this.BuildMenu();

			return this.PopUpMenu;
		}

		private void BuildMenu()
		{
			this.PopUpMenu = new ContextMenuStrip();

			ToolStripMenuItem printContextMenu = new ToolStripMenuItem("Print", null, new EventHandler(printContextMenu_Click));
			this.PopUpMenu.Items.Add(printContextMenu);
		}

		private void printContextMenu_Click(object sender, EventArgs e) // print one result
		{
			// With no selected row a message says so; otherwise the first cell's value is shown.
			Xceed.Grid.DataRow row = this.ToolGrid.GetSelectedRecord();

			if (row == null)
			{
				MessageBox.Show("Print Row: No row selected");
				return;
			}

			MessageBox.Show("Print Row: " + row.Cells[0].Value.ToString());
		}
	}
}
