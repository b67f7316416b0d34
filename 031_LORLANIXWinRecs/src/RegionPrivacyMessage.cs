/*
 * A maintenance work-area panel that edits one multi-line "PrivacyMessage" value of the record
 * held in the shared IMaintenanceElements. The host drives it through ExecuteAction: Fill loads
 * the value and enables the box only for Edit or New records, Edit unlocks it, Keep and Release
 * copy the text back, and Print opens report selection. Typing sets IsUpdated, which Fill clears.
 */
using System;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public class RegionPrivacyMessage:MaintenanceWorkAreaUserControl,IMaintenanceWorkAreaType
    {
    private System.ComponentModel.IContainer components;

    private Label lblPrivacyMessage;
    private MaintenanceInputBox mibPrivacyMessage;
    #region Construction

    /// <summary>
    /// Order matters: InitializeComponent creates the input box, MaintenanceElements must be set
    /// before Build reads its core controller, and the handlers are attached last.
    /// </summary>
    public RegionPrivacyMessage(IMaintenanceElements maintenanceElements)
    {
        InitializeComponent();

        MaintenanceElements = maintenanceElements;

        Build();

        mibPrivacyMessage.MaintenanceInputFocus          += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
        mibPrivacyMessage.MaintenanceInputValueChanged   += new MaintenanceInputValueChangedEvent(MaintenanceValueChanged_EventHandler);
    }

    private IMaintenanceElements MaintenanceElements {get;set;}

    private void Build()
    {
        VisibleProgressBar   =  false;
        VisibleMessageView   =  false;
        VisibleStatusBar     =  true;

        mibPrivacyMessage.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.MultipleLine));
    }
    #endregion
    #region Release/Fill/Edit/Keep
    private bool Release()
    {
        Keep();
        return false;
    }

    private void Fill()
    {
        // Clears every control first so no text from a previously shown record remains.
        cClearXceedControls.Execute(Controls);

        mibPrivacyMessage.InputText                  = MaintenanceElements["PrivacyMessage"];

        cSetXceedControlsRecordState.Execute(Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

        // Cleared last so the loaded value is not counted as a user change, even if assigning
        // InputText raised the value-changed handler.
        IsUpdated = false;
    }

    private void Edit()
    {
        cSetXceedControlsRecordState.Execute(Controls, true);
    }

    private bool Keep()
    {
        MaintenanceElements["PrivacyMessage"]                    = mibPrivacyMessage.InputText;

        return true;
    }
    #endregion
    #region Event Handlers
    public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
    {
        // Fill, Edit, Print and any unlisted action reach the final return false; Verify always
        // returns true.
        switch (maintenanceAction)
        {
            case eMaintenanceAction.Release:  
                return Release();

            case eMaintenanceAction.Fill:     
                Fill();       
                break;

            case eMaintenanceAction.Edit:     
                Edit();       
                break;

            case eMaintenanceAction.Keep:
                return Keep();

            case eMaintenanceAction.Print:
                // The report lookup uses the current record ID, the table name from the work-area
                // type attributes and the fixed "Regional" argument.
                cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "Regional",null);
                break;

            case eMaintenanceAction.Verify:
                return true;
        }

        return false;
    }

    protected override bool ProcessKeyPreview(ref Message m)
    {
        // A Return key-down (message 0x0100) moves focus to the next control as Tab would, so
        // Return in the multi-line box also changes focus, then normal processing continues.
        if (m.Msg == 0x0100 && (int)m.WParam == (int)Keys.Return)
            ProcessTabKey(true);

        return base.ProcessKeyPreview(ref m);
    }

    private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
    {
        OnMaintenanceFieldFocus(maintenanceInputBox);
    }

    private void MaintenanceValueChanged_EventHandler(String value)
    {
        IsUpdated = true;
    }
    #endregion
    #region InitializeComponent
    protected override void Dispose( bool disposing )
    {
        // components is never assigned in InitializeComponent, so the null check is needed.
        if( disposing && components != null )
            components.Dispose();

        base.Dispose( disposing );
    }

   
    private void InitializeComponent()
    {
        this.lblPrivacyMessage = new System.Windows.Forms.Label();
        this.mibPrivacyMessage = new MaintenanceInputBox();
        this.SuspendLayout();
        this.lblPrivacyMessage.AutoSize = true;
        this.lblPrivacyMessage.Location = new System.Drawing.Point(13, 12);
        this.lblPrivacyMessage.Name = "lblPrivacyMessage";
        this.lblPrivacyMessage.Size = new System.Drawing.Size(88, 13);
        this.lblPrivacyMessage.TabIndex = 0;
        this.lblPrivacyMessage.Text = "Privacy Message";
        this.mibPrivacyMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
        this.mibPrivacyMessage.BackColor = System.Drawing.SystemColors.Window;
        this.mibPrivacyMessage.InputText = "";
        this.mibPrivacyMessage.Location = new System.Drawing.Point(16, 28);
        this.mibPrivacyMessage.MaintenanceInputProperty = null;
        this.mibPrivacyMessage.Name = "mibPrivacyMessage";
        this.mibPrivacyMessage.Size = new System.Drawing.Size(375, 358);
        this.mibPrivacyMessage.TabIndex = 1;
        this.mibPrivacyMessage.TagText = "";
        base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.mibPrivacyMessage);
        this.Controls.Add(this.lblPrivacyMessage);
        base.Name = "HospitalPrivacyMessage";
        base.Size = new System.Drawing.Size(410, 408);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
    }
}
