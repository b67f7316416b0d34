/*
 * Edits a hospital's password and account settings, one row per setting, each with an "inherited"
 * check box and an override input. The constructor builds a map from setting key to that box pair
 * and wires events on every input box. The host then drives the control through ExecuteAction.
 * Fill shows each setting's own value, or else its ".Region" or ".Global" fallback, and Keep
 * writes the override boxes back into MaintenanceElements. Ticking an inherited box drops the
 * element's own value so the fallback shows through.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
  public partial class HospitalElementAccount : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
  {
    /// <summary>
    /// Links each setting key to its inherited check box and its override box. Build fills it with
    /// 15 pairs, and Fill, Edit, Keep and the value-changed handler all walk it by key.
    /// </summary>
    private MaintenanceInputBoxMap inputBoxMap;


    public HospitalElementAccount(IMaintenanceElements maintenanceElements)
    {
      // Must run first: Build and the event wiring below use the boxes the designer creates.
      // MaintenanceElements must also be set before Build, because Build reads its CoreController.
      InitializeComponent();

      MaintenanceElements = maintenanceElements;
      Build();

      // Only direct children of tableLayoutPanel1 are visited. All 30 input boxes sit there, so
      // every one of them gets all three handlers.
      foreach (MaintenanceInputBox maintenanceInputBox in MaintenanceInputBoxes())
      {
        maintenanceInputBox.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
        maintenanceInputBox.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceValueChanged_EventHandler);
        maintenanceInputBox.ValueChanged += MaintenanceInput_ValueChanged;
      }
    }

    /// <summary>
    /// Lazily yields the panel's children that are MaintenanceInputBox, skipping the header and row
    /// labels.
    /// </summary>
    private System.Collections.Generic.IEnumerable<MaintenanceInputBox> MaintenanceInputBoxes()
    {
      foreach (object item in tableLayoutPanel1.Controls)
      {
        MaintenanceInputBox maintenanceInputBox = item as MaintenanceInputBox;
        if (maintenanceInputBox != null)
        {
          yield return maintenanceInputBox;
        }
      }
    }


    private IMaintenanceElements MaintenanceElements { get; set; }


    /// <summary>
    /// The element's own key is tried first, then key + ".Region", then key + ".Global", and the
    /// first non-null value wins. Example: if "ChangePasswordDays" is null and
    /// "ChangePasswordDays.Region" is "90", the result is "90". If all three are null, null is
    /// returned.
    /// </summary>
    private string GetElementDisplayValue(string key)
    {
      string regionKey = key + ".Region";
      string globalKey = key + ".Global";
      return MaintenanceElements[key] ?? MaintenanceElements[regionKey] ?? MaintenanceElements[globalKey];
    }

    /// <summary>
    /// Hides the progress bar and message view and keeps the status bar. It registers each
    /// setting's box pair under its element key, then builds every box with its input type.
    /// </summary>
    private void Build()
    {
      this.VisibleProgressBar = false;
      this.VisibleMessageView = false;
      this.VisibleStatusBar = true;

      this.inputBoxMap = new MaintenanceInputBoxMap();
      this.inputBoxMap.Add("AllowPasswordAttempts", this.mibAllowPassAttemptsInherited, this.mibAllowPassAttempts);
      this.inputBoxMap.Add("ChangePasswordDays", this.mibChangePassDaysInherited, this.mibChangePassDays);
      this.inputBoxMap.Add("PasswordMinimumSize", this.mibPassMinimumSizeInherited, this.mibPassMinimumSize);
      this.inputBoxMap.Add("PasswordStartAlpha", this.mibPassStartAlphaInherited, this.mibPassStartAlpha);
      this.inputBoxMap.Add("PasswordSpecialCharacter", this.mibPassSpecialCharInherited, this.mibPassSpecialChar);
      this.inputBoxMap.Add("PasswordNumericCharacter", this.mibPassNumericCharInherited, this.mibPassNumericChar);
      this.inputBoxMap.Add("PasswordAlphaCharacter", this.mibPassAlphaCharInherited, this.mibPassAlphaChar);
      this.inputBoxMap.Add("PasswordLowerCase", this.mibPassLowerCaseInherited, this.mibPassLowerCase);
      this.inputBoxMap.Add("PasswordUpperCase", this.mibPassUpperCaseInherited, this.mibPassUpperCase);
      this.inputBoxMap.Add("PasswordSamePrevious", this.mibNoMatchPasswordInherited, this.mibNoMatchPassword);
      this.inputBoxMap.Add("PasswordSameUserName", this.mibNoMatchUserNameInherited, this.mibNoMatchUserName);
      this.inputBoxMap.Add("PasswordSameFirstName", this.mibNoMatchFirstNameInherited, this.mibNoMatchFirstName);
      this.inputBoxMap.Add("PasswordSameLastName", this.mibNoMatchLastNameInherited, this.mibNoMatchLastName);
      this.inputBoxMap.Add("SaveMultipleUserAccess", this.mibMultipleUserAccessInherited, this.mibMultipleUserAccess);
      this.inputBoxMap.Add("ShowMulitplerUserAccess", this.mibShowMulitplerUserAccessInherited, this.mibShowMulitplerUserAccess);


      // Every inherited box is a check box, whatever type its setting's value has.
      this.mibAllowPassAttemptsInherited.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      this.mibChangePassDaysInherited.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      this.mibPassMinimumSizeInherited.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      this.mibPassStartAlphaInherited.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      this.mibPassSpecialCharInherited.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      this.mibPassNumericCharInherited.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      this.mibPassAlphaCharInherited.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      this.mibPassLowerCaseInherited.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      this.mibPassUpperCaseInherited.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      this.mibNoMatchPasswordInherited.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      this.mibNoMatchUserNameInherited.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      this.mibNoMatchFirstNameInherited.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      this.mibNoMatchLastNameInherited.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      this.mibMultipleUserAccessInherited.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      this.mibShowMulitplerUserAccessInherited.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));


      // The first three settings take free text in the override box.
      this.mibAllowPassAttempts.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
      this.mibChangePassDays.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
      this.mibPassMinimumSize.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

      // The password rule settings take a check box as their override.
      this.mibPassStartAlpha.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      this.mibPassSpecialChar.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      this.mibPassNumericChar.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      this.mibPassAlphaChar.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      this.mibPassLowerCase.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      this.mibPassUpperCase.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      this.mibNoMatchPassword.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      this.mibNoMatchUserName.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      this.mibNoMatchFirstName.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
      this.mibNoMatchLastName.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));

      // The last two settings are combos validated against the "YN" entries of the
      // "LU_Maintenance" lookup.
      this.mibMultipleUserAccess.Build(MaintenanceElements.CoreController.CoreControlDetail,
        new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "YN"));
      this.mibShowMulitplerUserAccess.Build(MaintenanceElements.CoreController.CoreControlDetail,
        new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "YN"));
    }

    /// <summary>
    /// Saves the override values through Keep, but reports false whatever Keep returns.
    /// </summary>
    private bool Release()
    {
      Keep();
      return false;
    }

    /// <summary>
    /// Clears the controls, then shows each setting, marking it inherited when the element has no
    /// value under its own key.
    /// </summary>
    private void Fill()
    {
      cClearXceedControls.Execute(Controls);
      inputBoxMap.ForEachKey(key =>
      {
        // A setting counts as inherited only when its own key is null, even if a region value
        // exists.
        bool isGlobalValue = MaintenanceElements[key] == null;
        string displayValue = GetElementDisplayValue(key);
        inputBoxMap.SetDisplayValue(key, isGlobalValue, displayValue);
      });

      // Controls are enabled only for Edit or New records. In those states the per-key display
      // pass runs again after the record state has been applied.
      bool hideInherited = MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New;
      cSetXceedControlsRecordState.Execute(Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);
      if (hideInherited)
      {
        SetInheritedOverrideEnabledState();
      }

      // Cleared last, so the control starts out unmodified after loading, whatever the fill steps
      // set.
      this.IsUpdated = false;
    }

    /// <summary>
    /// Enables all controls, then repeats the per-key pass that sets each pair's inherited state
    /// and shown value.
    /// </summary>
    private void Edit()
    {
      cSetXceedControlsRecordState.Execute(Controls, true);
      SetInheritedOverrideEnabledState();
    }

    /// <summary>
    /// Same per-key pass as in Fill: the inherited flag comes from the own key being null, and the
    /// shown value from the own, region, global fallback chain.
    /// </summary>
    private void SetInheritedOverrideEnabledState()
    {
      inputBoxMap.ForEachKey(key =>
      {
        bool isGlobalValue = MaintenanceElements[key] == null;
        string displayValue = GetElementDisplayValue(key);
        inputBoxMap.SetDisplayValue(key, isGlobalValue, displayValue);
      });
    }

    /// <summary>
    /// Overwrites each setting's own value with whatever its override box returns, null included,
    /// then always returns true.
    /// </summary>
    private bool Keep()
    {
      inputBoxMap.ForEachKey(key =>
      {
        MaintenanceElements[key] = inputBoxMap.GetOverrideValue(key);
      });
      return true;
    }


    /// <summary>
    /// Release, Keep and Verify return their own results. Fill, Edit and Print fall through to
    /// false, as do any other actions.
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
        case eMaintenanceAction.Edit:
          Edit();
          break;
        case eMaintenanceAction.Keep:
          return Keep();
        case eMaintenanceAction.Print:
          // Opens report selection for the current record, passing the work area's
          // "LookUpTableName" attribute and "Hospital".
          cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "Hospital", null);
          break;
        case eMaintenanceAction.Verify:
          return true;
      }
      return false;
    }

    /// <summary>
    /// An Enter key-down (message 256, key code 13) moves focus to the next control as Tab would.
    /// The message is still passed to the base class, so it is not swallowed.
    /// </summary>
    protected override bool ProcessKeyPreview(ref Message m)
    {
      const int WM_KEYDOWN = 256;
      const int ENTER = 13;

      if (m.Msg == WM_KEYDOWN && (int)m.WParam == ENTER)
      {
        this.ProcessTabKey(true);
      }
      return base.ProcessKeyPreview(ref m);
    }

    private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
    {
      this.OnMaintenanceFieldFocus(maintenanceInputBox);
    }

    /// <summary>
    /// Any value change in any box marks the control as updated.
    /// </summary>
    private void MaintenanceValueChanged_EventHandler(string value)
    {
      this.IsUpdated = true;
    }

    /// <summary>
    /// Reacts only to the inherited check boxes. Changes in override boxes, and senders not found
    /// in the map, return early.
    /// </summary>
    private void MaintenanceInput_ValueChanged(object sender, MaintenanceInputValueChangedEventArgs e)
    {
      MaintenanceInputBox maintenanceInputBox = sender as MaintenanceInputBox;
      if (maintenanceInputBox == null)
      {
        return;
      }

      if (!this.inputBoxMap.IsInheritedControl(maintenanceInputBox))
      {
        return;
      }

      string key = this.inputBoxMap.FindKey(maintenanceInputBox);
      if (key == null)
      {
        return;
      }

      // "1" means the check box is ticked, so the element's own value is cleared and the fallback
      // shows. Example: with "PasswordMinimumSize" set to "8" and its region value "6", ticking
      // clears the "8" and shows "6". Unticking keeps any stored value and shows whatever the
      // fallback chain now returns.
      bool isGlobalValue = e.Value == "1";
      if (isGlobalValue)
      {
        MaintenanceElements[key] = null;
      }

      string displayValue = GetElementDisplayValue(key);
      inputBoxMap.SetDisplayValue(key, isGlobalValue, displayValue);
    }
  }
}
