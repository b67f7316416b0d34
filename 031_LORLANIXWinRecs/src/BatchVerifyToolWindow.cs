/*
 * Wraps one BatchFileMessageList in a dockable tool window and passes its record selection
 * outward. The constructor builds the list and stores the key, controller and batch messages. It
 * then subscribes to the list's selection and to the window's own state and close events. Fill
 * must be called afterwards so the list builds its rows from the stored controller and messages. A
 * selection in the list travels through batchList_BatchFileMessageRecordSelect and
 * OnMessageVerifyBatchFieldSelected to MessageBatchVerifyFieldSelected, with its four values
 * unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Xceed.DockingWindows;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
	public class BatchVerifyToolWindow: ToolWindow
	{
		#region Variables
		private System.ComponentModel.IContainer components;

		private BatchFileMessageList batchList;
		#endregion


		#region EVENTS
		public event MessageBatchVerifyFieldSelectedEvent MessageBatchVerifyFieldSelected;
		#endregion


		#region Constructor
		public BatchVerifyToolWindow(string key, ICoreController coreController, cBatchFileMessages batchFileMessages)
		{
			InitializeComponent();

			Key = key;
			BatchFileMessages = batchFileMessages;
			CoreController = coreController;

			// The list's handler is attached only after InitializeComponent, because batchList is
			// created there and would still be null before it.
			batchList.BatchFileMessageRecordSelect += new BatchFileMessageRecordSelected(batchList_BatchFileMessageRecordSelect);
			StateChanged += new EventHandler(ToolWindow_StateChanged);
			Closed += new EventHandler(ToolWindow_Closed);
		}
		#endregion Constructor


		#region properties
		public cBatchFileMessages BatchFileMessages { get; private set; }
		private ICoreController CoreController { get; set; }
		#endregion properties


		#region methods
		public void Fill()
		{
			batchList.Build(CoreController, BatchFileMessages);
		}

		public void SetFontSize(int font)
		{			
			// Sizes below 8 are raised to 8, so 6 becomes 8 while 8 and 12 pass through unchanged.
			if (font < 8)
				font = 8;

			batchList.SetFontSize(font);
		}

		public void KeepSettings()
		{
		}

		private void OnMessageVerifyBatchFieldSelected(eModuleID moduleID, long recordID, string fieldKey, int occurrence)
		{
			// The null check keeps a selection with no subscribers from throwing.
			if (MessageBatchVerifyFieldSelected != null)
				MessageBatchVerifyFieldSelected(moduleID, recordID, fieldKey, occurrence);
		}

		private void batchList_BatchFileMessageRecordSelect(eModuleID moduleID, long recordID, string fieldKey, int occurrence)
		{
			OnMessageVerifyBatchFieldSelected(moduleID, recordID, fieldKey, occurrence);
		}

		private void ToolWindow_StateChanged(object sender, EventArgs e)
		{
			if (State == ToolWindowState.Docked)
			{
				// Whenever the window becomes docked, it is moved to the left of the dock host.
				DockTo(DockTargetHost.DockHost, DockPosition.Left);
			}
		}

		private void ToolWindow_Closed(object sender, EventArgs e)
		{
			// Closing only hides the window, so it keeps its list and batch messages and can be
			// shown again.
			Hide();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();
			if(disposing)
			{
				this.StateChanged -= new EventHandler(this.ToolWindow_StateChanged);
				this.Closed -= new EventHandler(this.ToolWindow_Closed);
			}
			// These references are cleared whether disposing is true or false.
			CoreController = null;
			BatchFileMessages = null;
			base.Dispose(disposing);
		}
		#endregion methods


		#region InitializeComponent
		private void InitializeComponent()
		{
			this.batchList = new BatchFileMessageList();
			this.SuspendLayout();

			this.batchList.Dock = DockStyle.Fill;
			this.batchList.Location = new System.Drawing.Point(0, 0);
			this.batchList.Name = "batchList";
			this.batchList.Size = new System.Drawing.Size(352, 600);
			this.batchList.TabIndex = 0;

			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.batchList);
			this.Name = "BatchVerifyToolWindow";
			this.Size = new System.Drawing.Size(352, 600);
			this.ResumeLayout(false);
		}
		#endregion InitializeComponent

	}
}
