/*
 * A docked window around one designer-built ModuleSubToolWindow; it starts auto-hidden and
 * forwards most calls directly to that sub tool. Fill records the controller and module and fills
 * the sub tool, while Active, Inactive, font, focus and group field calls simply pass through. Two
 * sub tool events are re-raised: a close, reported with the module stored by Fill, and a patient
 * roster record selection carrying a module ID and record ID.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.DockingWindows;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
	public class ModuleToolWindow : ToolWindow
	{
		private System.ComponentModel.IContainer components;
		private ModuleSubToolWindow moduleSubTool;

		public event ModuleToolWindowClosedEvent ModuleToolWindowClosed;
		public event PatientRosterListRecordSelectEvent PatientRosterListRecordSelect;

		public ModuleToolWindow(string key)
		{
			InitializeComponent();

			this.Key = key;
			// Starts auto-hidden, and this class attaches no StateChanged handler, so nothing
			// docks it back.
			this.State = ToolWindowState.AutoHide;
		
			// Subscribing after InitializeComponent is required because moduleSubTool is created
			// there.
			moduleSubTool.ModuleToolWindowClosed += new ModuleToolWindowClosedEvent(moduleSubTool_ModuleToolWindowClosed);
			moduleSubTool.PatientRosterListRecordSelect += new PatientRosterListRecordSelectEvent(moduleSubTool_PatientRosterListRecordSelect);
		}

		private ICoreController CoreController { get; set; }

		/// <summary>
		/// Null until Fill runs; assigned only there and cleared in Dispose.
		/// </summary>
		public IModule Module { get; private set; }


		#region Public Methods
		public void KeepSettings()
		{
			moduleSubTool.KeepSettings();
		}

		public void Fill(ICoreController coreController,IModule module)
		{
			CoreController = coreController;

			this.Module = module;
			moduleSubTool.Fill(coreController,module);
		}

		public void Active()
		{
			moduleSubTool.Active();
		}

		public void Inactive()
		{
			moduleSubTool.Inactive();
		}

		public void SetGroupFieldListStatus(bool show)
		{
			moduleSubTool.SetGroupFieldListStatus(show);
		}

		/// <summary>
		/// A size under 8 becomes 8 (for example 6 becomes 8) before reaching the sub tool.
		/// </summary>
		public void SetFontSize(int font)
		{
			if( font < 8 )
				font = 8;

			moduleSubTool.SetFontSize(font);
		}

		public void SetInputFocus()
		{
			moduleSubTool.SetInputFocus();
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// The event carries this window's Module rather than the module the sub tool reported, so
		/// listeners get null if Fill was never called.
		/// </summary>
		private void OnModuleToolWindowClosed()
		{
			// bubble up the event
			if(ModuleToolWindowClosed != null)
				this.ModuleToolWindowClosed(Module);
		}

		/// <summary>
		/// Forwards module ID and record ID unchanged, and only when there are subscribers.
		/// </summary>
		private void OnPatientRosterListRecordSelectEvent(eModuleID moduleID,long recordID)
		{
			if(PatientRosterListRecordSelect != null)
				this.PatientRosterListRecordSelect(moduleID,recordID);
		}
		#endregion

		#region Events
		private void moduleSubTool_ModuleToolWindowClosed(IModule module)
		{
			OnModuleToolWindowClosed();
		}

		private void moduleSubTool_PatientRosterListRecordSelect(eModuleID moduleID, long recordID)
		{
			OnPatientRosterListRecordSelectEvent(moduleID,recordID);
		}
		#endregion


		#region Base Class Overrides
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing && ( components != null ) )
				components.Dispose();

			if (disposing)
			{
				// Disposes the sub tool explicitly, then clears the stored module and controller.
				moduleSubTool.Dispose();

				Module = null;
				CoreController = null;
			}			
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleToolWindow));
			this.moduleSubTool = new LORLANIX.WinRecs.ModuleSubToolWindow();
			this.SuspendLayout();
			// 
			// moduleSubTool
			// 
			this.moduleSubTool.Dock = System.Windows.Forms.DockStyle.Fill;
			this.moduleSubTool.Location = new System.Drawing.Point(0, 0);
			this.moduleSubTool.Name = "moduleSubTool";
			this.moduleSubTool.Size = new System.Drawing.Size(863, 535);
			this.moduleSubTool.TabIndex = 0;
			// 
			// ModuleToolWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.moduleSubTool);
			this.Image = ((System.Drawing.Image)(resources.GetObject("$this.Image")));
			this.Name = "ModuleToolWindow";
			this.Size = new System.Drawing.Size(863, 535);
			this.ResumeLayout(false);
		}
		#endregion

	}
}
