/*
 * Wraps one docked sub tool and passes that sub tool's VisitSelected event on as this window's own
 * event. Construction stores the controller, builds the sub tool, docks it to fill the window and
 * attaches a state handler that stops the window from staying auto-hidden. Build, SetFontSize and
 * KeepSettings simply delegate to the hosted control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.DockingWindows;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
	public class IRRS_SubmitFailToolWindow : ToolWindow
	{
		private System.ComponentModel.IContainer components;

		#region Constructors
		public IRRS_SubmitFailToolWindow(string key,ICoreController coreController)
		{
			InitializeComponent();

            this.Key = key;
            // The controller has to be set before CreateSubTool, since it is handed to the sub
            // tool's constructor; reversing the order would pass null.
            CoreController = coreController;

            CreateSubTool();

            this.StateChanged += new EventHandler(ToolWindow_StateChanged);
        }
		#endregion

        #region Properties
        private ICoreController CoreController { get; set; }

        /// <summary>
        /// Holds the latest sub tool created; Build calls only this one, whereas SetFontSize and
        /// KeepSettings loop over every matching child control.
        /// </summary>
        private IRRS_SubmitFailSubToolWindow SubTool { get; set; }
        #endregion

        #region Events
        public event VisitSelectedEvent VisitSelected;
        #endregion

        #region Public Methods
        public void Build()
        {
            SubTool.Build();
        }

		/// <summary>
		/// Any size under 8 is clamped to 8, so 5 becomes 8 and 12 is passed as is.
		/// </summary>
		public void SetFontSize(int font)
        {
            if (font < 8)
                font = 8;

            foreach (Control con in Controls)
            {
                if (con is IRRS_SubmitFailSubToolWindow)
                    ((IRRS_SubmitFailSubToolWindow)con).SetFontSize(font);
            }
        }

        public void KeepSettings()
        {
            foreach (Control con in Controls)
            {
                if (con is IRRS_SubmitFailSubToolWindow)
                    ((IRRS_SubmitFailSubToolWindow)con).KeepSettings();
            }
        }

        public void CreateSubTool()
        {
            SubTool = new IRRS_SubmitFailSubToolWindow(CoreController);
	        // Without this subscription, selections in the sub tool would never reach listeners of
	        // this window.
	        SubTool.VisitSelected += new VisitSelectedEvent(irrs_SubmitFailSubToolWindow_VisitSelected);
	        // Docking to fill makes the sub tool cover the client area and follow the window's
	        // size.
	        SubTool.Dock = DockStyle.Fill;
            this.Controls.Add(SubTool);
        }
        #endregion


        #region Private Methods
        /// <summary>
        /// Raising only when there are subscribers avoids invoking a null delegate.
        /// </summary>
        private void OnVisitSelected(cSelectRecord selectVisit)
        {
            if (VisitSelected != null)
                this.VisitSelected(selectVisit);
        }

        private void irrs_SubmitFailSubToolWindow_VisitSelected(cSelectRecord selectVisit)
        {
            OnVisitSelected(selectVisit);
        }
        /// <summary>
        /// Entering AutoHide immediately triggers a dock to the left of the dock host, so the
        /// auto-hidden state never persists.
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
			if( disposing && ( components != null ) )
				components.Dispose();

			if (disposing)
			{
                // The handler is removed so no further state changes call back into a window being
                // torn down.
                this.StateChanged -= new EventHandler(ToolWindow_StateChanged);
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
            this.SuspendLayout();
            // 
            // IRRS_SubmitFailToolWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "IRRS_SubmitFailToolWindow";
            this.Size = new System.Drawing.Size(261, 289);
            this.ResumeLayout(false);
		}
		#endregion
	}
}
