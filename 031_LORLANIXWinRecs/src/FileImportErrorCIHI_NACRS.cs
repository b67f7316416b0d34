/*
 * Lets the user pick an error-report text file and either import it or, if it was already
 * imported, show its stored errors in a docked list. The host toolbar drives it through
 * ExecuteAction. Find opens the file and checks whether it has a process ID. Execute runs the
 * import and lists its errors. The FileImport property is shared state between the two calls and
 * is non-null only between a successful Find and the next Execute. The Execute tool item is
 * unlocked only during that window.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.WinRecs {
    /// <summary>
    /// This class creates a maintenance work area form 
    /// that shows import errors.
    /// </summary>
    public class FileImportErrorCIHI_NACRS : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Fills the whole control and shows the errors for one process ID when its Build method is
        /// called from Find or Execute.
        /// </summary>
        private ImportErrorListCIHI_NACRS importErrorList;

        /// <summary>
        /// Constructor:
        /// </summary>
        /// <param name="maintenanceElements"></param>
        public FileImportErrorCIHI_NACRS(IMaintenanceElements maintenanceElements) {
            InitializeComponent();
            MaintenanceElements = maintenanceElements;
            FileImport = null;
            Build();
        }

        private IMaintenanceElements MaintenanceElements { get; set; }
        /// <summary>
        /// Null means no file is waiting to be imported, so Execute does nothing.
        /// </summary>
        private cFileImportErrorCIHI_NACRS FileImport { get; set; }

        /// <summary>
        /// Sets up the toolbar so that only Find and Execute appear, with Execute locked until Find
        /// accepts a new file.
        /// </summary>
        private void Build() {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Find, true);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Execute, true);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Verify, false);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, false);

            MaintenanceElements.MaintenanceWorkType.UnlockToolItem(eMaintenanceAction.Execute, false);

            MaintenanceElements.MaintenanceWorkType.UpdateLabel(MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CorePanelLabel10]);
        }

        private bool Find() {
            FileImport = null;
            // An empty name means no file was chosen. Nothing below runs, and FileImport stays
            // null.
            string fileName = cShowFileDialog.Execute(MaintenanceElements.CoreController, "cihiErrorReport_folder", "txt files (*.txt)|*.txt|All files (*.*)|*.*", 2);

            if (fileName.Length > 0) {
                FileImport = new cFileImportErrorCIHI_NACRS(MaintenanceElements.CoreController, fileName);

                long processID = cGetFileImportErrorCIHI_NACRS_ProcessID.Execute(FileImport.FileName);
                // A positive ID means this file name was imported before. The existing errors for
                // that process are shown instead, and FileImport is cleared so Execute cannot
                // import the file a second time.
                if (processID > 0) {
                    cShowMessageWindow.Execute(eMessageType.Information, "This file has already been processed");
                    FileImport = null;
                    importErrorList.Build(processID);
                } else {
                    MaintenanceElements.MaintenanceWorkType.UpdateLabel(cShowFileDialog.GetFileName(fileName));
                    MaintenanceElements.MaintenanceWorkType.UnlockToolItem(eMaintenanceAction.Execute, true);
                }
            }
            // Returns true even when the dialog produced no file.
            return true;
        }

        private void Execute() {
            // Does nothing unless the login check passes and Find has left a file waiting.
            if (!cCheckLogInStatus.GetInstance().Execute() || FileImport == null) {
                return;
            }
            FileImport.Execute();
            importErrorList.Build(FileImport.ProcessID);
            // The file is now processed, so Execute waits for Find to accept another file.
            FileImport = null;
            MaintenanceElements.MaintenanceWorkType.UnlockToolItem(eMaintenanceAction.Execute, false);
        }

        /// <summary>
        /// This overridded procedure executes the maintenance actions 
        /// on the form used in the 'Maintenance work Area'.
        /// </summary>
        /// <param name="maintenanceAction"></param>
        /// <returns></returns>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction) {
            // Release, Keep and Verify just report success, and Find reports its own result.
            switch (maintenanceAction) {
                case eMaintenanceAction.Release:
                    return true;

                case eMaintenanceAction.Find:
                    return Find();

                case eMaintenanceAction.Keep:
                    return true;

                case eMaintenanceAction.Verify:
                    return true;

                case eMaintenanceAction.Execute:
                case eMaintenanceAction.FileCreate:
                    Execute();
                    break;
            }
            // Reached after Execute or FileCreate runs, and for any action not listed above, all
            // of which return false.
            return false;
        }

        protected override bool ProcessKeyPreview(ref Message m) {
            // 0x0100 is the Windows key-down message. Pressing Enter moves focus to the next
            // control as Tab would, and the message still goes on to the base handler.
            if (m.Msg == 0x0100 && m.WParam.ToInt32() == (int)Keys.Enter) {
                ProcessTabKey(true);
            }
            return base.ProcessKeyPreview(ref m);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            importErrorList = new ImportErrorListCIHI_NACRS();
            SuspendLayout();
            // 
            // importErrorList
            // 
            importErrorList.Dock = DockStyle.Fill;
            importErrorList.Location = new System.Drawing.Point(0, 0);
            importErrorList.Name = "importErrorList";
            importErrorList.Size = new System.Drawing.Size(449, 238);
            importErrorList.TabIndex = 0;
            // 
            // FileImportErrorCIHI_NACRS
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(importErrorList);
            Name = "FileImportErrorCIHI_NACRS";
            Size = new System.Drawing.Size(449, 238);
            ResumeLayout(false);
        }
        #endregion
    }
}
