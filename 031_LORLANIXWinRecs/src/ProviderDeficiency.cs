/*
 * A WinForms maintenance panel that shows and edits seven fields of one provider record, held in
 * an IMaintenanceElements store keyed by field name. The host drives it through ExecuteAction.
 * Fill copies store values into the input boxes and Keep copies them back. New and Edit set the
 * record state, and Cancel re-runs Fill to drop unsaved edits. After each state change
 * DisableControls locks four boxes, which leaves only resident, maximum level and minimum
 * deficiency open to the user. Any value change in a box sets IsUpdated, and Fill clears it.
 */
namespace LORLANIX.WinRecs;

using System;
using System.Windows.Forms;
using LORLANIX.Utility;
using LORLANIX.WinRecs.EditEngineControls;

public class ProviderDeficiency : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
{
    private System.ComponentModel.IContainer components;
    private Label lblMaxDeficiencyLevel;
    private Label lblResident;
    private Label lblCurrentProvdrLevel;
    private Label lblProviderStatus;
    private Label lblLastLetterIssue;
    private Label lblLastLetterDate;
    private ErrorProvider errorProvider1;
    private MaintenanceInputBox mibMaxDeficiencyLevel;
    private MaintenanceInputBox mibResident;
    private MaintenanceInputBox mibLastLetterDate;
    private MaintenanceInputBox mibLastLetterIssue;
    private MaintenanceInputBox mibCurrentProvdrLevel;
    private MaintenanceInputBox mibProviderStatus;
    private MaintenanceInputBox mibMinDeficiency;
    private Label lblMinDeficiency;

    public ProviderDeficiency(IMaintenanceElements maintenanceElements)
    {
        InitializeComponent();

        // Must be assigned before Build, which reads MaintenanceElements.CoreController for every
        // box.
        MaintenanceElements = maintenanceElements;

        Build();

        // Bind to box events.
        mibProviderStatus.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
        mibCurrentProvdrLevel.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
        mibLastLetterIssue.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
        mibLastLetterDate.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
        mibResident.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
        mibMaxDeficiencyLevel.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
        mibMinDeficiency.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;

        // All seven boxes report value changes, so an edit in any field marks the panel as
        // updated.
        mibProviderStatus.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
        mibCurrentProvdrLevel.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
        mibLastLetterIssue.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
        mibLastLetterDate.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
        mibResident.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
        mibMaxDeficiencyLevel.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
        mibMinDeficiency.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
    }

    private IMaintenanceElements MaintenanceElements
    { 
        get; 
        set;    
    }

    /// <summary>
    /// Runs after every record-state update in Fill, New and Edit, so these four boxes end up
    /// disabled whatever that update set.
    /// </summary>
    private void DisableControls()
    {
        mibProviderStatus.EnableControl(false);
        mibCurrentProvdrLevel.EnableControl(false);
        mibLastLetterIssue.EnableControl(false);
        mibLastLetterDate.EnableControl(false);
    }

    private void Build()
    {
        VisibleProgressBar = false;
        VisibleMessageView = false;
        VisibleStatusBar = true; 

        mibProviderStatus.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
        // The three combo boxes share the same lookup source ("LU_Maintenance", "DefLevelLetter"),
        // so current level, last letter and maximum level choose from one list.
        mibCurrentProvdrLevel.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "DefLevelLetter"));
        mibLastLetterIssue.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "DefLevelLetter"));           
        mibLastLetterDate.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
        mibResident.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
        mibMaxDeficiencyLevel.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "DefLevelLetter"));
        mibMinDeficiency.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric));
    }

    /// <summary>
    /// Writes the box values into the store through Keep, but reports false to ExecuteAction
    /// whatever Keep returns.
    /// </summary>
    private bool Release()
    {
        Keep();

        return false;
    }

    private void Fill()
    {
        // Clears every control first so that values from a previously shown record do not remain.
        cClearXceedControls.Execute(this.Controls);
        mibProviderStatus.InputText = MaintenanceElements["State"];
        mibCurrentProvdrLevel.InputText = MaintenanceElements["CurrentLevel"];
        mibLastLetterIssue.InputText = MaintenanceElements["CurrentLetter"];
        mibLastLetterDate.InputText = MaintenanceElements["LastUpdateDate"];
        mibResident.InputText = MaintenanceElements["Resident"];
        mibMaxDeficiencyLevel.InputText = MaintenanceElements["MaxLetter"];
        // The key spellings here must match those in Keep exactly, because both methods read and
        // write the same store entries.
        mibMinDeficiency.InputText = MaintenanceElements["MininumDeficiency"];
        // Makes the boxes editable only when the record is in Edit or New state; for example, any
        // other RecordState passes false. The non-short-circuit | gives the same result as || for
        // these bools.
        cSetXceedControlsRecordState.Execute(this.Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit |
                                     MaintenanceElements.RecordState == eMaintRecordState.New);

        DisableControls();

        // Reset last because the InputText assignments above can raise value-changed events that
        // set IsUpdated to true.
        IsUpdated = false;
    }

    private void New()
    {
        cClearXceedControls.Execute(this.Controls);
        cSetXceedControlsRecordState.Execute(this.Controls, true);
        DisableControls();
        // Set after clearing and disabling, so the locked status box still shows "A" as the
        // default for a new record.
        mibProviderStatus.InputText = "A";
    }

    private void Edit()
    {
        // Unlike New, this does not clear the controls, so the loaded values stay in place for
        // editing.
        cSetXceedControlsRecordState.Execute(this.Controls, true);
        DisableControls();
    }

    /// <summary>
    /// Uses the same seven keys as Fill and always returns true.
    /// </summary>
    private bool Keep()
    {
        MaintenanceElements["State"] = mibProviderStatus.InputText;
        MaintenanceElements["CurrentLevel"] = mibCurrentProvdrLevel.InputText;
        MaintenanceElements["CurrentLetter"] = mibLastLetterIssue.InputText;
        MaintenanceElements["LastUpdateDate"] = mibLastLetterDate.InputText;
        MaintenanceElements["Resident"] = mibResident.InputText;
        MaintenanceElements["MaxLetter"] = mibMaxDeficiencyLevel.InputText;
        MaintenanceElements["MininumDeficiency"] = mibMinDeficiency.InputText;
        return true;
    }

    private void Cancel()
    {
        // The store changes only in Keep, so reloading from it discards whatever was typed since
        // the last Fill.
        Fill();
    }

    /// <summary>
    /// Release, Keep and Verify return their own result; every other action, including any that is
    /// not listed, returns false.
    /// </summary>
    public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
    {
        switch (maintenanceAction)
        {
            case eMaintenanceAction.Release:
                return Release();

            case eMaintenanceAction.Fill:
                Fill();
                break;

            case eMaintenanceAction.New:
                New();
                break;

            case eMaintenanceAction.Edit:
                Edit();
                break;

            case eMaintenanceAction.Keep:
                return Keep();

            case eMaintenanceAction.Cancel:
                Cancel();
                break;

            case eMaintenanceAction.Print:
                 // Passes the record ID and the work area's "LookUpTableName" attribute together
                 // with "Provider" to the report selector.
                 cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID,
                     MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "Provider", null);
                break;

            case eMaintenanceAction.Verify:
                return true;
        }

        return false;
    }

    // capture the Enter key event from the edit control to advance to the next edit box
    protected override bool ProcessKeyPreview(ref Message m)
    {
        // 256 is the Windows WM_KEYDOWN message and 13 is the Enter key code. Enter moves focus to
        // the next control in tab order, and the key is still passed to the base handler.
        if (m.Msg == 256 && (int)m.WParam == 13)
        {
            this.ProcessTabKey(true);
        }
        return base.ProcessKeyPreview(ref m);
    }

    /* 
     *==================================
     * Event Handling Methods
     *==================================
     */

    private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
    {
        // Forwards to the base class so the host learns which field has focus.
        OnMaintenanceFieldFocus(maintenanceInputBox);
    }

    private void MaintenanceInputValueChanged_EventHandler(string value)
    {
        // The new value is ignored; only the fact that something changed matters.
        IsUpdated = true;
    }

    /// <summary>
    /// The components container owns errorProvider1, so disposing it also disposes the error
    /// provider.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out labels and boxes in rows 26 pixels apart. Tab indexes run from 0 to 13 top to
    /// bottom, with each label on an even index and its box on the next odd one.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.lblMaxDeficiencyLevel = new System.Windows.Forms.Label();
        this.lblResident = new System.Windows.Forms.Label();
        this.lblCurrentProvdrLevel = new System.Windows.Forms.Label();
        this.lblProviderStatus = new System.Windows.Forms.Label();
        this.lblLastLetterIssue = new System.Windows.Forms.Label();
        this.lblLastLetterDate = new System.Windows.Forms.Label();
        this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
        this.mibProviderStatus = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
        this.mibCurrentProvdrLevel = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
        this.mibLastLetterIssue = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
        this.mibLastLetterDate = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
        this.mibResident = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
        this.mibMaxDeficiencyLevel = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
        this.mibMinDeficiency = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
        this.lblMinDeficiency = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
        this.SuspendLayout();
        // 
        // lblMaxDeficiencyLevel
        // 
        this.lblMaxDeficiencyLevel.AutoSize = true;
        this.lblMaxDeficiencyLevel.Location = new System.Drawing.Point(10, 141);
        this.lblMaxDeficiencyLevel.Name = "lblMaxDeficiencyLevel";
        this.lblMaxDeficiencyLevel.Size = new System.Drawing.Size(109, 13);
        this.lblMaxDeficiencyLevel.TabIndex = 10;
        this.lblMaxDeficiencyLevel.Text = "Max Deficiency Level";
        // 
        // lblResident
        // 
        this.lblResident.AutoSize = true;
        this.lblResident.Location = new System.Drawing.Point(10, 115);
        this.lblResident.Name = "lblResident";
        this.lblResident.Size = new System.Drawing.Size(49, 13);
        this.lblResident.TabIndex = 8;
        this.lblResident.Text = "Resident";
        // 
        // lblCurrentProvdrLevel
        // 
        this.lblCurrentProvdrLevel.AutoSize = true;
        this.lblCurrentProvdrLevel.Location = new System.Drawing.Point(10, 37);
        this.lblCurrentProvdrLevel.Name = "lblCurrentProvdrLevel";
        this.lblCurrentProvdrLevel.Size = new System.Drawing.Size(112, 13);
        this.lblCurrentProvdrLevel.TabIndex = 2;
        this.lblCurrentProvdrLevel.Text = "Current Provider Level";
        // 
        // lblProviderStatus
        // 
        this.lblProviderStatus.AutoSize = true;
        this.lblProviderStatus.Location = new System.Drawing.Point(10, 11);
        this.lblProviderStatus.Name = "lblProviderStatus";
        this.lblProviderStatus.Size = new System.Drawing.Size(79, 13);
        this.lblProviderStatus.TabIndex = 0;
        this.lblProviderStatus.Text = "Provider Status";
        // 
        // lblLastLetterIssue
        // 
        this.lblLastLetterIssue.AutoSize = true;
        this.lblLastLetterIssue.Location = new System.Drawing.Point(10, 63);
        this.lblLastLetterIssue.Name = "lblLastLetterIssue";
        this.lblLastLetterIssue.Size = new System.Drawing.Size(114, 13);
        this.lblLastLetterIssue.TabIndex = 4;
        this.lblLastLetterIssue.Text = "Last Level Letter Issue";
        // 
        // lblLastLetterDate
        // 
        this.lblLastLetterDate.AutoSize = true;
        this.lblLastLetterDate.Location = new System.Drawing.Point(10, 89);
        this.lblLastLetterDate.Name = "lblLastLetterDate";
        this.lblLastLetterDate.Size = new System.Drawing.Size(112, 13);
        this.lblLastLetterDate.TabIndex = 6;
        this.lblLastLetterDate.Text = "Last Level Letter Date";
        // 
        // errorProvider1
        // 
        this.errorProvider1.ContainerControl = this;
        // 
        // mibProviderStatus
        // 
        this.mibProviderStatus.BackColor = System.Drawing.SystemColors.Window;
        this.mibProviderStatus.InputText = "";
        this.mibProviderStatus.Location = new System.Drawing.Point(155, 7);
        this.mibProviderStatus.MaintenanceInputProperty = null;
        this.mibProviderStatus.MaxLength = 0;
        this.mibProviderStatus.Name = "mibProviderStatus";
        this.mibProviderStatus.Size = new System.Drawing.Size(172, 20);
        this.mibProviderStatus.TabIndex = 1;
        this.mibProviderStatus.TagText = "";
        // 
        // mibCurrentProvdrLevel
        // 
        this.mibCurrentProvdrLevel.BackColor = System.Drawing.SystemColors.Window;
        this.mibCurrentProvdrLevel.InputText = "";
        this.mibCurrentProvdrLevel.Location = new System.Drawing.Point(155, 33);
        this.mibCurrentProvdrLevel.MaintenanceInputProperty = null;
        this.mibCurrentProvdrLevel.MaxLength = 0;
        this.mibCurrentProvdrLevel.Name = "mibCurrentProvdrLevel";
        this.mibCurrentProvdrLevel.Size = new System.Drawing.Size(172, 20);
        this.mibCurrentProvdrLevel.TabIndex = 3;
        this.mibCurrentProvdrLevel.TagText = "";

        // 
        // mibLastLetterIssue
        // 
        this.mibLastLetterIssue.BackColor = System.Drawing.SystemColors.Window;

        this.mibLastLetterIssue.InputText = "";
        this.mibLastLetterIssue.Location = new System.Drawing.Point(155, 59);
        this.mibLastLetterIssue.MaintenanceInputProperty = null;
        this.mibLastLetterIssue.MaxLength = 0;
        this.mibLastLetterIssue.Name = "mibLastLetterIssue";
        this.mibLastLetterIssue.Size = new System.Drawing.Size(172, 20);
        this.mibLastLetterIssue.TabIndex = 5;
        this.mibLastLetterIssue.TagText = "";

        // 
        // mibLastLetterDate
        // 
        this.mibLastLetterDate.BackColor = System.Drawing.SystemColors.Window;
        this.mibLastLetterDate.InputText = "";
        this.mibLastLetterDate.Location = new System.Drawing.Point(155, 85);
        this.mibLastLetterDate.MaintenanceInputProperty = null;
        this.mibLastLetterDate.MaxLength = 0;
        this.mibLastLetterDate.Name = "mibLastLetterDate";
        this.mibLastLetterDate.Size = new System.Drawing.Size(172, 20);
        this.mibLastLetterDate.TabIndex = 7;
        this.mibLastLetterDate.TagText = "";
        // 
        // mibResident
        // 
        this.mibResident.BackColor = System.Drawing.SystemColors.Window;
        this.mibResident.InputText = "";
        this.mibResident.Location = new System.Drawing.Point(155, 111);
        this.mibResident.MaintenanceInputProperty = null;
        this.mibResident.MaxLength = 0;
        this.mibResident.Name = "mibResident";
        this.mibResident.Size = new System.Drawing.Size(172, 20);
        this.mibResident.TabIndex = 9;
        this.mibResident.TagText = "";

        // 
        // mibMaxDeficiencyLevel
        // 
        this.mibMaxDeficiencyLevel.BackColor = System.Drawing.SystemColors.Window;
        this.mibMaxDeficiencyLevel.InputText = "";
        this.mibMaxDeficiencyLevel.Location = new System.Drawing.Point(155, 137);
        this.mibMaxDeficiencyLevel.MaintenanceInputProperty = null;
        this.mibMaxDeficiencyLevel.MaxLength = 0;
        this.mibMaxDeficiencyLevel.Name = "mibMaxDeficiencyLevel";
        this.mibMaxDeficiencyLevel.Size = new System.Drawing.Size(172, 20);
        this.mibMaxDeficiencyLevel.TabIndex = 11;
        this.mibMaxDeficiencyLevel.TagText = "";
        // 
        // mibMinDeficiency
        // 
        this.mibMinDeficiency.BackColor = System.Drawing.SystemColors.Window;
        this.mibMinDeficiency.InputText = "";
        this.mibMinDeficiency.Location = new System.Drawing.Point(155, 163);
        this.mibMinDeficiency.MaintenanceInputProperty = null;
        this.mibMinDeficiency.MaxLength = 0;
        this.mibMinDeficiency.Name = "mibMinDeficiency";
        this.mibMinDeficiency.Size = new System.Drawing.Size(172, 20);
        this.mibMinDeficiency.TabIndex = 13;
        this.mibMinDeficiency.TagText = "";
        // 
        // lblMinDeficiency
        // 
        this.lblMinDeficiency.AutoSize = true;
        this.lblMinDeficiency.Location = new System.Drawing.Point(10, 167);
        this.lblMinDeficiency.Name = "lblMinDeficiency";
        this.lblMinDeficiency.Size = new System.Drawing.Size(109, 13);
        this.lblMinDeficiency.TabIndex = 12;
        this.lblMinDeficiency.Text = "Minimum Deficiencies";
        // 
        // ProviderDeficiency
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.mibMinDeficiency);
        this.Controls.Add(this.lblMinDeficiency);
        this.Controls.Add(this.mibMaxDeficiencyLevel);
        this.Controls.Add(this.mibResident);
        this.Controls.Add(this.mibLastLetterDate);
        this.Controls.Add(this.mibLastLetterIssue);
        this.Controls.Add(this.mibCurrentProvdrLevel);
        this.Controls.Add(this.mibProviderStatus);
        this.Controls.Add(this.lblLastLetterDate);
        this.Controls.Add(this.lblLastLetterIssue);
        this.Controls.Add(this.lblMaxDeficiencyLevel);
        this.Controls.Add(this.lblResident);
        this.Controls.Add(this.lblCurrentProvdrLevel);
        this.Controls.Add(this.lblProviderStatus);
        this.Name = "ProviderDeficiency";
        this.Size = new System.Drawing.Size(347, 208);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
