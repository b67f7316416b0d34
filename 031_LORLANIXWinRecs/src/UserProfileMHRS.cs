/*
 * A user-profile panel shows a column of check boxes for operation permissions and moves their
 * values to and from the shared IMaintenanceElements key store. The host drives it through
 * ExecuteAction. Fill loads the boxes from the store, and Keep writes them back. New, Edit and
 * Cancel reset or re-enable the boxes. Two rules gate which boxes can be changed: a positive
 * RoleID disables them all, and an unchecked Read box clears and disables every other box except
 * Select All. Change handlers set IsUpdated so the host can tell when the panel holds unsaved
 * edits.
 */
using System.Windows.Forms;

using LORLANIX.Utility;
using LORLANIX.Common;
using LORLANIX.ClientInterfaces;

using Xceed.UI;
using Xceed.SmartUI.Controls;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	// ===============================================================================
	/// <summary>
	/// UserProfileMHRS
	/// </summary>
	// ===============================================================================
	public partial class UserProfileMHRS : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		#region eMethods: Constructors

		// ______________________________________________________
		/// <summary>
		/// UserProfileMHRS constructor.
		/// </summary>
		/// <param name="maintenanceElements">
		/// Passed MaintenanceElements object
		/// </param>
		public UserProfileMHRS(IMaintenanceElements maintenanceElements)
		{
			// Creates the designer controls first, because every later step in the constructor
			// works on them.
			this.InitializeComponent();

			// Must be assigned before Build, which reads CoreController.CoreControlDetail from
			// this object.
			this.MaintenanceElements = maintenanceElements;

			// Build runs before the handlers below are wired, and it is what gives each box a
			// non-null MaintenanceInputProperty. CheckReadAccess depends on that property, because
			// the designer leaves it null.
			this.Build();

			// Event Handlers
			this.mibSelectAll.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			// Every box, Select All included, reports focus through the same handler, which
			// forwards it to the base control.
			this.mibRead.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibNew.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibEdit.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibDelete.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibPurge.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibPrint.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibCreateSubmitFile.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibCreateCorrectionFile.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibShowCompleteMessage.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibReSetSubmissions.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibEditHistorical.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);

            // Select All and Read have their own change handlers because they change other boxes.
            // The remaining boxes only mark the panel as updated.
            this.mibSelectAll.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibSelectAll_MaintenanceInputValueChanged);
            this.mibRead.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibRead_MaintenanceInputValueChanged);
			this.mibNew.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibEdit.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibDelete.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibPurge.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibPrint.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibCreateSubmitFile.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibCreateCorrectionFile.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibShowCompleteMessage.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            this.mibReSetSubmissions.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            this.mibEditHistorical.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
        }

		#endregion

		#region Properties: Private

		// ______________________________________________________
		/// <summary>
		/// MaintenanceElements
		/// </summary>
		private IMaintenanceElements MaintenanceElements { get; set; }

		#endregion

		#region Methods: Private: Maintenance Actions

		// __________________________________
		/// <summary>
		/// Build
		/// </summary>
		private void Build()
		{
			// Hides the progress bar and message view and shows only the status bar for this
			// panel.
			this.VisibleProgressBar = false;
			this.VisibleMessageView = false;
			this.VisibleStatusBar = true;

			// Each box is built with the Check data type. Because of this, the type test in
			// CheckReadAccess matches every box on the panel.
			this.mibSelectAll.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			this.mibRead.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			this.mibNew.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			this.mibEdit.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			this.mibDelete.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			this.mibPurge.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			this.mibPrint.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			this.mibCreateSubmitFile.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			this.mibCreateCorrectionFile.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			this.mibShowCompleteMessage.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            this.mibReSetSubmissions.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            this.mibEditHistorical.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
        }

		// ______________________________________________________
		/// <summary>
		/// SetControlsRecordState
		/// </summary>
		/// <param name="enable">
		/// true = New, false = Show
		/// </param>
		private void SetControlsRecordState(bool enable)
		{
			// A RoleID greater than zero overrides the caller and forces every control to be
			// disabled. For example, with RoleID "5" a call to Edit still leaves all boxes
			// read-only. A RoleID of "0" keeps the caller's value.
			if (cCommonMethods.ParseLong(this.MaintenanceElements["RoleID"]) > 0)
			{
				enable = false;
			}

			// Applies the resulting enabled or disabled state across the whole Controls
			// collection, labels included.
			cSetXceedControlsRecordState.Execute(this.Controls, enable);
		}

		// ______________________________________________________
		/// <summary>
		/// CheckReadAccess
		/// </summary>
		private void CheckReadAccess()
		{
			// Read acts as the master switch. When it is "1", the other boxes may be re-enabled;
			// otherwise they are forced to "0".
			if (this.mibRead.InputText == "1")
            {
				// Re-enables boxes only while the record is being edited or created and no role is
				// set. With Read "1" in any other state, the enable state left by
				// SetControlsRecordState stays as it was.
				if ((this.MaintenanceElements.RecordState == eMaintRecordState.Edit || this.MaintenanceElements.RecordState == eMaintRecordState.New)
				    && cCommonMethods.ParseLong(this.MaintenanceElements["RoleID"]) == 0)
				{
					// Mirrors the role check in SetControlsRecordState, so a box that the role
					// rule locked is never unlocked here.
					foreach (Control control in this.Controls)
					{
						if (control is MaintenanceInputBox
						    && ((MaintenanceInputBox)control).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check)
						{
							((MaintenanceInputBox)control).EnableControl(true);
						}
					}
				}
			}
			else
			{
				// This branch runs in every record state. Even a Fill of a record with Read unset
				// therefore clears and disables the dependent boxes.
				foreach (Control control in this.Controls)
				{
					// The skip list compares the designer Name strings. Renaming mibRead or
					// mibSelectAll in the designer would make this loop clear and lock those two
					// boxes as well.
					if (control is MaintenanceInputBox
						&& ((MaintenanceInputBox)control).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check
						&& control.Name != "mibRead"
						&& control.Name != "mibSelectAll")
					{
						((MaintenanceInputBox)control).InputText = "0";
						((MaintenanceInputBox)control).EnableControl(false);
					}
				}
			}
		}

		// _______________________________________________________
		/// <summary>
		/// Release
		/// </summary>
		/// <returns>
		/// 
		/// </returns>
		private bool Release()
		{
			// Saves the current box values into the store before release.
			this.Keep();

			// Returns false whatever Keep returned, and ExecuteAction passes that false straight
			// back to the host for Release.
			return false;
		}

		// ______________________________________________________
		/// <summary>
		/// Fill
		/// </summary>
		private void Fill()
		{
			// Clears every control before loading, so no value from a previously shown record
			// survives.
			cClearXceedControls.Execute(this.Controls);

			// Select All is stored without the "ModuleOperation" prefix and under the 300000 key
			// only.
			this.mibSelectAll.InputText = this.MaintenanceElements[(300000).ToString() + "SelectAll"];
			// Operation flags are read only from the "ModuleOperation300000…" keys. Keep writes
			// the same values under the other numbered prefixes, but Fill never reads those.
			this.mibRead.InputText = this.MaintenanceElements["ModuleOperation" + (300000).ToString() + "Read"];
			this.mibNew.InputText = this.MaintenanceElements["ModuleOperation" + (300000).ToString() + "New"];
			this.mibEdit.InputText = this.MaintenanceElements["ModuleOperation" + (300000).ToString() + "Edit"];
			this.mibDelete.InputText = this.MaintenanceElements["ModuleOperation" + (300000).ToString() + "Delete"];
			this.mibPurge.InputText = this.MaintenanceElements["ModuleOperation" + (300000).ToString() + "Purge"];
			this.mibPrint.InputText = this.MaintenanceElements["ModuleOperation" + (300000).ToString() + "Print"];
			this.mibCreateSubmitFile.InputText = this.MaintenanceElements["ModuleOperation" + (300000).ToString() + "Submit"];
			this.mibCreateCorrectionFile.InputText = this.MaintenanceElements["ModuleOperation" + (300000).ToString() + "Correct"];
			// These three flags use plain keys with no numbered prefix.
			this.mibShowCompleteMessage.InputText = this.MaintenanceElements["ShowCompleteMHRS"];
            this.mibReSetSubmissions.InputText = this.MaintenanceElements["CanReSetMHRS"];
            this.mibEditHistorical.InputText = this.MaintenanceElements["EditHistoricalMHRS"];

            // Enables the boxes only for Edit or New. For any other record state they are shown
            // read-only.
            this.SetControlsRecordState(
				this.MaintenanceElements.RecordState == eMaintRecordState.Edit
				|| this.MaintenanceElements.RecordState == eMaintRecordState.New);

			// Must follow SetControlsRecordState so the Read gate has the last word over the
			// enable state set just above.
			this.CheckReadAccess();

			// Reset last, so the load itself does not leave the panel marked as changed. If any
			// assignment above fires a change handler, the IsUpdated = true it sets is overwritten
			// here.
			this.IsUpdated = false;
		}

		// ______________________________________________________
		/// <summary>
		/// New
		/// </summary>
		private void New()
		{
			// A new record starts from cleared boxes. No stored values are loaded.
			cClearXceedControls.Execute(this.Controls);

			// Unlike Fill and Edit, New does not run CheckReadAccess. The dependent boxes stay
			// enabled until the Read box changes.
			this.SetControlsRecordState(true);
		}

		// ______________________________________________________
		/// <summary>
		/// Edit
		/// </summary>
		private void Edit()
		{
			// Enables the boxes (unless a role is set), then lets the Read gate disable the
			// dependents when Read is not "1".
			this.SetControlsRecordState(true);

			this.CheckReadAccess();
		}

		// _______________________________________________________
		/// <summary>
		/// Keep
		/// </summary>
		/// <returns>
		/// true/false
		/// </returns>
		private bool Keep()
		{
			// Select All is saved only under the 300000 key, matching what Fill reads back.
			this.MaintenanceElements[(300000).ToString() + "SelectAll"] = this.mibSelectAll.InputText;
			// The eight operation flags are written under the 300000 prefix, and the blocks below
			// copy the same eight values under 300001, 300003, 300004 and 300002. One set of check
			// boxes therefore sets all five groups identically. For example, Edit checked stores
			// "1" at "ModuleOperation300000Edit" through "ModuleOperation300004Edit".
			this.MaintenanceElements["ModuleOperation" + (300000).ToString() + "Read"] = this.mibRead.InputText;
			this.MaintenanceElements["ModuleOperation" + (300000).ToString() + "New"] = this.mibNew.InputText;
			this.MaintenanceElements["ModuleOperation" + (300000).ToString() + "Edit"] = this.mibEdit.InputText;
			this.MaintenanceElements["ModuleOperation" + (300000).ToString() + "Delete"] = this.mibDelete.InputText;
			this.MaintenanceElements["ModuleOperation" + (300000).ToString() + "Purge"] = this.mibPurge.InputText;
			this.MaintenanceElements["ModuleOperation" + (300000).ToString() + "Print"] = this.mibPrint.InputText;
			this.MaintenanceElements["ModuleOperation" + (300000).ToString() + "Submit"] = this.mibCreateSubmitFile.InputText;
			this.MaintenanceElements["ModuleOperation" + (300000).ToString() + "Correct"] = this.mibCreateCorrectionFile.InputText;

			// Same values as the 300000 block. To keep the groups in step, any new operation box
			// has to be added to every block.
			this.MaintenanceElements["ModuleOperation" + (300001).ToString() + "Read"] = this.mibRead.InputText;
			this.MaintenanceElements["ModuleOperation" + (300001).ToString() + "New"] = this.mibNew.InputText;
			this.MaintenanceElements["ModuleOperation" + (300001).ToString() + "Edit"] = this.mibEdit.InputText;
			this.MaintenanceElements["ModuleOperation" + (300001).ToString() + "Delete"] = this.mibDelete.InputText;
			this.MaintenanceElements["ModuleOperation" + (300001).ToString() + "Purge"] = this.mibPurge.InputText;
			this.MaintenanceElements["ModuleOperation" + (300001).ToString() + "Print"] = this.mibPrint.InputText;
			this.MaintenanceElements["ModuleOperation" + (300001).ToString() + "Submit"] = this.mibCreateSubmitFile.InputText;
			this.MaintenanceElements["ModuleOperation" + (300001).ToString() + "Correct"] = this.mibCreateCorrectionFile.InputText;

			this.MaintenanceElements["ModuleOperation" + (300003).ToString() + "Read"] = this.mibRead.InputText;
			this.MaintenanceElements["ModuleOperation" + (300003).ToString() + "New"] = this.mibNew.InputText;
			this.MaintenanceElements["ModuleOperation" + (300003).ToString() + "Edit"] = this.mibEdit.InputText;
			this.MaintenanceElements["ModuleOperation" + (300003).ToString() + "Delete"] = this.mibDelete.InputText;
			this.MaintenanceElements["ModuleOperation" + (300003).ToString() + "Purge"] = this.mibPurge.InputText;
			this.MaintenanceElements["ModuleOperation" + (300003).ToString() + "Print"] = this.mibPrint.InputText;
			this.MaintenanceElements["ModuleOperation" + (300003).ToString() + "Submit"] = this.mibCreateSubmitFile.InputText;
			this.MaintenanceElements["ModuleOperation" + (300003).ToString() + "Correct"] = this.mibCreateCorrectionFile.InputText;

			this.MaintenanceElements["ModuleOperation" + (300004).ToString() + "Read"] = this.mibRead.InputText;
			this.MaintenanceElements["ModuleOperation" + (300004).ToString() + "New"] = this.mibNew.InputText;
			this.MaintenanceElements["ModuleOperation" + (300004).ToString() + "Edit"] = this.mibEdit.InputText;
			this.MaintenanceElements["ModuleOperation" + (300004).ToString() + "Delete"] = this.mibDelete.InputText;
			this.MaintenanceElements["ModuleOperation" + (300004).ToString() + "Purge"] = this.mibPurge.InputText;
			this.MaintenanceElements["ModuleOperation" + (300004).ToString() + "Print"] = this.mibPrint.InputText;
			this.MaintenanceElements["ModuleOperation" + (300004).ToString() + "Submit"] = this.mibCreateSubmitFile.InputText;
			this.MaintenanceElements["ModuleOperation" + (300004).ToString() + "Correct"] = this.mibCreateCorrectionFile.InputText;

			this.MaintenanceElements["ModuleOperation" + (300002).ToString() + "Read"] = this.mibRead.InputText;
			this.MaintenanceElements["ModuleOperation" + (300002).ToString() + "New"] = this.mibNew.InputText;
			this.MaintenanceElements["ModuleOperation" + (300002).ToString() + "Edit"] = this.mibEdit.InputText;
			this.MaintenanceElements["ModuleOperation" + (300002).ToString() + "Delete"] = this.mibDelete.InputText;
			this.MaintenanceElements["ModuleOperation" + (300002).ToString() + "Purge"] = this.mibPurge.InputText;
			this.MaintenanceElements["ModuleOperation" + (300002).ToString() + "Print"] = this.mibPrint.InputText;
			this.MaintenanceElements["ModuleOperation" + (300002).ToString() + "Submit"] = this.mibCreateSubmitFile.InputText;
			this.MaintenanceElements["ModuleOperation" + (300002).ToString() + "Correct"] = this.mibCreateCorrectionFile.InputText;
			// These three flags are stored once, under the same plain keys Fill reads.
			this.MaintenanceElements["ShowCompleteMHRS"] =  this.mibShowCompleteMessage.InputText;
            this.MaintenanceElements["CanReSetMHRS"] =  this.mibReSetSubmissions.InputText;
            this.MaintenanceElements["EditHistoricalMHRS"] =  this.mibEditHistorical.InputText;

            // Always reports success. No box value is validated before it is stored.
            return true;
		}

		// ______________________________________________________
		/// <summary>
		/// Cancel
		/// </summary>
		private void Cancel()
		{
			// Discards unsaved box values by reloading from the store, because Keep was not
			// called. IsUpdated is cleared again by Fill.
			this.Fill();
		}

		#endregion

		#region Methods: Public: Maintenance Actions

		// ______________________________________________________
		/// <summary>
		/// ExecuteAction -
		/// </summary>
		/// <param name="maintenanceAction">
		/// 
		/// </param>
		public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
		{
			// Only Release, Keep and Verify return their own result. Fill, New, Edit, Cancel and
			// Print break out and return false, as does any action not listed here.
			switch (maintenanceAction)
			{
				case eMaintenanceAction.Release:

					// Release saves and then returns false.
					return this.Release();

				case eMaintenanceAction.Fill:

					this.Fill();
					break;

				case eMaintenanceAction.New:

					this.New();
					break;

				case eMaintenanceAction.Edit:

					this.Edit();
					break;

				case eMaintenanceAction.Keep:

					// Keep returns true from the method, so a Keep request always reports success
					// to the host.
					return this.Keep();

				case eMaintenanceAction.Cancel:

					this.Cancel();
					break;

				case eMaintenanceAction.Print:

                    // Opens report selection for the current record. The table name comes from the
                    // work-area attribute "LookUpTableName", and the report context is the literal
                    // "User".
                    cLaunchReportSelect.Execute(this.MaintenanceElements.CoreController, null,
						this.MaintenanceElements.RecordID,
						this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"],
						"User", null);
					break;

				case eMaintenanceAction.Verify:

					// There is nothing to validate on this panel, so verification always passes.
					return true;
			}

			// The shared result for every action that breaks out of the switch.
			return false;
		}

		#endregion

		#region Methods: Protected Overriden

		// __________________________________
		/// <summary>
		/// ProcessKeyPreview - Converts <enter> key to <tab>.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			// 0x100 is the Win32 key-down message. Only the Enter key-down moves focus; key-up and
			// other keys pass through unchanged.
			if (m.Msg == 0x100 && (int)m.WParam == (int)Keys.Enter)
			{
				// Moves focus to the next control in tab order, so Enter steps down the column of
				// boxes.
				this.ProcessTabKey(true);
			}

			// Still hands the message to the base class, so Enter is not consumed here after focus
			// moves.
			return base.ProcessKeyPreview(ref m);
		}

		#endregion

		#region Event Handlers: MaintenanceInputBoxes

		// ______________________________________________________
		/// <summary>
		/// MaintenanceInputFocus_EventHandler -
		/// </summary>
		/// <param name="maintenanceInputBox">
		/// MaintenanceInputBox
		/// </param>
		private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
		{
			// Forwards the focused box to the base control's field-focus notification.
			this.OnMaintenanceFieldFocus(maintenanceInputBox);
		}

		// ______________________________________________________
		/// <summary>
		/// MaintenanceInputValueChanged_EventHandler -
		/// </summary>
		/// <param name="value">
		/// 
		/// </param>
		private void MaintenanceInputValueChanged_EventHandler(string value)
		{
			// Any change to a box other than Select All or Read only marks the panel as needing a
			// save.
			this.IsUpdated = true;
		}

		// ______________________________________________________
		/// <summary>
		/// mibSelectAll_MaintenanceInputValueChanged -
		/// </summary>
		/// <param name="value">
		/// 
		/// </param>
		private void mibSelectAll_MaintenanceInputValueChanged(string value)
		{
			// Set before the cascade, so the panel counts as changed even when unchecking Select
			// All leaves every other box as it was.
			this.IsUpdated = true;

			// Only checking Select All cascades. Unchecking it clears nothing: with Read, Edit and
			// Print at "1", unchecking Select All leaves all three at "1".
			if (this.mibSelectAll.InputText == "1")
			{
				// Read is set first among the cascaded boxes. If that assignment raises its change
				// handler, CheckReadAccess runs while Read already holds "1".
				this.mibRead.InputText = "1";
				this.mibNew.InputText = "1";
				this.mibEdit.InputText = "1";
				this.mibDelete.InputText = "1";
				this.mibPurge.InputText = "1";
				this.mibPrint.InputText = "1";
				this.mibCreateSubmitFile.InputText = "1";
				this.mibCreateCorrectionFile.InputText = "1";
				this.mibShowCompleteMessage.InputText = "1";
                this.mibReSetSubmissions.InputText = "1";
                this.mibEditHistorical.InputText = "1";
            }
		}

		// ______________________________________________________
		/// <summary>
		/// mibRead_MaintenanceInputValueChanged -
		/// </summary>
		/// <param name="value">
		/// 
		/// </param>
		private void mibRead_MaintenanceInputValueChanged(string value)
		{
			// Any change to Read counts as a change to the panel.
			this.IsUpdated = true;

			// Re-applies the Read gate at once. Unchecking Read sets every other box except Select
			// All to "0" and disables it. Re-checking it re-enables them only in Edit or New with
			// no role, and leaves their values at "0".
			this.CheckReadAccess();
		}

		#endregion
	}
}
