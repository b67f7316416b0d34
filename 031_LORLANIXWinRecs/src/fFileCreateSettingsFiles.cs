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
    /// with the module's CIHI file name, moves the sequence number on and records the file as created
    /// for its fiscal year (the institution setting the submission screens require). The dialogs are declared
    /// nowhere: written from their caller (ctor(coreController), ShowDialog) over the FC_* panels.
    /// </summary>
    public abstract class fFileCreateSettingsFile : Form
    {
        private readonly ToolStrip tsTools;
        private readonly ListBox lstMessages;
        private readonly IFileCreateSettingsPanel fc_Control;
        private readonly Dictionary<string, string> shownMessages = new Dictionary<string, string>();

        protected fFileCreateSettingsFile(ICoreController coreController, IFileCreateSettingsPanel panel, string caption)
        {
            Text = caption;
            KeyPreview = true;
            Width = 800;
            Height = 600;

            tsTools = new ToolStrip();
            tsTools.Items.Add(new ToolStripButton("Verify", null, (s, e) => ExecuteVerify()));
            tsTools.Items.Add(new ToolStripButton("Save", null, (s, e) => ExecuteSave()));
            tsTools.Items.Add(new ToolStripButton("Create File [F12]", null, (s, e) => ExecuteFile()));
            lstMessages = new ListBox { Dock = DockStyle.Bottom, Height = 90, IntegralHeight = false };
            ((Control)panel).Dock = DockStyle.Fill;
            Controls.Add((Control)panel);
            Controls.Add(lstMessages);
            Controls.Add(tsTools);

            KeyDown += new KeyEventHandler(Form_KeyDown);

            fc_Control = panel;
            fc_Control.MaintenanceMessageShow += MaintenanceMessageShow;
            fc_Control.MaintenanceMessageHide += MaintenanceMessageHide;
            fc_Control.Initialize(coreController);
        }

        /// <summary>
        /// The panel's settings once SyncSettings has built them (folder, year, institution,
        /// sequence number).
        /// </summary>
        protected cBatchFileSettings BatchFileSettings { get { return fc_Control.BatchFileSettings; } }

        protected abstract string FileName();

        /// <summary>
        /// The institution setting that records the file as created for its fiscal year (the key the
        /// module's submission screens check, cFileCreateCommon.ValidFacilityFile), without the year.
        /// </summary>
        protected abstract string FacilityFileKey();

        /// <summary>
        /// The panels show a failing check's message and hide it by its message key (MessageNumber)
        /// when the check passes, so a passing check takes away its own message only.
        /// </summary>
        private void MaintenanceMessageShow(string maintenanceInputControl, string messageKey, string messageText)
        {
            MaintenanceMessageHide(messageKey);
            shownMessages[messageKey] = messageText;
            lstMessages.Items.Add(messageText);
        }

        private void MaintenanceMessageHide(string messageKey)
        {
            if (shownMessages.TryGetValue(messageKey, out string messageText))
            {
                shownMessages.Remove(messageKey);
                lstMessages.Items.Remove(messageText);
            }
        }

        private void ExecuteVerify()
        {
            lstMessages.Items.Clear();
            if (fc_Control.Verify())
            {
                lstMessages.Items.Add("No errors found.");
            }
        }

        private void ExecuteSave()
        {
            if (fc_Control.Save())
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
            if (!fc_Control.SyncSettings(true)) { return; }

            string content = fc_Control.Execute();
            // A refused file leaves no settings behind: the next try builds them from the screen as it is then.
            if (content.Length == 0) { BatchFileSettings.Reset(); return; }

            BatchFileSettings.SetFileName(0, FileName());
            string folder = BatchFileSettings.FileFolder;
            Directory.CreateDirectory(folder);
            string fileFullPath = Path.Combine(folder, BatchFileSettings.GetFileName(0));
            cCreateBatchFileStream.Execute(fileFullPath, new List<string> { content });

            BatchFileSettings.UpdateSequenceNumber();
            BatchFileSettings.UpdateFacilityFileCreate(FacilityFileKey());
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

    /// <summary>
    /// The members the dialogs use of their FC_* panel; the six panels declare them alike.
    /// </summary>
    public interface IFileCreateSettingsPanel
    {
        cBatchFileSettings BatchFileSettings { get; }
        event MaintenanceMessageShowEvent MaintenanceMessageShow;
        event MaintenanceMessageHideEvent MaintenanceMessageHide;
        void Initialize(ICoreController coreController);
        bool SyncSettings(bool isCreate);
        bool Verify();
        bool Save();
        string Execute();
    }

    public class fFileCreateInstitutionDAD : fFileCreateSettingsFile
    {
        public fFileCreateInstitutionDAD(ICoreController coreController) : base(coreController, new FC_DAD_CIHI_Institution(), " WinRecs Tools - DAD File Create - Institution ") { }

        protected override string FileName() { return cGetFileNameInstitutionCIHI_DAD.Execute(BatchFileSettings.BatchYear, BatchFileSettings.InstitutionDisplay, BatchFileSettings.SequenceNumber); }

        protected override string FacilityFileKey() { return "DAD_FI_"; }
    }

    public class fFileCreateInstitutionSDS : fFileCreateSettingsFile
    {
        public fFileCreateInstitutionSDS(ICoreController coreController) : base(coreController, new FC_SDS_CIHI_Institution(), " WinRecs Tools - SDS File Create - Institution ") { }

        protected override string FileName() { return cGetFileNameInstitutionCIHI_SDS.Execute(BatchFileSettings.BatchYear, BatchFileSettings.InstitutionDisplay, BatchFileSettings.SequenceNumber); }

        protected override string FacilityFileKey() { return "SDS_FI_"; }
    }

    public class fFileCreateFacilityNACRS : fFileCreateSettingsFile
    {
        public fFileCreateFacilityNACRS(ICoreController coreController) : base(coreController, new FC_NACRS_CIHI_Facility(), " WinRecs Tools - NACRS File Create - Facility ") { }

        protected override string FileName() { return cGetFileNameFacilityCIHI_NACRS.Execute(BatchFileSettings.BatchYear, BatchFileSettings.InstitutionDisplay, BatchFileSettings.SequenceNumber); }

        protected override string FacilityFileKey() { return "NACRS_FI_"; }
    }

    public class fFileCreateContactCCRS : fFileCreateSettingsFile
    {
        public fFileCreateContactCCRS(ICoreController coreController) : base(coreController, new FC_CCRS_CIHI_Contact(), " WinRecs Tools - CCRS File Create - Contact Information ") { }

        protected override string FileName() { return cGetFileNameCIHI_CCRS.Execute(BatchFileSettings.ClinicYear, BatchFileSettings.BatchYear, BatchFileSettings.BatchPeriod, BatchFileSettings.InstitutionDisplay, BatchFileSettings.SequenceNumber); }

        protected override string FacilityFileKey() { return "MDS_CI"; }
    }

    public class fFileCreateContactMHRS : fFileCreateSettingsFile
    {
        public fFileCreateContactMHRS(ICoreController coreController) : base(coreController, new FC_MHRS_CIHI_Contact(), " WinRecs Tools - MHRS File Create - Contact Information ") { }

        protected override string FileName() { return cGetFileNameCIHI_MHRS.Execute(BatchFileSettings.ClinicYear, BatchFileSettings.BatchYear, BatchFileSettings.BatchPeriod, BatchFileSettings.InstitutionDisplay, BatchFileSettings.SequenceNumber); }

        protected override string FacilityFileKey() { return "MHRS_CI"; }
    }

    public class fFileCreateContactVALREFEN : fFileCreateSettingsFile
    {
        public fFileCreateContactVALREFEN(ICoreController coreController) : base(coreController, new FC_VALREFEN_CIHI_Contact(), " WinRecs Tools - VALREFEN File Create - Contact Information ") { }

        protected override string FileName() { return cGetFileNameCIHI_VALREFEN.Execute(BatchFileSettings.ClinicYear, BatchFileSettings.BatchYear, BatchFileSettings.BatchPeriod, BatchFileSettings.InstitutionDisplay, BatchFileSettings.SequenceNumber); }

        protected override string FacilityFileKey() { return "VALREFEN_CI"; }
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
