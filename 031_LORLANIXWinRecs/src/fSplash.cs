/*
 * Shows a small fixed-size window that either reports progress driven by the caller or, when given
 * a module, runs one record save and then closes itself. With only a core controller, the progress
 * panel starts at a maximum of 100; callers set a new count with UpdateProgressCount and then
 * report steps with UpdateProgress. With a module, the Load handler hides the control box and
 * progress panel, and the Shown handler runs the save and closes the form. In both modes the
 * window is placed at its saved position on load, and its screen settings are stored again when it
 * closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using Xceed.SmartUI.Controls.StatusBar;

namespace LORLANIX.WinRecs
{
	public class fSplash : Form
	{
		private System.ComponentModel.IContainer components;
		private Xceed.SmartUI.Controls.StatusBar.SmartStatusBar smartStatusBar1;
		private Xceed.SmartUI.Controls.StatusBar.ProgressPanel progressPanel1;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.PictureBox picLogo;
		private System.Windows.Forms.PictureBox picLogo25;

		#region Constructors

        public fSplash(ICoreController coreController)
		{
            this.Initialize(null, coreController);
        }

        public fSplash(IModule fileCreateModule)
        {
            // The core controller is taken from the module, so this form relies on the module
            // having one.
            this.Initialize(fileCreateModule, fileCreateModule?.CoreController);
        }

		public void Initialize(IModule fileCreateModule, ICoreController coreController)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this.FileCreateModule = fileCreateModule;
			this.CoreController = coreController;
			// This default maximum applies until UpdateProgressCount replaces it.
			this.progressPanel1.Maximum = 100;

			this.Load += new EventHandler(this.FormLoad_EventHandler);
			this.Shown += new EventHandler(this.FormShown_EventHandler);
            this.FormClosing += new FormClosingEventHandler(this.FormClosing_EventHandler);
		}
		#endregion 
    
        private void SetCaption()
        {
            System.Text.StringBuilder stbCaption = new System.Text.StringBuilder();
			eStringResourceCaptions stringResource = eStringResourceCaptions.LORLANIX;
            // The caption is the string resource followed directly by the display version; nothing
            // is put between them.
            stbCaption.Append(this.CoreController.CoreControlDetail.StringResource[stringResource]);
            stbCaption.Append(cVersion.GetInstance().DisplayVersion);
            this.Text = stbCaption.ToString();
        }

        #region Properties
        private IModule FileCreateModule { get; set; }
        private ICoreController CoreController { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Call this before UpdateProgress, because it also resets the bar to 0. DoEvents lets the
        /// window repaint while the caller keeps the UI thread busy.
        /// </summary>
        public void UpdateProgressCount(int count)
        {
            progressPanel1.Maximum = count;
            progressPanel1.Value = 0;
            Application.DoEvents();
        }
        public void UpdateProgress(int progress)
        {
            // Values above the maximum are capped: with a maximum of 50, a progress of 70 shows as
            // 50.
            if (progress > progressPanel1.Maximum)
            {
                progress = progressPanel1.Maximum;
            }
            progressPanel1.Value = progress;
            Application.DoEvents();
        }
        #endregion

        #region Event Handlers
        private void FormLoad_EventHandler(object sender, EventArgs e)
		{
			// Move the form to its saved position
            cScreenSettingsSetup.Execute(this.CoreController.CoreControlDetail.User, this);
			this.SetCaption();

            if (this.FileCreateModule is not null)
            {
                // In module mode the user cannot close the window, and no progress is shown while
                // the save runs.
                this.ControlBox = false;
                this.progressPanel1.Visible = false;
            }

        }

        /// <summary>
        /// Shown fires after the window is first displayed, so the save runs with the window
        /// already visible.
        /// </summary>
        private void FormShown_EventHandler(object sender, EventArgs e)
        {
            if(this.FileCreateModule is null)
            {
                return;
            }

            // The module's owner is FileCreateBatch only while the save runs, and is set to
            // FileCreateRecord afterwards whether or not the save succeeded.
            FileCreateModule.ModuleOwner = eModuleOwner.FileCreateBatch;
			
            if (!cRecordSaveSystem.Execute(this.FileCreateModule, this.FileCreateModule.Messages))
            {
                cInvalidSave.Execute();
            }
             
            FileCreateModule.ModuleOwner = eModuleOwner.FileCreateRecord;
            this.Close();
        }

        /// <summary>
        /// This handler also runs when the form closes itself after the save, so the settings are
        /// stored in both modes.
        /// </summary>
        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            // save the screen settings
            cScreenSettingsKeep.Execute(this.CoreController.CoreControlDetail.User, this);
        }
        #endregion


		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
				if(disposing)
				{
                    this.Load -= new EventHandler(this.FormLoad_EventHandler);
                    this.smartStatusBar1.Dispose();
                    this.progressPanel1.Dispose();
                    this.timer.Dispose();
                    this.picLogo.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fSplash));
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
			this.smartStatusBar1.Location = new System.Drawing.Point(0, 108);
			this.smartStatusBar1.Name = "smartStatusBar1";
			this.smartStatusBar1.Size = new System.Drawing.Size(270, 23);
			this.smartStatusBar1.TabIndex = 1;
			this.smartStatusBar1.Text = "smartStatusBar1";
			// 
			// progressPanel1
			// 
			this.progressPanel1.Name = "progressPanel1";
			// 
			// timer
			// 
			this.timer.Interval = 10;
			// 
			// picLogo
			// 
			this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
			this.picLogo.Location = new System.Drawing.Point(5, 12);
			this.picLogo.Name = "picLogo";
			this.picLogo.Size = new System.Drawing.Size(260, 90);
			this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picLogo.TabIndex = 2;
			this.picLogo.TabStop = false;
			// 
			// picLogo25
			// 
			this.picLogo25.Image = ((System.Drawing.Image)(resources.GetObject("picLogo25.Image")));
			this.picLogo25.Location = new System.Drawing.Point(20, 2);
			this.picLogo25.Name = "picLogo25";
			this.picLogo25.Size = new System.Drawing.Size(231, 119);
			this.picLogo25.TabIndex = 40;
			this.picLogo25.TabStop = false;
			this.picLogo25.Visible = false;
			// 
			// fSplash
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(270, 131);
			this.Controls.Add(this.smartStatusBar1);
			this.Controls.Add(this.picLogo);
			this.Controls.Add(this.picLogo25);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "fSplash";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " LORLANIX";
			((System.ComponentModel.ISupportInitialize)(this.smartStatusBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picLogo25)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
