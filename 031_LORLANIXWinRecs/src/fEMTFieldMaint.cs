/*
 * Maintains field-condition records through an embedded EMTField control. The toolbar and the
 * function keys are two routes to the same Find, New, Save, Cancel and Delete wrappers. Each
 * wrapper passes the eRecordState that EMTField returns to SetRecordState, so the toolbar label
 * follows whatever the control reports. Both constructors go through Build, which creates the
 * controls, initializes EMTField with the core controller, module and record, and subscribes the
 * handlers. Closing is vetoed when EMTField.Closing returns true; otherwise the control is closed
 * and the user and screen settings are kept.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public class fEMTFieldMaint : Form
    {
        private IContainer components;
        private ToolStrip tsEMT;
        private ToolStripContainer tscMain;
        private ToolStripButton tsbFieldEditor;
        private ToolStripButton tsbLogicEditor;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbLinks;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tsbFind;
        private ToolStripButton tsbNew;
        private ToolStripButton tsbSave;
        private ToolStripButton tsbDelete;
        private ToolStripSeparator toolStripSeparator1;
        private EMTField emtField1;
        private ToolStripButton tsbCancel;
        private ToolStripLabel tslRecordState;

        public fEMTFieldMaint(ICoreController coreController)
        {
            // No module or record is chosen here, so eModuleID.None and record 0 go to
            // EMTField.Initialize.
            Build(coreController, eModuleID.None, 0);
        }

        public fEMTFieldMaint(ICoreController coreController, eModuleID moduleID, long recordID)
        {
            Build(coreController, moduleID, recordID);
        }

        /// <summary>
        /// Build must run before the form is shown, since the InitializeComponent call inside it
        /// creates the controls that the later lines use.
        /// </summary>
        public void Build(ICoreController coreController, eModuleID moduleID, long recordID)
        {
            InitializeComponent();

            CoreController = coreController;
            // This call comes after InitializeComponent because emtField1 does not exist until
            // then.
            emtField1.Initialize(coreController, moduleID, recordID);
            HideMessages = false;
            KeyPreview = true;

            Load += new EventHandler(emtMaintenance_Load);
            FormClosing += new FormClosingEventHandler(emtMaintenance_FormClosing);
            KeyDown += new KeyEventHandler(emtMaintenance_FormKeyDown);
            tsbFieldEditor.Click += new EventHandler(tsbFieldEditor_Click);
            tsbLogicEditor.Click += new EventHandler(tsbLogicEditor_Click);
            tsbFind.Click += new EventHandler(tsbFind_Click);
            tsbNew.Click += new EventHandler(tsbNew_Click);
            tsbSave.Click += new EventHandler(tsbSave_Click);
            tsbCancel.Click += new EventHandler(tsbCancel_Click);
            tsbDelete.Click += new EventHandler(tsbDelete_Click);
            tsbLinks.Visible = false;     // NOT IN USE
        }

        ///<summary>
        ///Set/Get Core Controller
        ///</summary>
        private ICoreController CoreController { get; set; }

        ///<summary>
        ///Toggle the display of certain messages
        ///</summary>
        private bool HideMessages { get; set; }

        /// <summary>
        /// A state outside these four cases leaves the label text as it was.
        /// </summary>
        private void SetRecordState(eRecordState recordState)
        {
            switch (recordState)
            {
                case eRecordState.Idle:
                    tslRecordState.Text = "Record State: IDLE";
                    break;

                case eRecordState.New:
                    tslRecordState.Text = "Record State: NEW";
                    break;

                case eRecordState.Edit:
                    tslRecordState.Text = "Record State: EDIT";
                    break;

                case eRecordState.Read:
                    tslRecordState.Text = "Record State: READ";
                    break;
            }
        }

        private void Find()
        {
            SetRecordState(emtField1.Find());
        }

        private void New(bool checkSave)
        {
            SetRecordState(emtField1.New(checkSave));
        }

        private void Delete()
        {
            SetRecordState(emtField1.Delete());
        }

        private void Save()
        {
            SetRecordState(emtField1.Save());
        }

        private void Cancel()
        {
            // Only a Yes answer reaches emtField1.Cancel; any other answer leaves the record state
            // label unchanged.
            if (cShowMessageWindow.Execute(eMessageType.Question, "This will undo all changes made after the last record save. Are you sure you would like to proceed?") == eMessageResponse.Yes)
            {
                SetRecordState(emtField1.Cancel());
            }
        }

        private void SetUpUserSettings()
        {
            emtField1.SetUpUserSettings();
        }

        public void KeepUserSettings()
        {
            emtField1.KeepUserSettings();
        }

        /**************************************************************
         * Events
         * ***********************************************************/
        private void emtMaintenance_Load(object sender, EventArgs e)
        {
            // Restores the stored window placement for this user before the embedded control's
            // user settings are set up.
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, -1, -1, 570, 632);
            SetUpUserSettings();
        }

        private void emtMaintenance_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A true result cancels the close, so nothing is kept; the settings steps below run
            // only when the form actually closes.
            if (emtField1.Closing() == true)
            {
                e.Cancel = true;
            }
            else
            {
                emtField1.Close();
                KeepUserSettings();
                cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
            }
        }

        private void emtMaintenance_FormKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            // Escape is tested in a separate if, so the F-key chain is still checked after Close
            // is requested; only F4 marks the key as handled.
            if (e.KeyCode == Keys.F4)
            {
                Find();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.F5)
            {
                // Passes true as checkSave, the same value the New button uses.
                New(true);
            }
            else if (e.KeyCode == Keys.F7)
            {
                Save();
            }
            else if (e.KeyCode == Keys.F8)
            {
                Cancel();
            }
            else if (e.KeyCode == Keys.F9)
            {
                Delete();
            }
        }

        private void tsbFieldEditor_Click(object sender, EventArgs e)
        {
            // Opens a fresh instance of this form modally for the module that EMTField currently
            // holds, with record 0; this form waits until that one closes.
            new fEMTFieldMaint(CoreController, emtField1.ModuleID, 0).ShowDialog();
        }

        private void tsbLogicEditor_Click(object sender, EventArgs e)
        {
            // Follows the same pattern for the logic condition editor, again passing the current
            // module and record 0.
            new fEMTLogicMaint(CoreController, emtField1.ModuleID, 0).ShowDialog();
        }

        private void tsbLinks_Click(object sender, EventArgs e)
        {
        }

        private void tsbFind_Click(object sender, EventArgs e)
        {
            Find();
        }

        private void tsbNew_Click(object sender, EventArgs e)
        {
            New(true);
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            Delete();
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void tsbCancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal; the Form base then
            // releases the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fEMTFieldMaint));
            tsEMT = new ToolStrip();
            tsbFieldEditor = new ToolStripButton();
            tsbLogicEditor = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            tsbLinks = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            tsbFind = new ToolStripButton();
            tsbNew = new ToolStripButton();
            tsbSave = new ToolStripButton();
            tsbCancel = new ToolStripButton();
            tsbDelete = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            tslRecordState = new ToolStripLabel();
            tscMain = new ToolStripContainer();
            emtField1 = new EMTField();
            tsEMT.SuspendLayout();
            tscMain.ContentPanel.SuspendLayout();
            tscMain.TopToolStripPanel.SuspendLayout();
            tscMain.SuspendLayout();
            SuspendLayout();
            // 
            // tsEMT
            // 
            tsEMT.Dock = DockStyle.None;
            tsEMT.ImageScalingSize = new Size(32, 32);
            tsEMT.Items.AddRange(new ToolStripItem[] {
                tsbFieldEditor,
                tsbLogicEditor,
                toolStripSeparator2,
                tsbLinks,
                toolStripSeparator3,
                tsbFind,
                tsbNew,
                tsbSave,
                tsbCancel,
                tsbDelete,
                toolStripSeparator1,
                tslRecordState});
            tsEMT.Location = new Point(3, 0);
            tsEMT.Name = "tsEMT";
            tsEMT.Size = new Size(420, 39);
            tsEMT.TabIndex = 0;
            // 
            // tsbFieldEditor
            // 
            tsbFieldEditor.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbFieldEditor.Image = (Image)resources.GetObject("tsbFieldEditor.Image");
            tsbFieldEditor.ImageTransparentColor = Color.Magenta;
            tsbFieldEditor.Name = "tsbFieldEditor";
            tsbFieldEditor.Size = new Size(36, 36);
            tsbFieldEditor.ToolTipText = "Field Condition Editor";
            // 
            // tsbLogicEditor
            // 
            tsbLogicEditor.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbLogicEditor.Image = (Image)resources.GetObject("tsbLogicEditor.Image");
            tsbLogicEditor.ImageTransparentColor = Color.Magenta;
            tsbLogicEditor.Name = "tsbLogicEditor";
            tsbLogicEditor.Size = new Size(36, 36);
            tsbLogicEditor.ToolTipText = "Logic Condition Editor";
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 39);
            // 
            // tsbLinks
            // 
            tsbLinks.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbLinks.Image = (Image)resources.GetObject("tsbLinks.Image");
            tsbLinks.ImageTransparentColor = Color.Magenta;
            tsbLinks.Name = "tsbLinks";
            tsbLinks.Size = new Size(36, 36);
            tsbLinks.ToolTipText = "Region/Hospital Links";
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(6, 39);
            // 
            // tsbFind
            // 
            tsbFind.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbFind.Image = (Image)resources.GetObject("tsbFind.Image");
            tsbFind.ImageTransparentColor = Color.Magenta;
            tsbFind.Name = "tsbFind";
            tsbFind.Size = new Size(36, 36);
            tsbFind.ToolTipText = "Find [F4]";
            // 
            // tsbNew
            // 
            tsbNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbNew.Image = (Image)resources.GetObject("tsbNew.Image");
            tsbNew.ImageTransparentColor = Color.Magenta;
            tsbNew.Name = "tsbNew";
            tsbNew.Size = new Size(36, 36);
            tsbNew.ToolTipText = "New [F5]";
            // 
            // tsbSave
            // 
            tsbSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbSave.Image = (Image)resources.GetObject("tsbSave.Image");
            tsbSave.ImageTransparentColor = Color.Magenta;
            tsbSave.Name = "tsbSave";
            tsbSave.Size = new Size(36, 36);
            tsbSave.ToolTipText = "Save [F7]";
            // 
            // tsbCancel
            // 
            tsbCancel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbCancel.Image = (Image)resources.GetObject("tsbCancel.Image");
            tsbCancel.ImageTransparentColor = Color.Magenta;
            tsbCancel.Name = "tsbCancel";
            tsbCancel.Size = new Size(36, 36);
            // 
            // tsbDelete
            // 
            tsbDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbDelete.Image = (Image)resources.GetObject("tsbDelete.Image");
            tsbDelete.ImageTransparentColor = Color.Magenta;
            tsbDelete.Name = "tsbDelete";
            tsbDelete.Size = new Size(36, 36);
            tsbDelete.ToolTipText = "Delete [F9]";
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 39);
            // 
            // tslRecordState
            // 
            tslRecordState.Alignment = ToolStripItemAlignment.Right;
            tslRecordState.Name = "tslRecordState";
            tslRecordState.Size = new Size(102, 36);
            tslRecordState.Text = "Record State: IDLE";
            // 
            // tscMain
            // 
            tscMain.BottomToolStripPanelVisible = false;
            // 
            // tscMain.ContentPanel
            // 
            tscMain.ContentPanel.Controls.Add(emtField1);
            tscMain.ContentPanel.Size = new Size(606, 482);
            tscMain.Dock = DockStyle.Fill;
            tscMain.LeftToolStripPanelVisible = false;
            tscMain.Location = new Point(5, 5);
            tscMain.Name = "tscMain";
            tscMain.RightToolStripPanelVisible = false;
            tscMain.Size = new Size(606, 521);
            tscMain.TabIndex = 0;
            tscMain.Text = "toolStripContainer1";
            // 
            // tscMain.TopToolStripPanel
            // 
            tscMain.TopToolStripPanel.Controls.Add(tsEMT);
            // 
            // emtField1
            // 
            emtField1.Dock = DockStyle.Fill;
            emtField1.Location = new Point(0, 0);
            emtField1.Margin = new Padding(0);
            emtField1.Name = "emtField1";
            emtField1.Size = new Size(606, 482);
            emtField1.TabIndex = 0;
            // 
            // fEMTFieldMaint
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(616, 531);
            Controls.Add(tscMain);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MinimumSize = new Size(632, 570);
            Name = "fEMTFieldMaint";
            Padding = new Padding(5);
            Text = "Winrecs Tools - EMT - Field Condition Management ";
            tsEMT.ResumeLayout(false);
            tsEMT.PerformLayout();
            tscMain.ContentPanel.ResumeLayout(false);
            tscMain.TopToolStripPanel.ResumeLayout(false);
            tscMain.TopToolStripPanel.PerformLayout();
            tscMain.ResumeLayout(false);
            tscMain.PerformLayout();
            ResumeLayout(false);
        }
    }
}
