using System;
using System.IO;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The File Creation dialogs of one-record CIHI files (institution, facility and contact
    /// information) that cLoadToolsWorkType opens: the module's FC_* panel, Verify, Save and Create
    /// File (F12). Create File syncs the panel's batch settings, lets the panel build the record
    /// (Execute: log-in, edits, sequence check, save), writes it under the settings' file folder
    /// with the module's CIHI file name and moves the sequence number on. The dialogs are declared
    /// nowhere: written from their caller (ctor(coreController), ShowDialog) over the FC_* panels.
    /// </summary>
    public abstract class fFileCreateSettingsFile : Form
    {
        private readonly ToolStrip tsTools;
        private readonly ListBox lstMessages;

        protected fFileCreateSettingsFile(ICoreController coreController, Control panel, string caption)
        {
            CoreController = coreController;
            Text = caption;
            KeyPreview = true;
            Width = 800;
            Height = 600;

            tsTools = new ToolStrip();
            tsTools.Items.Add(new ToolStripButton("Verify", null, (s, e) => ExecuteVerify()));
            tsTools.Items.Add(new ToolStripButton("Save", null, (s, e) => ExecuteSave()));
            tsTools.Items.Add(new ToolStripButton("Create File [F12]", null, (s, e) => ExecuteFile()));
            lstMessages = new ListBox { Dock = DockStyle.Bottom, Height = 90, IntegralHeight = false };
            panel.Dock = DockStyle.Fill;
            Controls.Add(panel);
            Controls.Add(lstMessages);
            Controls.Add(tsTools);

            KeyDown += new KeyEventHandler(Form_KeyDown);
        }

        protected ICoreController CoreController { get; private set; }

        /// <summary>
        /// The panel's settings once SyncSettings has built them (folder, year, institution,
        /// sequence number).
        /// </summary>
        protected abstract cBatchFileSettings BatchFileSettings { get; }

        protected abstract bool SyncSettings(bool isCreate);
        protected abstract bool Verify();
        protected abstract bool Save();
        protected abstract string Execute();
        protected abstract string FileName();

        protected void MaintenanceMessageShow(string maintenanceInputControl, string messageKey, string messageText)
        {
            lstMessages.Items.Add(messageText);
        }

        protected void MaintenanceMessageHide(string maintenanceInputControl)
        {
            lstMessages.Items.Clear();
        }

        private void ExecuteVerify()
        {
            lstMessages.Items.Clear();
            if (Verify())
            {
                lstMessages.Items.Add("No errors found.");
            }
        }

        private void ExecuteSave()
        {
            if (Save())
            {
                lstMessages.Items.Add("Saved.");
            }
        }

        /// <summary>
        /// Nothing is written when the panel gives no record (a failed check or save).
        /// </summary>
        private void ExecuteFile()
        {
            lstMessages.Items.Clear();
            if (!SyncSettings(true)) { return; }

            string content = Execute();
            if (content.Length == 0) { return; }

            BatchFileSettings.SetFileName(0, FileName());
            string folder = BatchFileSettings.FileFolder;
            if (!Directory.Exists(folder)) { Directory.CreateDirectory(folder); }
            string fileFullPath = Path.Combine(folder, BatchFileSettings.GetFileName(0));
            cCreateBatchFileStream.Execute(fileFullPath, new List<string> { content });

            BatchFileSettings.UpdateSequenceNumber();
            // The next file builds its settings again, with the next sequence number.
            BatchFileSettings.Reset();
            lstMessages.Items.Add("File created: " + fileFullPath);
        }

        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) { Close(); }
            if (e.KeyCode == Keys.F12) { ExecuteFile(); }
        }
    }

    public class fFileCreateInstitutionDAD : fFileCreateSettingsFile
    {
        private readonly FC_DAD_CIHI_Institution fc_Control;

        public fFileCreateInstitutionDAD(ICoreController coreController) : this(coreController, new FC_DAD_CIHI_Institution()) { }

        private fFileCreateInstitutionDAD(ICoreController coreController, FC_DAD_CIHI_Institution control)
            : base(coreController, control, " WinRecs Tools - DAD File Create - Institution ")
        {
            fc_Control = control;
            fc_Control.MaintenanceMessageShow += MaintenanceMessageShow;
            fc_Control.MaintenanceMessageHide += MaintenanceMessageHide;
            fc_Control.Initialize(coreController);
        }

        protected override cBatchFileSettings BatchFileSettings { get { return fc_Control.BatchFileSettings; } }
        protected override bool SyncSettings(bool isCreate) { return fc_Control.SyncSettings(isCreate); }
        protected override bool Verify() { return fc_Control.Verify(); }
        protected override bool Save() { return fc_Control.Save(); }
        protected override string Execute() { return fc_Control.Execute(); }
        protected override string FileName() { return cGetFileNameInstitutionCIHI_DAD.Execute(BatchFileSettings.BatchYear, BatchFileSettings.InstitutionDisplay, BatchFileSettings.SequenceNumber); }
    }

    public class fFileCreateInstitutionSDS : fFileCreateSettingsFile
    {
        private readonly FC_SDS_CIHI_Institution fc_Control;

        public fFileCreateInstitutionSDS(ICoreController coreController) : this(coreController, new FC_SDS_CIHI_Institution()) { }

        private fFileCreateInstitutionSDS(ICoreController coreController, FC_SDS_CIHI_Institution control)
            : base(coreController, control, " WinRecs Tools - SDS File Create - Institution ")
        {
            fc_Control = control;
            fc_Control.MaintenanceMessageShow += MaintenanceMessageShow;
            fc_Control.MaintenanceMessageHide += MaintenanceMessageHide;
            fc_Control.Initialize(coreController);
        }

        protected override cBatchFileSettings BatchFileSettings { get { return fc_Control.BatchFileSettings; } }
        protected override bool SyncSettings(bool isCreate) { return fc_Control.SyncSettings(isCreate); }
        protected override bool Verify() { return fc_Control.Verify(); }
        protected override bool Save() { return fc_Control.Save(); }
        protected override string Execute() { return fc_Control.Execute(); }
        protected override string FileName() { return cGetFileNameInstitutionCIHI_SDS.Execute(BatchFileSettings.BatchYear, BatchFileSettings.InstitutionDisplay, BatchFileSettings.SequenceNumber); }
    }

    public class fFileCreateFacilityNACRS : fFileCreateSettingsFile
    {
        private readonly FC_NACRS_CIHI_Facility fc_Control;

        public fFileCreateFacilityNACRS(ICoreController coreController) : this(coreController, new FC_NACRS_CIHI_Facility()) { }

        private fFileCreateFacilityNACRS(ICoreController coreController, FC_NACRS_CIHI_Facility control)
            : base(coreController, control, " WinRecs Tools - NACRS File Create - Facility ")
        {
            fc_Control = control;
            fc_Control.MaintenanceMessageShow += MaintenanceMessageShow;
            fc_Control.MaintenanceMessageHide += MaintenanceMessageHide;
            fc_Control.Initialize(coreController);
        }

        protected override cBatchFileSettings BatchFileSettings { get { return fc_Control.BatchFileSettings; } }
        protected override bool SyncSettings(bool isCreate) { return fc_Control.SyncSettings(isCreate); }
        protected override bool Verify() { return fc_Control.Verify(); }
        protected override bool Save() { return fc_Control.Save(); }
        protected override string Execute() { return fc_Control.Execute(); }
        protected override string FileName() { return cGetFileNameFacilityCIHI_NACRS.Execute(BatchFileSettings.BatchYear, BatchFileSettings.InstitutionDisplay, BatchFileSettings.SequenceNumber); }
    }

    public class fFileCreateContactCCRS : fFileCreateSettingsFile
    {
        private readonly FC_CCRS_CIHI_Contact fc_Control;

        public fFileCreateContactCCRS(ICoreController coreController) : this(coreController, new FC_CCRS_CIHI_Contact()) { }

        private fFileCreateContactCCRS(ICoreController coreController, FC_CCRS_CIHI_Contact control)
            : base(coreController, control, " WinRecs Tools - CCRS File Create - Contact Information ")
        {
            fc_Control = control;
            fc_Control.MaintenanceMessageShow += MaintenanceMessageShow;
            fc_Control.MaintenanceMessageHide += MaintenanceMessageHide;
            fc_Control.Initialize(coreController);
        }

        protected override cBatchFileSettings BatchFileSettings { get { return fc_Control.BatchFileSettings; } }
        protected override bool SyncSettings(bool isCreate) { return fc_Control.SyncSettings(isCreate); }
        protected override bool Verify() { return fc_Control.Verify(); }
        protected override bool Save() { return fc_Control.Save(); }
        protected override string Execute() { return fc_Control.Execute(); }
        protected override string FileName() { return cGetFileNameCIHI_CCRS.Execute(BatchFileSettings.ClinicYear, BatchFileSettings.BatchYear, BatchFileSettings.BatchPeriod, BatchFileSettings.InstitutionDisplay, BatchFileSettings.SequenceNumber); }
    }

    public class fFileCreateContactMHRS : fFileCreateSettingsFile
    {
        private readonly FC_MHRS_CIHI_Contact fc_Control;

        public fFileCreateContactMHRS(ICoreController coreController) : this(coreController, new FC_MHRS_CIHI_Contact()) { }

        private fFileCreateContactMHRS(ICoreController coreController, FC_MHRS_CIHI_Contact control)
            : base(coreController, control, " WinRecs Tools - MHRS File Create - Contact Information ")
        {
            fc_Control = control;
            fc_Control.MaintenanceMessageShow += MaintenanceMessageShow;
            fc_Control.MaintenanceMessageHide += MaintenanceMessageHide;
            fc_Control.Initialize(coreController);
        }

        protected override cBatchFileSettings BatchFileSettings { get { return fc_Control.BatchFileSettings; } }
        protected override bool SyncSettings(bool isCreate) { return fc_Control.SyncSettings(isCreate); }
        protected override bool Verify() { return fc_Control.Verify(); }
        protected override bool Save() { return fc_Control.Save(); }
        protected override string Execute() { return fc_Control.Execute(); }
        protected override string FileName() { return cGetFileNameCIHI_MHRS.Execute(BatchFileSettings.ClinicYear, BatchFileSettings.BatchYear, BatchFileSettings.BatchPeriod, BatchFileSettings.InstitutionDisplay, BatchFileSettings.SequenceNumber); }
    }

    public class fFileCreateContactVALREFEN : fFileCreateSettingsFile
    {
        private readonly FC_VALREFEN_CIHI_Contact fc_Control;

        public fFileCreateContactVALREFEN(ICoreController coreController) : this(coreController, new FC_VALREFEN_CIHI_Contact()) { }

        private fFileCreateContactVALREFEN(ICoreController coreController, FC_VALREFEN_CIHI_Contact control)
            : base(coreController, control, " WinRecs Tools - VALREFEN File Create - Contact Information ")
        {
            fc_Control = control;
            fc_Control.MaintenanceMessageShow += MaintenanceMessageShow;
            fc_Control.MaintenanceMessageHide += MaintenanceMessageHide;
            fc_Control.Initialize(coreController);
        }

        protected override cBatchFileSettings BatchFileSettings { get { return fc_Control.BatchFileSettings; } }
        protected override bool SyncSettings(bool isCreate) { return fc_Control.SyncSettings(isCreate); }
        protected override bool Verify() { return fc_Control.Verify(); }
        protected override bool Save() { return fc_Control.Save(); }
        protected override string Execute() { return fc_Control.Execute(); }
        protected override string FileName() { return cGetFileNameCIHI_VALREFEN.Execute(BatchFileSettings.ClinicYear, BatchFileSettings.BatchYear, BatchFileSettings.BatchPeriod, BatchFileSettings.InstitutionDisplay, BatchFileSettings.SequenceNumber); }
    }

    /// <summary>
    /// File Creation > CIHI error import: the File Management window opened on the module's error
    /// import work area (FileImportErrorCIHI_DAD / SDS / NACRS, through cFileCreateElements).
    /// </summary>
    public class fFileCreateErrorImportDAD : fMaintenance
    {
        public fFileCreateErrorImportDAD(ICoreController coreController)
            : base(coreController, new MaintenanceWorkType(eMaintenanceWorkType.FileManagement, new cFileCreateElements(coreController)),
                   new cMaintenanceSettings(eMaintenanceWorkAreaType.FileDAD_CIHI_Error, null))
        {
        }
    }

    public class fFileCreateErrorImportSDS : fMaintenance
    {
        public fFileCreateErrorImportSDS(ICoreController coreController)
            : base(coreController, new MaintenanceWorkType(eMaintenanceWorkType.FileManagement, new cFileCreateElements(coreController)),
                   new cMaintenanceSettings(eMaintenanceWorkAreaType.FileSDS_CIHI_Error, null))
        {
        }
    }

    public class fFileCreateErrorImportNACRS : fMaintenance
    {
        public fFileCreateErrorImportNACRS(ICoreController coreController)
            : base(coreController, new MaintenanceWorkType(eMaintenanceWorkType.FileManagement, new cFileCreateElements(coreController)),
                   new cMaintenanceSettings(eMaintenanceWorkAreaType.FileNACRS_CIHI_Error, null))
        {
        }
    }
}
