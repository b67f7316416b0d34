/*
 * A maintenance work area that lets the user pick an error report text file, import it once, and
 * then show its errors in a list that fills the control. Find and Execute are reached through
 * ExecuteAction and share the FileImport field. Find sets that field only for a file with no
 * existing process ID, and Execute runs the import and then clears the field. A file that was
 * already processed skips the import, and its earlier results are shown straight away. Find
 * unlocks the Execute tool item for a new file, and Execute locks it again after importing.
 */
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;

namespace LORLANIX.WinRecs
{
  public class FileImportErrorCIHI_SDS : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
  {
    private System.ComponentModel.IContainer components;
    private ImportErrorListCIHI_SDS importErrorList;

    /// <summary>
    /// MaintenanceElements must be assigned before Build runs, because Build reads it to set up the
    /// tool items and the label.
    /// </summary>
    public FileImportErrorCIHI_SDS(IMaintenanceElements maintenanceElements)
    {
      InitializeComponent();
      MaintenanceElements = maintenanceElements;
      FileImport = null;
      Build();
    }

    private IMaintenanceElements MaintenanceElements { get; set; }
    /// <summary>
    /// Pending import chosen by Find; while it is null, Execute does nothing.
    /// </summary>
    private cFileImportErrorCIHI_SDS FileImport { get; set; }

    //------------//
    // Build Area //
    //------------//
    #region BuildArea

    private void Build()
    {
      VisibleProgressBar = false;
      VisibleMessageView = false;
      VisibleStatusBar = true;

      MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Find, true);
      MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Execute, true);
      MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Verify, false);
      MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, false);

      // Execute starts locked, and Find unlocks it only after a new file is picked.
      MaintenanceElements.MaintenanceWorkType.UnlockToolItem(eMaintenanceAction.Execute, false);

      MaintenanceElements.MaintenanceWorkType.UpdateLabel
      (
        MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LabFileSelection]
      );
    }

    #endregion BuildArea

    //-------------//
    // Person Area //
    //-------------//
    #region PersonArea

    //-------------------//
    // Process ToolItems //
    //-------------------//
    private bool Find()
    {
      // Cleared first so that an empty dialog result or an already-processed file leaves nothing
      // for Execute to run.
      FileImport = null;
      string fileName = cShowFileDialog.Execute(MaintenanceElements.CoreController, @"cihiErrorReport_folder", @"txt files (*.txt)|*.txt|All files (*.*)|*.*", 2);

      if (fileName.Length > 0)
      {
        FileImport = new cFileImportErrorCIHI_SDS(MaintenanceElements.CoreController, fileName);

        long processIDExisting = cGetFileImportErrorCIHI_SDS_ProcessID.Execute(FileImport.FileName);

        // A positive ID means this file was imported before, so its stored errors are listed
        // instead of importing it again.
        if (processIDExisting > 0)
        {
          cShowMessageWindow.Execute(eMessageType.Information, @"This file has already been processed");
          FileImport = null;
          importErrorList.Build(processIDExisting);
        }
        else
        {
          // Stores the folder under the same settings key that the dialog call is given.
          MaintenanceElements.CoreController.CoreControlDetail.User.UserSettings["cihiErrorReport_folder"] = FileImport.Folder;

          MaintenanceElements.MaintenanceWorkType.UpdateLabel
          (
            cShowFileDialog.GetFileName(fileName)
          );

          MaintenanceElements.MaintenanceWorkType.UnlockToolItem(eMaintenanceAction.Execute, true);
        }
      }

      return true;
    }

    private void Execute()
    {
      // Returns early unless the login check passes and Find left a pending import.
      if (!cCheckLogInStatus.GetInstance().Execute() || (FileImport == null))
      {
        return;
      }

      FileImport.Execute();
      // The list is built from the import's ProcessID after it runs. The import is then dropped
      // and Execute is locked, so this control will not import the same file twice.
      importErrorList.Build(FileImport.ProcessID);
      FileImport = null;
      MaintenanceElements.MaintenanceWorkType.UnlockToolItem(eMaintenanceAction.Execute, false);
    }

    #endregion PersonArea

    //--------------------------------------//
    // IMaintenanceWorkAreaType 
    //--------------------------------------//
    #region IMaintenanceWorkAreaType

    public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
    {
      switch(maintenanceAction)
      {
        case eMaintenanceAction.Release: return true;
        case eMaintenanceAction.Find: return Find();
        case eMaintenanceAction.Keep: return true;
        case eMaintenanceAction.Verify: return true;
        // FileCreate falls through to Execute, and both then return false, as any action not
        // listed does.
        case eMaintenanceAction.FileCreate:
        case eMaintenanceAction.Execute: 
          Execute();
          break;
      }

      return false;
    }

    #endregion IMaintenanceWorkAreaType

    protected override bool ProcessKeyPreview(ref Message m)
    {
      // Treat the return key as a tab key (generally used for processing command keys).
      if (m.Msg == 0x100 && (int)m.WParam == 13)
      {
        // 0x100 is WM_KEYDOWN and 13 is the Enter key code. Focus moves forward, and the message
        // still goes on to the base handler.
        ProcessTabKey(true);
      }

      return base.ProcessKeyPreview(ref m);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.importErrorList = new LORLANIX.WinRecs.ImportErrorListCIHI_SDS();
      this.SuspendLayout();
      // 
      // importErrorList
      // 
      this.importErrorList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.importErrorList.Location = new System.Drawing.Point(0, 0);
      this.importErrorList.Name = "importErrorList";
      this.importErrorList.Size = new System.Drawing.Size(449, 238);
      this.importErrorList.TabIndex = 0;
      // 
      // FileImportErrorCIHI_SDS
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.importErrorList);
      this.Name = "FileImportErrorCIHI_SDS";
      this.Size = new System.Drawing.Size(449, 238);
      this.ResumeLayout(false);

    }
  }
}
