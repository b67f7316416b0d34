/*
 * Dialog that hosts the EMT import list. On load it restores the saved window settings and then
 * builds the list from the controller; on closing it saves those settings again, and Escape closes
 * it.
 */
using LORLANIX.ClassInterfaces;
using System;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
	public partial class fEMTImport : Form
	{
		public fEMTImport(ICoreController coreController)
		{
			InitializeComponent();
			// Replaces the designer title with one that adds the import mode.
			Text = "Winrecs Tools - Edits Management Tool [EMT] - Import";
			CoreController = coreController;
			
			Load +=new EventHandler(FormLoad_EventHandler);
			FormClosing += new FormClosingEventHandler(FormClosing_EventHandler);
			// Lets the form see Escape before the focused child control does.
			KeyPreview = true;
			KeyDown += new KeyEventHandler(FormKeyDown_EventHandler);
		}

		#region private 

		private ICoreController CoreController { get; set; }

		#endregion private

		#region event functions

		#region FormLoad_EventHandler

		private void FormLoad_EventHandler(object sender, EventArgs e)
		{
			cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this);
			emtImportList1.Build(CoreController);
		}

		#endregion FormLoad_EventHandler

		#region FormClosing_EventHandler

		private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
		{
			cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
		}

		#endregion FormClosing_EventHandler

		#region FormKeyDown_EventHandler

		private void FormKeyDown_EventHandler(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape) { Close(); }
		}
		#endregion FormKeyDown_EventHandler

		#region emtImportList1_EMTSelect

		/// <summary>
		/// Closes the dialog once the import list reports a choice.
		/// </summary>
		private void emtImportList1_EMTSelect(object sender, EMTListEventArgs e)
		{
			Close();
		}

		#endregion emtImportList1_EMTSelect
		#endregion event functions
	}
}
