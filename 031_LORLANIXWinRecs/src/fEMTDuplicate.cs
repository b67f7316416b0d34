/*
 * A form listing duplicate records for one module, with a module picker docked above the list.
 * Both constructors route through Initialize, which builds the controls, hooks the load, closing
 * and key events, and fills the picker. The list is filled on Load and rebuilt whenever the picker
 * reports a different module. ModuleID tracks the module currently shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs
    {
    /// <summary>
    /// This displays the list of rows for Duplicate records.
    /// </summary>

    public class fEMTDuplicate : Form
        {
        public fEMTDuplicate(ICoreController coreController)
            {
            // Without a module argument the form starts with eModuleID.None.
            Initialize(coreController, eModuleID.None);
            }

        public fEMTDuplicate(ICoreController coreController, eModuleID moduleID)
            {
            Initialize(coreController, moduleID);
            }

        public void Initialize(ICoreController coreController, eModuleID moduleID)
            {
            // Must run first, because the picker and list controls are created inside
            // InitializeComponent and used just below.
            InitializeComponent();

            // Replaces the shorter title set by the designer code.
            Text = "Winrecs Tools - Edits Management Tool [EMT] - Duplicates";

            CoreController = coreController;
            ModuleID = moduleID;

            Load += FormLoad_EventHandler;
            FormClosing += FormClosing_EventHandler;
            KeyPreview = true;
            KeyDown += FormKeyDown_EventHandler;

            moduleComboList1.Build(CoreController, eModuleComboListType.EMTExport, ModuleID);
            moduleComboList1.ModuleComboSelectID += moduleComboList1_ModuleComboSelectID;
            }



        private ICoreController CoreController { get; set; }
        public eModuleID ModuleID { get; set; }

        private void BuildEditsList(eModuleID moduleID)

            {
            // Recording the module here keeps the picker handler's same-module check in step with
            // what the list shows.
            ModuleID = moduleID;

            emtDuplicateList1.Build(moduleID, CoreController);

            }

        private void FormLoad_EventHandler(object sender, EventArgs e)

            {
            // Deferred to Load, so a ModuleID assigned through the public property after
            // construction is still honoured.
            BuildEditsList(ModuleID);

            // The user's saved screen settings are applied after the list is built, and
            // cScreenSettingsKeep stores them again on closing.
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this);
            }

        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)

            {
            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
            }



        /// <summary>
        /// Handle Key presses on the Form when the form is active.  This is done 
        /// with the KeyPreview property being true and the FormKeyDown event being
        /// linked.
        /// </summary>
        private void FormKeyDown_EventHandler(object sender, KeyEventArgs e)

            {
            if (e.KeyCode == Keys.Escape)
                Close();
            }



        private void moduleComboList1_ModuleComboSelectID(eModuleID moduleID)

            {
            // Picking the module already shown skips a rebuild of the list.
            if (moduleID == ModuleID)
                return;

            BuildEditsList(moduleID);
            }

        private void emtDuplicateList1_EMTSelect(object sender, EMTListEventArgs e)

            {
            Close();
            }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private ModuleComboList moduleComboList1;
        private EMTDuplicateList emtDuplicateList1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should
        /// be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
            {
            // components is disposed only when it has been assigned and managed disposal was
            // requested.
            if (disposing && (components != null))
                {
                components.Dispose();
                }

            base.Dispose(disposing);
            }

        private void InitializeComponent()

            {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fEMTDuplicate));
            this.moduleComboList1 = new ModuleComboList();
            this.emtDuplicateList1 = new EMTDuplicateList();
            this.SuspendLayout();
            // 
            // moduleComboList1
            // 
            this.moduleComboList1.Dock = DockStyle.Top;
            this.moduleComboList1.Location = new System.Drawing.Point(5, 5);
            this.moduleComboList1.Margin = new Padding(4, 5, 4, 5);
            this.moduleComboList1.Name = "moduleComboList1";
            this.moduleComboList1.Padding = new Padding(3, 3, 3, 3);
            this.moduleComboList1.Size = new System.Drawing.Size(627, 45);
            this.moduleComboList1.TabIndex = 0;
            this.moduleComboList1.TabStop = false;
            // 
            // emtDuplicateList1
            // 
            this.emtDuplicateList1.Dock = DockStyle.Fill;
            this.emtDuplicateList1.Location = new System.Drawing.Point(5, 50);
            this.emtDuplicateList1.Margin = new Padding(4, 5, 4, 5);
            this.emtDuplicateList1.Name = "emtDuplicateList1";
            this.emtDuplicateList1.Size = new System.Drawing.Size(627, 646);
            this.emtDuplicateList1.TabIndex = 1;
            // 
            // fEMTDuplicate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 701);
            this.Controls.Add(this.emtDuplicateList1);
            this.Controls.Add(this.moduleComboList1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "fEMTDuplicate";
            this.Padding = new Padding(5, 5, 5, 5);
            this.Text = "Winrecs Tools - Edits Management Tool [EMT]";
            this.ResumeLayout(false);
            }
        #endregion
        }
    }
