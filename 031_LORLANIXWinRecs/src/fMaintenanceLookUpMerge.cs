/*
 * Drives a three-pane look-up merge: a target list on the left, a source list in the middle and a
 * links view filling the rest, separated by splitters. Picking a target builds the source list for
 * that record, picking a source builds the links view for the current target and that source, and
 * clearing the target empties both panes to its right. After a merge the target list is rebuilt
 * for the merged target. Pane widths are read from the user's settings when the form is built and
 * written back, along with each pane's own settings, when it closes.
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
    /// Form for Look Up Merge
    /// </summary>
    public class fMaintenanceLookUpMerge : Form
    {
        #region *--* Public Methods *--*

        /// <summary>
        /// Unlike the link forms, the event handlers are attached before Build, so any selection
        /// event raised while the target list is being built already reaches them.
        /// </summary>
        public fMaintenanceLookUpMerge(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            // MaintenanceElements //
            MaintenanceElements = maintenanceElements;

            // IsUpdated //
            IsUpdated = false;

            // Form Caption //
            Text = "Look Up Merge";

            // Event Handlers //
            Load += new EventHandler(FormLoad_EventHandler);
            KeyDown += new KeyEventHandler(Form_KeyDown);
            FormClosing += new FormClosingEventHandler(FormClosing_EventHandler);
            // Target events drive the panes to their right: a selection rebuilds the source pane,
            // and a clear empties both the source and links panes.
            maintenanceMergeTargetLU1.MaintenanceMergeTargetSelect += new MaintenanceMergeTargetSelectEvent(maintenanceMergeTargetLU1_MaintenanceMergeTargetSelect);
            maintenanceMergeTargetLU1.MaintenanceMergeTargetClear += new MaintenanceMergeTargetClearEvent(maintenanceMergeTargetLU1_MaintenanceMergeTargetClear);
            // Source events drive the links pane and, after a merge, the target pane.
            maintenanceMergeSourceLU1.MaintenanceMergeSourceSelect += new MaintenanceMergeSourceSelectEvent(maintenanceMergeSourceLU1_MaintenanceMergeSourceSelect);
            maintenanceMergeSourceLU1.MaintenanceMergeSourceMerged += new MaintenanceMergeSourceMergedEvent(maintenanceMergeSourceLU1_MaintenanceMergeSourceMerged);

            // Build Screen //
            Build();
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
        /// Designer-created panes and splitters; their order in the Controls collection sets the
        /// left-to-right layout.
        /// </summary>
        private MaintenanceMergeTargetLU maintenanceMergeTargetLU1;
        private Splitter splitter1;
        private MaintenanceMergeSourceLU maintenanceMergeSourceLU1;
        private Splitter splitter2;
        private MaintenanceMergeLinksLU maintenanceMergeLinksLU1;

        /// <summary>
        /// MaintenanceElements container
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        #endregion *--* Private Properties *--*

        #region *--* Private Methods *--*

        #region ** Build **

        /// <summary>
        /// Both stored widths are applied before the target list is built; the source and links
        /// panes are only filled later through the selection events.
        /// </summary>
        private void Build()
        {
            // Target Panel W //
            int tempW1;
            // The setting is stored as text and parsed here; a stored "310" gives a width of 310.
            tempW1 = cCommonMethods.ParseInteger(MaintenanceElements.CoreController.CoreControlDetail.User.UserSettings["maintenanceMergeTargetLU1W"]);
            // A result of 0, whether stored as "0" or returned for input ParseInteger turns into
            // 0, falls back to 230, which replaces the designer width of 278.
            if (tempW1 == 0) tempW1 = 230;
            maintenanceMergeTargetLU1.Width = tempW1;

            // Source Panel W //
            int tempW2;
            tempW2 = cCommonMethods.ParseInteger(MaintenanceElements.CoreController.CoreControlDetail.User.UserSettings["maintenanceMergeSourceLU1W"]);
            // The source pane uses the same 230 fallback, replacing its designer width of 480.
            if (tempW2 == 0) tempW2 = 230;
            maintenanceMergeSourceLU1.Width = tempW2;

            // Build //
            maintenanceMergeTargetLU1.Build(MaintenanceElements.CoreController, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);
        }

        #endregion ** Build **

        #region ** Keep **

        /// <summary>
        /// Writes both pane widths back under the same keys Build reads, then lets each of the
        /// three panes store its own settings.
        /// </summary>
        private void Keep()
        {
            // The width is stored with ToString, so the next Build can parse it back with
            // ParseInteger.
            MaintenanceElements.CoreController.CoreControlDetail.User.UserSettings["maintenanceMergeTargetLU1W"] = maintenanceMergeTargetLU1.Width.ToString();
            MaintenanceElements.CoreController.CoreControlDetail.User.UserSettings["maintenanceMergeSourceLU1W"] = maintenanceMergeSourceLU1.Width.ToString();
            // Each pane keeps its own settings; the form only owns the two width keys.
            maintenanceMergeTargetLU1.KeepSettings();
            maintenanceMergeSourceLU1.KeepSettings();
            maintenanceMergeLinksLU1.KeepSettings();
        }

        #endregion ** Keep **

        #region ** Event Handlers **

        private void FormLoad_EventHandler(object sender, EventArgs e)
        {
            // User Screen Setup - Set height, width, top loc, and left loc //
            cScreenSettingsSetup.Execute(MaintenanceElements.CoreController.CoreControlDetail.User, this);
        }

        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // ESC - Close //
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// Pane widths and pane settings go into the user's settings before the window placement is
        /// saved for the same user, and the close is never cancelled.
        /// </summary>
        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            // Check for detail changes //
            Keep();

            // User screen keep - Set height, width, top loc, and left loc //
            cScreenSettingsKeep.Execute(MaintenanceElements.CoreController.CoreControlDetail.User, this);
        }

        /// <summary>
        /// Receives the chosen target's record ID and validate value.
        /// </summary>
        private void maintenanceMergeTargetLU1_MaintenanceMergeTargetSelect(long recordID, string validateValue)
        {
            // The source pane is rebuilt around the chosen target, so switching targets replaces
            // the previous source list.
            maintenanceMergeSourceLU1.Build(MaintenanceElements.CoreController, MaintenanceElements.MaintenanceWorkAreaTypeAttributes, recordID, validateValue);
        }

        /// <summary>
        /// Clearing the target leaves nothing to merge, so both panes to its right are emptied.
        /// </summary>
        private void maintenanceMergeTargetLU1_MaintenanceMergeTargetClear()
        {
            maintenanceMergeSourceLU1.Clear();
            maintenanceMergeLinksLU1.Clear();
        }

        /// <summary>
        /// Receives the chosen source's record ID; the links pane needs both ends of the merge.
        /// </summary>
        private void maintenanceMergeSourceLU1_MaintenanceMergeSourceSelect(long recordID, string validateValue)
        {
            // The target ID is read from the "RecordID" entry of MaintenanceWorkAreaTypeAttributes
            // and parsed as a long, rather than taken from the target selection event.
            long targetID = cCommonMethods.ParseLong(MaintenanceElements.MaintenanceWorkAreaTypeAttributes["RecordID"]);
            maintenanceMergeLinksLU1.Build(MaintenanceElements.CoreController, targetID, recordID);
        }

        /// <summary>
        /// Receives the ID of the target that the source was merged into.
        /// </summary>
        private void maintenanceMergeSourceLU1_MaintenanceMergeSourceMerged(long targetID)
        {
            // Rebuilding the target list with this ID refreshes it after the merge; the ID is
            // passed as an extra argument to the same Build used at startup.
            maintenanceMergeTargetLU1.Build(MaintenanceElements.CoreController, MaintenanceElements.MaintenanceWorkAreaTypeAttributes, targetID);
        }

        #endregion ** Event Handlers **

        #region ** Designer **

        protected override void Dispose(bool disposing)
        {
            // components is never created in this form, so this branch is skipped and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// WinForms docks controls from the last added to the first, so adding the links pane first
        /// and the target pane last gives a left-to-right layout of target, splitter, source,
        /// splitter and a links pane that fills the rest. Splitters keep their default left dock.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fMaintenanceLookUpMerge));
            maintenanceMergeTargetLU1 = new MaintenanceMergeTargetLU();
            splitter1 = new Splitter();
            maintenanceMergeSourceLU1 = new MaintenanceMergeSourceLU();
            splitter2 = new Splitter();
            maintenanceMergeLinksLU1 = new MaintenanceMergeLinksLU();
            SuspendLayout();
            // 
            // maintenanceMergeTargetLU1
            // 
            maintenanceMergeTargetLU1.Dock = DockStyle.Left;
            maintenanceMergeTargetLU1.Location = new Point(0, 0);
            maintenanceMergeTargetLU1.Name = "maintenanceMergeTargetLU1";
            maintenanceMergeTargetLU1.Size = new Size(278, 666);
            maintenanceMergeTargetLU1.TabIndex = 0;
            // 
            // splitter1
            // 
            splitter1.Location = new Point(278, 0);
            splitter1.Name = "splitter1";
            splitter1.Size = new Size(3, 666);
            splitter1.TabIndex = 24;
            splitter1.TabStop = false;
            // 
            // maintenanceMergeSourceLU1
            // 
            maintenanceMergeSourceLU1.Dock = DockStyle.Left;
            maintenanceMergeSourceLU1.Location = new Point(281, 0);
            maintenanceMergeSourceLU1.Name = "maintenanceMergeSourceLU1";
            maintenanceMergeSourceLU1.Size = new Size(480, 666);
            maintenanceMergeSourceLU1.TabIndex = 25;
            // 
            // splitter2
            // 
            splitter2.Location = new Point(761, 0);
            splitter2.Name = "splitter2";
            splitter2.Size = new Size(3, 666);
            splitter2.TabIndex = 26;
            splitter2.TabStop = false;
            // 
            // maintenanceMergeLinksLU1
            // 
            maintenanceMergeLinksLU1.Dock = DockStyle.Fill;
            maintenanceMergeLinksLU1.Location = new Point(764, 0);
            maintenanceMergeLinksLU1.Name = "maintenanceMergeLinksLU1";
            maintenanceMergeLinksLU1.Size = new Size(363, 666);
            maintenanceMergeLinksLU1.TabIndex = 27;
            // 
            // fMaintenanceLookUpMerge
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1127, 666);
            Controls.Add(maintenanceMergeLinksLU1);
            Controls.Add(splitter2);
            Controls.Add(maintenanceMergeSourceLU1);
            Controls.Add(splitter1);
            Controls.Add(maintenanceMergeTargetLU1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MinimizeBox = false;
            Name = "fMaintenanceLookUpMerge";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Maintenance Look Up Merge";
            ResumeLayout(false);
        }

        #endregion ** Designer **

        #endregion *--* Private Methods *--*
    }
}
