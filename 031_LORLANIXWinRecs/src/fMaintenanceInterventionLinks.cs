/*
 * Shows a MaintLinkIntervention control across the whole dialog, built from the supplied
 * IMaintenanceElements, and sets IsUpdated once that control reports a change to its list. The
 * constructor stores the maintenance context, builds the child and then attaches the Load, KeyDown
 * and FormClosing handlers. On load the user's window size and position are applied. On closing,
 * the child is told to keep its data and the current placement is written back for the same user.
 */
using LORLANIX.Common;
using LORLANIX.Utility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Form for Maintenance of Intervention Links
    /// </summary>
    public class fMaintenanceInterventionLinks : Form
    {
        #region *--* Public Methods *--*

        /// <summary>
        /// The maintenance elements must be stored before Build, because the child control is
        /// constructed from them.
        /// </summary>
        public fMaintenanceInterventionLinks(IMaintenanceElements maintenanceElements)
        {
            // The caption set by the designer is overwritten by the constructor's Text assignment
            // that follows.
            InitializeComponent();

            // MaintenanceElements //
            MaintenanceElements = maintenanceElements;

            // IsUpdated //
            IsUpdated = false;

            // Form Caption //
            Text = "Intervention Links";

            // Build Screen //
            Build();

            // Event Handlers //
            Load += new EventHandler(FormLoad_EventHandler);
            // Designer KeyPreview lets this form see key presses before the focused child control
            // handles them.
            KeyDown += new KeyEventHandler(Form_KeyDown);
            // Because this is tied to FormClosing, saving happens however the window is closed.
            FormClosing += new FormClosingEventHandler(FormClosing_EventHandler);
        }

        /// <summary>
        /// Updated indicator
        /// </summary>
        public bool IsUpdated { get; private set; }

        #endregion *--* Public Methods *--*

        #region *--* Private Properties *--*

        /// <summary>
        /// Designer components
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// MaintenanceElements container
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// Intervention Link GUI
        /// </summary>
        private MaintLinkIntervention maintLinkIntervention { get; set; }

        #endregion *--* Private Properties *--*

        #region *--* Private Methods *--*

        #region ** Build **

        /// <summary>
        /// The child is created from the same MaintenanceElements the form keeps, fills the client
        /// area, and has its change event hooked before it joins the Controls collection.
        /// </summary>
        private void Build()
        {
            // maintLinkIntervention //
            maintLinkIntervention = new(MaintenanceElements);
            maintLinkIntervention.Dock = DockStyle.Fill;
            maintLinkIntervention.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintLink_MaintenanceMultipleListChanged);
            Controls.Add(maintLinkIntervention);
        }

        #endregion ** Build **

        #region ** Keep **

        /// <summary>
        /// The cast to IMaintenanceWorkAreaType lets the form ask the child to run
        /// eMaintenanceAction.Keep without knowing how the child stores its changes.
        /// </summary>
        private void Keep()
        {
            ((IMaintenanceWorkAreaType)maintLinkIntervention).ExecuteAction(eMaintenanceAction.Keep);
        }

        #endregion ** Keep **

        #region ** Event Handlers **

        /// <summary>
        /// Load fires when the form is first shown, after construction, so the saved placement
        /// overrides the centred start position and designer size.
        /// </summary>
        private void FormLoad_EventHandler(object sender, EventArgs e)
        {
            // User Screen Setup - Set height, width, top loc, and left loc //
            cScreenSettingsSetup.Execute(MaintenanceElements.CoreController.CoreControlDetail.User, this);
        }

        /// <summary>
        /// Only Escape is handled; every other key passes through unchanged.
        /// </summary>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // ESC - Close //
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// The child's data is kept first and the window placement second, both for the user held
        /// in CoreControlDetail; closing is not cancelled here.
        /// </summary>
        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            // Check for detail changes //
            Keep();

            // User screen keep - Set height, width, top loc, and left loc //
            cScreenSettingsKeep.Execute(MaintenanceElements.CoreController.CoreControlDetail.User, this);
        }

        private void maintLink_MaintenanceMultipleListChanged()
        {
            // Once set, the flag stays true; no code here clears it.
            IsUpdated = true;
        }

        #endregion ** Event Handlers **

        #region ** Designer **

        protected override void Dispose(bool disposing)
        {
            // With components always null in this form, only base.Dispose does any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets a 774 by 428 client area, centred start, no minimize box, hidden size grip and
        /// KeyPreview; the form icon is loaded from resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fMaintenanceInterventionLinks));
            SuspendLayout();
            // 
            // fMaintenanceInterventionLinks
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(774, 428);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MinimizeBox = false;
            Name = "fMaintenanceInterventionLinks";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Maintenance Diagnosis Links";
            ResumeLayout(false);
        }

        #endregion ** Designer **

        #endregion *--* Private Methods *--*
    }
}
