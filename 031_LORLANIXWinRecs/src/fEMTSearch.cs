/*
 * A module-filtered picker for edits, logical conditions or field conditions, depending on
 * SearchListType. Picking a module in the combo rebuilds the list for that module. Each list event
 * closes the form or updates it, leaving the result in public properties for the caller. Selecting
 * sets RecordID, creating sets IsNew, and Escape clears both. Deleting removes the row and sets
 * IsActiveDeleted when the deleted record is the one the caller passed in.
 */
using System;
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public class fEMTSearch : Form
    {
        System.ComponentModel.IContainer components;
        ModuleComboList moduleComboList1;
        EMTSearchList emtSearchList1;

        ICoreController CoreController { get; set; }

        public eEMTSearchListType SearchListType { get; set; }

        public bool SelectOnly { get; set; }

        public eModuleID ModuleID { get; set; }

        public long ActiveRecordID { get; set; }

        public long RecordID { get; set; }

        public bool IsNew { get; set; }

        public bool IsActiveDeleted { get; set; }

        /// <summary>
        /// recordID is kept as ActiveRecordID, the caller's current record; RecordID starts at 0
        /// and is set only when the user selects a row.
        /// </summary>
        public fEMTSearch(ICoreController coreController, bool selectOnly, eEMTSearchListType searchListType, eModuleID moduleID, long recordID)
        {
            InitializeComponent();

            Text = "Winrecs Tools - Edits Management Tool [EMT]";

            CoreController = coreController;
            SelectOnly = selectOnly;
            SearchListType = searchListType;
            ActiveRecordID = recordID;
            RecordID = 0;
            IsNew = false;

            Load += FormLoad_EventHandler;
            FormClosing += FormClosing_EventHandler;
            KeyPreview = true;
            KeyDown += FormKeyDown_EventHandler;

            moduleComboList1.ModuleComboSelectID += moduleComboList1_ModuleComboSelectID;

            emtSearchList1.EMTCreate += emtSearchList1_EMTCreate;
            emtSearchList1.EMTSelect += emtSearchList1_EMTSelect;
            emtSearchList1.EMTDelete += emtSearchList1_EMTDelete;

            moduleComboList1.Build(CoreController, eModuleComboListType.EMT, moduleID);

            // In select-only mode the module cannot be changed, so the list stays on the module
            // the caller gave.
            if (selectOnly) { moduleComboList1.Enabled = false; }
        }

        void BuildEditsList(eModuleID moduleID)
        {
            // Choosing the module already shown does not rebuild the list; ModuleID records which
            // module the list holds.
            if (moduleID == ModuleID) { return; }

            ModuleID = moduleID;
            emtSearchList1.Build(SelectOnly, SearchListType, moduleID, CoreController);
        }

        bool DeleteEdit(long recordID)
        {
            // If the store delete fails, nothing here changes and the row stays in the list.
            if (!cDeleteEditEMT.Execute(recordID)) { return false; }

            // RecordID is cleared after a delete, so a record selected earlier is no longer
            // reported.
            RecordID = 0;

            if (recordID == ActiveRecordID)
            {
                IsActiveDeleted = true;
            }

            emtSearchList1.Delete(recordID);

            return true;
        }

        bool DeleteLogicCond(long recordID)
        {
            // Same steps as DeleteEdit, using the logical-condition delete.
            if (!cDeleteLogicCondEMT.Execute(recordID)) { return false; }

            RecordID = 0;

            if (recordID == ActiveRecordID)
            {
                IsActiveDeleted = true;
            }

            emtSearchList1.Delete(recordID);

            return true;
        }

        bool DeleteFieldCond(long recordID)
        {
            // Same steps as DeleteEdit, using the field-condition delete.
            if (!cDeleteFieldCondEMT.Execute(recordID)) { return false; }

            RecordID = 0;

            if (recordID == ActiveRecordID)
            {
                IsActiveDeleted = true;
            }

            emtSearchList1.Delete(recordID);

            return true;
        }

        void FormLoad_EventHandler(object sender, EventArgs e)
        {
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this);
        }

        void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
        }

        void FormKeyDown_EventHandler(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape clears ModuleID, RecordID and IsNew so the caller sees that nothing was
                // chosen; IsActiveDeleted is kept, so a deletion made earlier is still reported.
                ModuleID = 0;
                RecordID = 0;
                IsNew = false;
                Close();
            }
        }

        void moduleComboList1_ModuleComboSelectID(eModuleID moduleID)
        {
            BuildEditsList(moduleID);
        }

        void emtSearchList1_EMTCreate(object sender)
        {
            // RecordID is left as it is, so the caller tells a create from a select by IsNew.
            IsNew = true;
            Close();
        }

        void emtSearchList1_EMTSelect(object sender, EMTListEventArgs e)
        {
            RecordID = e.RecordKey;
            Close();
        }

        void emtSearchList1_EMTDelete(object sender, EMTListEventArgs e)
        {
            // The list type decides which delete is used; the true or false result is not used,
            // and any other list type ignores the delete.
            switch (SearchListType)
            {
                case eEMTSearchListType.Edit: DeleteEdit(e.RecordKey); break;
                case eEMTSearchListType.Logical: DeleteLogicCond(e.RecordKey); break;
                case eEMTSearchListType.Field: DeleteFieldCond(e.RecordKey); break;
                default: break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fEMTSearch));
            moduleComboList1 = new ModuleComboList();
            emtSearchList1 = new EMTSearchList();
            SuspendLayout();
            // 
            // moduleComboList1
            // 
            moduleComboList1.Dock = System.Windows.Forms.DockStyle.Top;
            moduleComboList1.Location = new System.Drawing.Point(5, 5);
            moduleComboList1.Name = "moduleComboList1";
            moduleComboList1.Padding = new System.Windows.Forms.Padding(3);
            moduleComboList1.Size = new System.Drawing.Size(491, 45);
            moduleComboList1.TabIndex = 0;
            moduleComboList1.TabStop = false;
            // 
            // emtSearchList1
            // 
            emtSearchList1.Dock = System.Windows.Forms.DockStyle.Fill;
            emtSearchList1.IsDeleted = false;
            emtSearchList1.IsNew = false;
            emtSearchList1.Location = new System.Drawing.Point(5, 50);
            emtSearchList1.Name = "emtSearchList1";
            emtSearchList1.Size = new System.Drawing.Size(491, 463);
            emtSearchList1.TabIndex = 1;
            // 
            // fEMTSearch
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(501, 518);
            Controls.Add(emtSearchList1);
            Controls.Add(moduleComboList1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fEMTSearch";
            Padding = new System.Windows.Forms.Padding(5);
            Text = "Winrecs Tools - Edits Management Tool [EMT]";
            ResumeLayout(false);
        }
    }
}
