/*
 * Lets the user pick an error report text file, shows its stored errors if it was already
 * processed, and otherwise imports it and shows the errors. Find and Execute share the FileImport
 * field. Find sets it only for a file not yet processed and unlocks the Execute tool item. Execute
 * consumes it, builds the error list from its process ID, clears it and locks Execute again.
 * Toolbar actions reach these methods through ExecuteAction.
 */
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public class FileImportErrorCIHI_DAD : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shows the errors for one process ID. It is rebuilt both for an already processed file
        /// and after a fresh import.
        /// </summary>
        private ImportErrorListCIHI_DAD importErrorList;

        public FileImportErrorCIHI_DAD(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            MaintenanceElements = maintenanceElements;
            // A null FileImport means no file is pending, and Execute then returns without doing
            // anything.
            FileImport = null;

            Build();
        }

        private IMaintenanceElements MaintenanceElements { get; set; }
        private cFileImportErrorCIHI_DAD FileImport { get; set; }

        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Find, true);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Execute, true);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Verify, false);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, false);

            // Execute is shown but stays locked until Find picks a file that has not been
            // processed.
            MaintenanceElements.MaintenanceWorkType.UnlockToolItem(eMaintenanceAction.Execute, false);

            MaintenanceElements.MaintenanceWorkType.UpdateLabel(MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.cihiProcessReport]);
        }

        private bool Find()
        {
            // Clearing this first means a cancelled pick or an already processed file leaves
            // nothing for Execute to import.
            FileImport = null;

            string fileName = cShowFileDialog.Execute(MaintenanceElements.CoreController, "cihiErrorReport_folder", "txt files (*.txt)|*.txt|All files (*.*)|*.*", 2);

            if (fileName.Length > 0)
            {
                FileImport = new cFileImportErrorCIHI_DAD(MaintenanceElements.CoreController, fileName);

                long processID = cGetFileImportErrorCIHI_DAD_ProcessID.Execute(FileImport.FileName);

                // A positive ID means this file was imported before. Its stored errors are shown
                // instead, and Execute stays locked.
                if (processID > 0)
                {
                    cShowMessageWindow.Execute(eMessageType.Warning, "This file has already been processed");
                    FileImport = null;
                    importErrorList.Build(processID);
                }
                else
                {
                    MaintenanceElements.MaintenanceWorkType.UpdateLabel(cShowFileDialog.GetFileName(fileName));

                    MaintenanceElements.MaintenanceWorkType.UnlockToolItem(eMaintenanceAction.Execute, true);
                }
            }
            // Find reports success whether or not a file was chosen.
            return true;
        }

        private void Execute()
        {
            // The import needs both a passing login check and a pending file.
            if (!cCheckLogInStatus.GetInstance().Execute() || FileImport == null)
                return;

            FileImport.Execute();
            importErrorList.Build(FileImport.ProcessID);
            // Clearing the pending file and relocking Execute keeps the same file from being
            // imported twice.
            FileImport = null;
            MaintenanceElements.MaintenanceWorkType.UnlockToolItem(eMaintenanceAction.Execute, false);
        }

        /// <summary>
        /// Release, Keep and Verify return true without doing any work. Execute and FileCreate both
        /// run the import and then fall through to return false, as does any action not listed.
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            switch (maintenanceAction)
            {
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
            return false;
        }

        /// <summary>
        /// Purpose: To move onto next tab if the enter key is pressed
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // Message 0x100 with key code 13 is a Windows key-down for Enter. Focus moves to the
            // next control, and the key is still passed to the base handler.
            if (m.Msg == 0x100 && (int)m.WParam == 13
             )
            {
                ProcessTabKey(true);
            }

            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            importErrorList = new ImportErrorListCIHI_DAD();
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
            // FileImportErrorCIHI_DAD
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(importErrorList);
            Name = "FileImportErrorCIHI_DAD";
            Size = new System.Drawing.Size(449, 238);
            ResumeLayout(false);
        }

        #endregion Designer generated code
    }
}
