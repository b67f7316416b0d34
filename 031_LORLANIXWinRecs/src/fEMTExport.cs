/*
 * Shows an export view of the edits management data for a module. A module combo sits above an
 * export list, and picking a different module rebuilds the list. The constructor wires the events
 * and builds the combo, but the list itself is built on Load through BuildEditsList, which also
 * records the current ModuleID. Screen settings for the core controller's user are restored on
 * Load and kept on closing, and Escape closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public class fEMTExport : Form
    {
        private IContainer components;
        private ModuleComboList moduleComboList1;
        private EMTExportList emtExportList1;

        public fEMTExport(ICoreController coreController, eModuleID moduleID)
            : base()
        {
            InitializeComponent();

            // This is set after InitializeComponent, which assigns a shorter title, so this title
            // is the one that shows.
            Text = "Winrecs Tools - Edits Management Tool [EMT] - Export";

            CoreController = coreController;
            ModuleID = moduleID;

            Load += new EventHandler(FormLoad_EventHandler);
            FormClosing += new FormClosingEventHandler(FormClosing_EventHandler);
            // KeyPreview lets the form see Escape even when a child control has the focus.
            KeyPreview = true;
            KeyDown += new KeyEventHandler(FormKeyDown_EventHandler);

            moduleComboList1.Build(CoreController, eModuleComboListType.EMTExport, ModuleID);
            moduleComboList1.ModuleComboSelectID += new ModuleComboSelectIDEvent(moduleComboList1_ModuleComboSelectID);
        }

        ///<summary>
        ///Set/Get Core Controller
        ///</summary>
        private ICoreController CoreController { get; set; }
        ///<summary>
        ///Module ID
        ///</summary>
        public eModuleID ModuleID { get; set; }

        private void BuildEditsList(eModuleID moduleID)
        {
            // ModuleID is stored before building so that the combo handler's check compares
            // against the module that was last built.
            ModuleID = moduleID;
            emtExportList1.Build(moduleID, CoreController);
        }

        /**************************************************************
         * Events
         * ***********************************************************/
        private void FormLoad_EventHandler(object sender, EventArgs e)
        {
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this);
            BuildEditsList(ModuleID);
        }

        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
        }

        private void FormKeyDown_EventHandler(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void moduleComboList1_ModuleComboSelectID(eModuleID moduleID)
        {
            // Reselecting the module that is already shown returns early, so the list is not
            // rebuilt with the same module.
            if (moduleID == ModuleID)
            {
                return;
            }
            BuildEditsList(moduleID);
        }
        private void emtExportList1_EMTSelect(object sender, EMTListEventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fEMTExport));
            moduleComboList1 = new ModuleComboList();
            emtExportList1 = new EMTExportList();
            SuspendLayout();
            // 
            // moduleComboList1
            // 
            moduleComboList1.Dock = DockStyle.Top;
            moduleComboList1.Location = new Point(5, 5);
            moduleComboList1.Name = "moduleComboList1";
            moduleComboList1.Padding = new Padding(3);
            moduleComboList1.Size = new Size(491, 45);
            moduleComboList1.TabIndex = 0;
            moduleComboList1.TabStop = false;
            // 
            // emtExportList1
            // 
            emtExportList1.Dock = DockStyle.Fill;
            emtExportList1.Location = new Point(5, 50);
            emtExportList1.Name = "emtExportList1";
            emtExportList1.Size = new Size(491, 463);
            emtExportList1.TabIndex = 1;
            // 
            // fEMTExport
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(501, 518);
            Controls.Add(emtExportList1);
            Controls.Add(moduleComboList1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fEMTExport";
            Padding = new Padding(5);
            Text = "Winrecs Tools - Edits Management Tool [EMT]";
            ResumeLayout(false);
        }
    }
}
