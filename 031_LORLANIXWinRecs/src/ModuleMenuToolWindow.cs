/*
 * Wraps a designer-built ModuleList in a docked window and re-raises its ModuleSelected event as
 * this window's own. Fill loads the list in menu mode from the given controller, and a state
 * handler docks the window left whenever it would auto-hide.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.DockingWindows;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
	public class ModuleMenuToolWindow : ToolWindow
	{
		private System.ComponentModel.IContainer components;
		private ModuleList moduleList1;

		#region Events
		public event ModuleSelectedEvent ModuleSelected;
		#endregion

		public ModuleMenuToolWindow(string key)
		{
			InitializeComponent();

			this.Key = key;

			// This has to follow InitializeComponent, which is where moduleList1 is created;
			// before that the field is null.
			moduleList1.ModuleSelected += new ModuleSelectedEvent(moduleList1_moduleSelectedEventHandler);
			this.StateChanged += new EventHandler(ToolWindow_StateChanged);
		}

		#region Public Methods
		public void Fill(ICoreController coreController)
		{
			// The list is filled in Menu mode, using whatever controller the caller supplies.
			moduleList1.Fill(coreController,eModuleListType.Menu);
		}

		#endregion

		#region Private Methods
		/// <summary>
		/// The null check means a selection is dropped silently when nobody is subscribed.
		/// </summary>
		private void OnModuleSelectedEvent(eModuleID moduleID)
		{
			// bubble up the event
			if(ModuleSelected != null)
				this.ModuleSelected(moduleID);
		}

		#endregion

		#region Events
		private void moduleList1_moduleSelectedEventHandler(eModuleID moduleID)
		{
			OnModuleSelectedEvent(moduleID);
		}

		/// <summary>
		/// AutoHide is undone at once by docking the window to the left of the dock host.
		/// </summary>
		private void ToolWindow_StateChanged(object sender, EventArgs e)
		{
			if (this.State == ToolWindowState.AutoHide)
			{
				// For now - don't allow AutoHide
				this.DockTo(DockTargetHost.DockHost, DockPosition.Left);
			}
		}
		#endregion


		#region Base Class Overrides
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
            {
				components.Dispose();
            }

            if (disposing)
			{
				// Both handlers are detached before the list is disposed, so the list no longer
				// refers to this window's handler.
				moduleList1.ModuleSelected -= new ModuleSelectedEvent(moduleList1_moduleSelectedEventHandler);
				this.StateChanged -= new EventHandler(ToolWindow_StateChanged);
				moduleList1.Dispose();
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
			this.moduleList1 = new LORLANIX.WinRecs.ModuleList();
			this.SuspendLayout();
			// 
			// moduleList1
			// 
			this.moduleList1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.moduleList1.Location = new System.Drawing.Point(0, 0);
			this.moduleList1.Name = "moduleList1";
			this.moduleList1.Size = new System.Drawing.Size(310, 421);
			this.moduleList1.TabIndex = 1;
			// 
			// ModuleToolWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.moduleList1);
			this.Name = "ModuleToolWindow";
			this.Size = new System.Drawing.Size(310, 421);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
