using System;
using System.Text;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    /// <summary>
    /// Summary description for fFinalize.
    /// </summary>
    public class fFinalizeCS : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Xceed.SmartUI.Controls.StatusBar.SmartStatusBar smartStatusBar1;
        private Xceed.SmartUI.Controls.StatusBar.ProgressPanel progressPanel1;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.PictureBox picLogo;
		private System.Windows.Forms.PictureBox picLogo25;
        #region Constructors and Destructor
        /// <summary>
        /// constructor to instantiate the class
        /// </summary>
        public fFinalizeCS(ICoreController coreController)
        {
            // The progress maximum is set after InitializeComponent creates progressPanel1. It is
            // one step per user setting plus 5, so 20 settings give a maximum of 25.
            CoreController = coreController;

            // Required for Windows Form Designer support
            InitializeComponent();

            // estimate the time to finalize the application
            progressPanel1.Maximum = coreController.CoreControlDetail.User.UserSettings.Count + 5;

            Load += new EventHandler(this.FormLoad_EventHandler);
            // Finalizing runs from Shown, not Load, so the splash is on screen before the save
            // blocks the UI thread.
            Shown += new EventHandler(this.FormShown_EventHandler);
            FormClosing += new FormClosingEventHandler(this.FormClosing_EventHandler);
        }
        #endregion
        #region Private Properties
        /// <summary>
        /// controller object
        /// </summary>
        private ICoreController CoreController { get; set; }
		#endregion
        #region Utility Methods
        /// <summary>
        /// sets the text of the form's caption to a predefined value
        /// </summary>
        private void SetCaption()
        {
            // StringBuilder is more efficient than continual string concatenation
            StringBuilder sb = new StringBuilder();

            // append the string from the resource table        
            sb.Append(CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.LORLANIX]);

            // append the program description we're using
            sb.Append("Edits Management Tool");

            // store the string as the new caption
            this.Text = sb.ToString();
        }

        /// <summary>
        /// Runs synchronously on the UI thread, and the bar repaints only through UpdateProgress.
        /// User settings are saved before the record locks are cleared. Close at the end raises
        /// FormClosing, which stores this window's layout.
        /// </summary>
        public void FinalizeEMT()
        {
            // create the save process
            cUserSettingsSaverEE userSettingsSaver = new cUserSettingsSaverEE(CoreController.CoreControlDetail.User);

            // attach the progress event to the save process
            userSettingsSaver.UpdateSettingProgress += new UpdateSettingProgressHandlerEE(this.userSettingsSaver_UpdateSettingProgress);

            // save the user settings
            userSettingsSaver.Execute();

            // detach the progress event to the save process
            userSettingsSaver.UpdateSettingProgress -= new UpdateSettingProgressHandlerEE(this.userSettingsSaver_UpdateSettingProgress);

			// clear the record locks established
			LORLANIX.WinRecs.EditEngineControls.cRecordLockUDE.Clear(this.CoreController.CoreControlDetail.User);

			// go to the maximum progress
			UpdateProgress(progressPanel1.Maximum);

            // close the window
			this.Close();
		}

		/// <summary>
		/// Caps values above Maximum. For example, with Maximum 25 a report of 30 shows as 25.
		/// </summary>
		private void UpdateProgress(int progress)
		{
			// don't go over the maximum
			if (progress > progressPanel1.Maximum)
			{
				progress = progressPanel1.Maximum;
			}

			// set the progress to the progress bar
			progressPanel1.Value = progress;

			// force the repaint
			this.Invalidate();
			// Refresh paints at once because the save is blocking the message loop. DoEvents then
			// handles pending messages, which can run other handlers during the save.
			this.Refresh();
			System.Windows.Forms.Application.DoEvents();
		}
		#endregion
		#region Form Events
		/// <summary>
		/// sets the caption of the window
		/// <para>
		/// method used for the form Load event.
		/// </para>
		/// </summary>
		private void FormLoad_EventHandler(object sender, EventArgs e)
        {
            SetCaption();
        }

		/// <summary>
		/// finalizes the EMT processing
		/// <para>
		/// method used for the form Shown event.
		/// </para>
		/// </summary>
		private void FormShown_EventHandler(object sender, EventArgs e)
		{
			// start the finalize
			FinalizeEMT();
        }

		/// <summary>
		/// keeps the details of screen settings.
		/// <para>
		/// method used for the form FormClosing event.
		/// </para>
		/// </summary>
		private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
			// using the process to store screen settings
			cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
        }
		#endregion
		#region Finalize Events
		/// <summary>
		/// raised by the save process to notify how much progress has been made in the save
		/// </summary>
		private void userSettingsSaver_UpdateSettingProgress(int progress)
		{
			// add the value to the progress bar
			UpdateProgress(progress);
		}
		#endregion
		#region Timer
		private void timer_Tick(object sender, System.EventArgs e)
		{
		}
		#endregion
		#region Clean up any resources being used.

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fFinalizeCS));
			this.smartStatusBar1 = new Xceed.SmartUI.Controls.StatusBar.SmartStatusBar(this.components);
			this.progressPanel1 = new Xceed.SmartUI.Controls.StatusBar.ProgressPanel();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.picLogo = new System.Windows.Forms.PictureBox();
			this.picLogo25 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.smartStatusBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picLogo25)).BeginInit();
			this.SuspendLayout();
			// 
			// smartStatusBar1
			// 
			this.smartStatusBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				  this.progressPanel1});
			this.smartStatusBar1.Location = new System.Drawing.Point(0, 123);
			this.smartStatusBar1.Name = "smartStatusBar1";
			this.smartStatusBar1.Size = new System.Drawing.Size(312, 23);
			this.smartStatusBar1.TabIndex = 41;
			this.smartStatusBar1.Text = "smartStatusBar1";
			// 
			// progressPanel1
			// 
			this.progressPanel1.Name = "progressPanel1";
			// 
			// timer
			// 
			this.timer.Interval = 10;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// picLogo
			// 
			this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
			this.picLogo.Location = new System.Drawing.Point(25, 18);
			this.picLogo.Name = "picLogo";
			this.picLogo.Size = new System.Drawing.Size(260, 90);
			this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picLogo.TabIndex = 42;
			this.picLogo.TabStop = false;
			// 
			// picLogo25
			// 
			this.picLogo25.Image = ((System.Drawing.Image)(resources.GetObject("picLogo25.Image")));
			this.picLogo25.Location = new System.Drawing.Point(47, 3);
			this.picLogo25.Name = "picLogo25";
			this.picLogo25.Size = new System.Drawing.Size(231, 119);
			this.picLogo25.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picLogo25.TabIndex = 43;
			this.picLogo25.TabStop = false;
			this.picLogo25.Visible = false;
			// 
			// fFinalizeCS
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(312, 146);
			this.ControlBox = false;
			this.Controls.Add(this.picLogo);
			this.Controls.Add(this.smartStatusBar1);
			this.Controls.Add(this.picLogo25);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fFinalizeCS";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " LORLANIX";
			((System.ComponentModel.ISupportInitialize)(this.smartStatusBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picLogo25)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
