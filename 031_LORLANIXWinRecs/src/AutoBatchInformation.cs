/*
 * Edits one automatic batch job record: its description, batch folder, layout type and ID, and a
 * daily, weekly or monthly run schedule with a time. The host calls ExecuteAction with a
 * maintenance action. Fill copies values from MaintenanceElements into the input boxes, Keep
 * copies them back under the same keys, Verify checks the schedule fields, and Delete removes the
 * row from W3_AutoBatchList by record ID once the user confirms. The record state in
 * MaintenanceElements (Read, Edit or New) decides which toolbar actions are unlocked and whether
 * the inputs can be edited. Changing the layout type rebuilds the layout ID box, and changing the
 * schedule resets the day boxes and sets which of them is enabled.
 */
using LORLANIX.BatchInterchange;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Implements IMaintenanceWorkAreaType, so the host drives it only through ExecuteAction, one
    /// eMaintenanceAction at a time.
    /// </summary>
    public class AutoBatchInformation : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        #region AutoSchedule Job Information

        #region Constructors and Destructors
        /// <summary>
        /// 
        /// </summary>
        /// <param name="maintenanceElements"></param>
        public AutoBatchInformation(IMaintenanceElements maintenanceElements)
        {
            //  For Visual Studio Designer
            InitializeComponent();

            // Must be assigned before Build, because Build reads the core controller and the
            // toolbar from it.
            MaintenanceElements = maintenanceElements;

            // Build runs before any value-changed handler is attached, so building the combos and
            // the initial layout ID box cannot mark the form as changed.
            Build();

            //  These are based on user input and the individual business requirements - not on data entry onactivechanged events

            wbtnMore.Click += wbtnMore_Click;

            // Every input box reports focus through the same handler, which passes it on to
            // OnMaintenanceFieldFocus.
            mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibBatchFolder.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibLayoutType.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibLayoutID.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSchedule.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDayMonth.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDayWeek.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibTime.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // Most boxes only flag the form as changed; layout type and schedule get their own
            // handlers because they reshape other inputs.
            mibUserDescription.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibBatchFolder.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibLayoutType.MaintenanceInputValueChanged += mibLayoutType_MaintenanceInputValueChanged_EventHandler;
            mibLayoutID.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibSchedule.MaintenanceInputValueChanged += mibSchedule_MaintenanceInputValueChanged_EventHandler;
            mibDayMonth.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibDayWeek.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibTime.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
        }
        #endregion

        #region Properties
        /// <summary>
        /// 
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }
        #endregion

        #region Methods : Data Presentation : Build
        /// <summary>
        /// 
        /// </summary>
        private void Build()
        {
            // Only the status bar is shown for this work area; the progress bar and message view
            // are hidden.
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // Makes the Delete tool visible; whether it is unlocked is decided later by CanDelete
            // through SetMainToolbarState.
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Delete, true);

            SetMainToolbarState();

            ICoreControlDetail coreControlDetail = MaintenanceElements.CoreController.CoreControlDetail;

            // Each box is built with its data type. Combo boxes take a lookup table and a category
            // that supply their entries, and they display the user description.
            mibUserDescription.Build(coreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibBatchFolder.Build(coreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibLayoutType.Build(coreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserDescription, 0, "LU_BatchLayoutType", ""));
            mibSchedule.Build(coreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "FrequencySchedule"));
            mibDayMonth.Build(coreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "DayOfMonth"));
            mibDayWeek.Build(coreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "DayOfWeek"));
            mibTime.Build(coreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Time));

            // The layout ID box is not built with the others, because its kind depends on the
            // current layout type.
            SetUpLayoutID();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private bool Release()
        {
            // Stores the current inputs into MaintenanceElements, but Release reports false
            // whatever Keep returns.
            Keep();

            return false;
        }

        /// <summary>
        /// 
        /// </summary>
        private void Fill()
        {
            // Clears every Xceed control first, so a key missing from the record cannot leave a
            // value from the previous record.
            cClearXceedControls.Execute(this.Controls);

            mibUserDescription.InputText = MaintenanceElements["UserDescription"];
            mibBatchFolder.InputText = MaintenanceElements["BatchFolder"];
            // Layout type is set before layout ID. If that assignment raises the layout-type
            // handler, the ID box is rebuilt first, and the ID value set next is not lost.
            mibLayoutType.InputText = MaintenanceElements["LayoutType"];
            mibLayoutID.InputText = MaintenanceElements["LayoutID"];
            mibSchedule.InputText = MaintenanceElements["FrequencySchedule"];
            mibDayMonth.InputText = MaintenanceElements["FrequencyDayMonth"];
            mibDayWeek.InputText = MaintenanceElements["FrequencyDayWeek"];
            mibTime.InputText = MaintenanceElements["FrequencyTime"];

            // Inputs are editable only in Edit or New state; in Read state they are locked.
            cSetXceedControlsRecordState.Execute(this.Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

            SetMainToolbarState();
            // Applied after the values are loaded, because enabling the layout ID box depends on
            // the loaded layout type.
            CheckLayoutID();

            // Reset after all InputText assignments, so any value-changed events they raise cannot
            // leave a freshly loaded record marked as changed.
            IsUpdated = false;
        }

        /// <summary>
        /// 
        /// </summary>
        private void SetMainToolbarState()
        {
            // Re-evaluates all four tools from the record state. For example, Read unlocks only
            // Edit, while New unlocks Save and Cancel but not Delete.
            MaintenanceElements.MaintenanceWorkType.UnlockToolItem(eMaintenanceAction.Edit, CanEdit());
            MaintenanceElements.MaintenanceWorkType.UnlockToolItem(eMaintenanceAction.Save, CanSave());
            MaintenanceElements.MaintenanceWorkType.UnlockToolItem(eMaintenanceAction.Cancel, CanCancel());
            MaintenanceElements.MaintenanceWorkType.UnlockToolItem(eMaintenanceAction.Delete, CanDelete());
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private bool CanDelete()
        {
            // Only an existing record being edited can be deleted; a New record has nothing stored
            // to remove yet.
            return MaintenanceElements.RecordState == eMaintRecordState.Edit;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private bool CanCancel()
        {
            return (MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private bool CanSave()
        {
            return (MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private bool CanEdit()
        {
            // Editing can start only from Read, so Edit is locked while an edit or a new entry is
            // already in progress.
            return MaintenanceElements.RecordState == eMaintRecordState.Read;
        }

        #endregion

        #region Methods : Data Presentation : Tools
        /// <summary>
        /// Reads the schedule combo as an enum. Enum.TryParse accepts the integer text the setter
        /// writes, and on empty or unparsable text the getter falls back to None. For example, ""
        /// gives None.
        /// </summary>
        private FrequencyScheduleType FrequencySchedule
        {
            get
            {
                FrequencyScheduleType frequencySchedule;
                if (!Enum.TryParse(mibSchedule.InputText, out frequencySchedule))
                {
                    frequencySchedule = FrequencyScheduleType.None;
                }
                return frequencySchedule;
            }
            set
            {
                mibSchedule.InputText = ((int)value).ToString();
            }
        }

        /// <summary>
        /// Same pattern for day of week: the setter stores the enum's integer as text and the
        /// getter parses it back, returning None when parsing fails.
        /// </summary>
        private FrequencyDayOfWeekType FrequencyDayOfWeek
        {
            get
            {
                FrequencyDayOfWeekType frequencyDayOfWeek;
                if (!Enum.TryParse(mibDayWeek.InputText, out frequencyDayOfWeek))
                {
                    frequencyDayOfWeek = FrequencyDayOfWeekType.None;
                }
                return frequencyDayOfWeek;
            }
            set
            {
                mibDayWeek.InputText = ((int)value).ToString();
            }
        }

        /// <summary>
        /// Same pattern for day of month; Verify relies on None meaning that no day was chosen.
        /// </summary>
        private FrequencyDayOfMonthType FrequencyDayOfMonth
        {
            get
            {
                FrequencyDayOfMonthType frequencyDayOfMonth;

                if (!Enum.TryParse(mibDayMonth.InputText, out frequencyDayOfMonth))
                {
                    frequencyDayOfMonth = FrequencyDayOfMonthType.None;
                }
                return frequencyDayOfMonth;
            }
            set
            {
                mibDayMonth.InputText = ((int)value).ToString();
            }
        }

        /// <summary>
        /// Raw text of the time box, with no parsing; Verify checks it with TimeSpan.TryParse.
        /// </summary>
        private string FrequencyTime
        {
            get
            {
                return mibTime.InputText;
            }
            set 
            { 
                mibTime.InputText = value;
            }
        }
        #endregion

        #region Methods : Workarea Functionality : New, Edit, Keep, Cancel, Delete and Verify
        /// <summary>
        /// 
        /// </summary>
        private void New()
        {
            // Starts a blank entry: all controls are cleared and made editable, with no values
            // copied from MaintenanceElements.
            cClearXceedControls.Execute(this.Controls);

            cSetXceedControlsRecordState.Execute(this.Controls, true);

            SetMainToolbarState();
            CheckLayoutID();
        }

        /// <summary>
        /// 
        /// </summary>
        private void Edit()
        {
            // Unlocks the inputs but keeps the values already shown, unlike New and Cancel.
            cSetXceedControlsRecordState.Execute(this.Controls, true);

            SetMainToolbarState();
            // Needed after unlocking, because layout types 2 and 5 must keep the layout ID box
            // disabled even while editing.
            CheckLayoutID();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private bool Keep()
        {
            SetMainToolbarState();

            // Writes the same eight keys that Fill reads. A key renamed on only one side would
            // silently drop that field.
            MaintenanceElements["UserDescription"] = mibUserDescription.InputText;
            MaintenanceElements["BatchFolder"] = mibBatchFolder.InputText;
            MaintenanceElements["LayoutType"] = mibLayoutType.InputText;
            MaintenanceElements["LayoutID"] = mibLayoutID.InputText;

            MaintenanceElements["FrequencySchedule"] = mibSchedule.InputText;
            MaintenanceElements["FrequencyDayMonth"] = mibDayMonth.InputText;
            MaintenanceElements["FrequencyDayWeek"] = mibDayWeek.InputText;
            MaintenanceElements["FrequencyTime"] = mibTime.InputText;

            return true;
        }

        /// <summary>
        /// 
        /// </summary>
        private void Cancel()
        {
            // Discards edits by reloading the stored values through Fill, which also reapplies the
            // record state and the toolbar.
            SetMainToolbarState();
            Fill();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private bool Delete()
        {
            SetMainToolbarState();

            // Nothing is deleted unless the user answers Yes; any other answer makes Delete return
            // false.
            eMessageResponse response = cShowMessageWindow.Execute(eMessageType.Question, "Are you sure that you want to delete this entry? This operation cannot be undone.");

            if (response == eMessageResponse.Yes)
            {
                // The record ID is converted to text and parsed to a long before it is placed in
                // the statement text.
                long recordID = cCommonMethods.ParseLong(Convert.ToString(MaintenanceElements.RecordID));
                string statement = $"delete [dbo].[W3_AutoBatchList] where RecordID = {recordID}";
                ICommand command = new cCommand(eCommandType.TextStatement, statement, "");
                // Runs through the shared data access instance as a plain text statement, with no
                // result read back.
                cDataAccess.GetInstance().ExecuteStatement(command);
            }

            return (response == eMessageResponse.Yes);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private bool Verify()
        {
            // Checks run in a fixed order, and only the first failure is shown: time blank, time
            // invalid, schedule blank, then the day the schedule needs.
            if (string.IsNullOrWhiteSpace(FrequencyTime))
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "\"Schedule Time\" cannot be blank.");
                return false;
            }

            // Only whether the text parses matters; the parsed value is discarded.
            if (!TimeSpan.TryParse(FrequencyTime, out _))
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "\"Schedule Time\" must be a valid time.");
                return false;
            }

            // None comes back both for an unset combo and for text that does not parse, so either
            // case is reported as blank.
            if (FrequencySchedule == FrequencyScheduleType.None)
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "\"Frequency Schedule\" cannot be blank.");
                return false;
            }

            // A weekly schedule needs a day of week. Day of month is not checked here, because the
            // schedule handler resets it to None.
            if (FrequencySchedule == FrequencyScheduleType.Weekly && FrequencyDayOfWeek == FrequencyDayOfWeekType.None)
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "\"Day of Week\" cannot be blank when \"Frequency Schedule\" is set to Weekly.");
                return false;
            }

            // A monthly schedule needs a day of month, mirroring the weekly rule.
            if (FrequencySchedule == FrequencyScheduleType.Monthly && FrequencyDayOfMonth == FrequencyDayOfMonthType.None)
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "\"Day of Month\" cannot be blank when \"Frequency Schedule\" is set to Monthly.");
                return false;
            }

            return true;
        }

       
        /// <summary>
        /// 
        /// </summary>
        private void SetUpLayoutID()
        {
          
            // Parses the layout type so it can be compared with the type the ID box was last built
            // for.
            long batchLayoutType = cCommonMethods.ParseLong(mibLayoutType.InputText);

            // Tag holds the layout type the ID box was last built for. If it matches, the method
            // returns early and does not rebuild the box, which would reset its entries.
            if (mibLayoutID.Tag != null)
            {
                if (mibLayoutID.Tag.ToString() == batchLayoutType.ToString()) { return; }
            }

            // Layout types 2 and 5 get a free-text ID box; CheckLayoutID then keeps it disabled.
            if (batchLayoutType == 2L || batchLayoutType == 5L)
            {
                mibLayoutID.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            }
            else
            {
              
                // Any other type gets a combo of layout IDs filtered on FilterLink. For example,
                // type 3 filters on FilterLink equal to the formatted text "3".
                mibLayoutID.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserDescription, 0, "LU_BatchLayoutID", "", $"FilterLink = {cCommonMethods.FormatVarchar(batchLayoutType.ToString())}"));
            }

            // Recorded after the rebuild so the next call with the same type returns early.
            mibLayoutID.Tag = batchLayoutType.ToString();

            // The new box's enabled state must be set again to match the layout type and the
            // record state.
            CheckLayoutID();
        }

        /// <summary>
        /// 
        /// </summary>
        private void CheckLayoutID()
        {
            // Compares the raw text to "2" and "5", so those two types always leave the layout ID
            // box disabled.
            if (mibLayoutType.InputText == "2" || mibLayoutType.InputText == "5")
            {
                mibLayoutID.EnableControl(false);
            }
            else
            {
                // For other types the box is enabled only in Edit or New state. In Read state this
                // method leaves it as cSetXceedControlsRecordState set it.
                if (MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New)
                {
                    mibLayoutID.EnableControl(true);
                }
            }
        }
        #endregion

        #region Methods : Data Observation
        /// <summary>
        /// 
        /// </summary>
        /// <param name="maintenanceAction"></param>
        /// <returns></returns>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            // Release, Keep, Delete and Verify return their own result; every other action,
            // including any not listed, returns false.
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

                case eMaintenanceAction.Delete:
                    return Delete();

                case eMaintenanceAction.Verify:
                    return Verify();
            }

            return false;
        }
        #endregion        

        #region Methods : Event Handling
        /// <summary>
        /// Turns Enter into a Tab so focus moves to the next input, and the message is still passed
        /// on to the base handler.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // Reacts only to the key-down message for the Enter key; other keys and messages pass
            // straight through.
            if (m.Msg == 0x100 && (Keys)(m.WParam) == Keys.Enter)
            {
                ProcessTabKey(true);
            }

            return base.ProcessKeyPreview(ref m);
        }

        //*--------------------*
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            // Forwards the focused box to the base class's field-focus notification.
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        //*--------------------*
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            IsUpdated = true;
        }

        //*--------------------*
        private void mibLayoutType_MaintenanceInputValueChanged_EventHandler(string value)
        {
            // Marks the form as changed and then rebuilds the layout ID box for the newly chosen
            // type.
            IsUpdated = true;

            SetUpLayoutID();
        }

        //*--------------------*
        private void mibSchedule_MaintenanceInputValueChanged_EventHandler(string value)
        {
            // Marks the form as changed, then sets the day boxes for the chosen schedule and
            // resets their values.
            IsUpdated = true;

            switch(FrequencySchedule)
            {
                // Weekly disables day of month, gives day of week the same enabled state as this
                // work area, and defaults the day to Monday.
                case FrequencyScheduleType.Weekly:
                    mibDayMonth.InputText = "";
                    mibDayMonth.Enabled = false;

                    mibDayWeek.Enabled = Enabled;

                    // The setters overwrite the text just cleared with the enum's integer text, so
                    // the boxes end holding Monday and None rather than empty strings.
                    FrequencyDayOfWeek = FrequencyDayOfWeekType.Monday;
                    FrequencyDayOfMonth = FrequencyDayOfMonthType.None;
                    break;
                // Monthly is the mirror case: day of week is disabled and set to None, and day of
                // month defaults to FirstDay.
                case FrequencyScheduleType.Monthly:
                    mibDayWeek.InputText = "";
                    mibDayWeek.Enabled = false;

                    mibDayMonth.Enabled = Enabled;

                    FrequencyDayOfWeek = FrequencyDayOfWeekType.None;
                    FrequencyDayOfMonth = FrequencyDayOfMonthType.FirstDay;
                    break;
                // Daily, None and any unknown schedule disable both day boxes and set both to
                // None.
                case FrequencyScheduleType.Daily:
                default:
                    mibDayMonth.InputText = "";
                    mibDayWeek.InputText = "";

                    mibDayMonth.Enabled = false;
                    mibDayWeek.Enabled = false;

                    FrequencyDayOfWeek = FrequencyDayOfWeekType.None;
                    FrequencyDayOfMonth = FrequencyDayOfMonthType.None;
                    break;
            }

        }

        //*--------------------*
        private void wbtnMore_Click(object sender, EventArgs e)
        {
            // Replaces the batch folder text with whatever the folder dialog returns.
            mibBatchFolder.InputText = cShowFolderDialog.Execute(MaintenanceElements.CoreController);
        }
        #endregion

        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components only on an explicit Dispose, then lets the base
            // class dispose its own resources.
            if (disposing && (components != null))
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
            this.printDialog1 = new System.Windows.Forms.PrintDialog();

            this.mibUserDescription = new MaintenanceInputBox();
            this.lblUserDescription = new System.Windows.Forms.Label();
            this.mibDayWeek = new MaintenanceInputBox();
            this.lblDayWeek = new System.Windows.Forms.Label();
            this.mibDayMonth = new MaintenanceInputBox();
            this.lblDayOfMonth = new System.Windows.Forms.Label();
            this.mibSchedule = new MaintenanceInputBox();
            this.lblSchedule = new System.Windows.Forms.Label();
            this.mibTime = new MaintenanceInputBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.mibBatchFolder = new MaintenanceInputBox();
            this.lblBatchFolder = new System.Windows.Forms.Label();
            this.mibLayoutType = new MaintenanceInputBox();
            this.lblLayoutType = new System.Windows.Forms.Label();
            this.mibLayoutID = new MaintenanceInputBox();
            this.lblLayoutID = new System.Windows.Forms.Label();
            this.wbtnMore = new Xceed.Editors.WinButton();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;

            // 
            // mibUserDescription
            // 
            this.mibUserDescription.BackColor = System.Drawing.SystemColors.Window;
            this.mibUserDescription.InputText = "";
            this.mibUserDescription.Location = new System.Drawing.Point(188, 22);
            this.mibUserDescription.MaintenanceInputProperty = null;
            this.mibUserDescription.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibUserDescription.MaxLength = 0;
            this.mibUserDescription.Name = "mibUserDescription";
            this.mibUserDescription.Size = new System.Drawing.Size(348, 28);
            this.mibUserDescription.TabIndex = 1;
            this.mibUserDescription.TagText = "";
            // 
            // lblUserDescription
            // 
            this.lblUserDescription.AutoSize = true;
            this.lblUserDescription.Location = new System.Drawing.Point(21, 26);
            this.lblUserDescription.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUserDescription.Name = "lblUserDescription";
            this.lblUserDescription.Size = new System.Drawing.Size(127, 20);
            this.lblUserDescription.TabIndex = 0;
            this.lblUserDescription.Text = "Job Description";
            // 
            // mibDayWeek
            // 
            this.mibDayWeek.BackColor = System.Drawing.SystemColors.Window;
            this.mibDayWeek.InputText = "";
            this.mibDayWeek.Location = new System.Drawing.Point(188, 244);
            this.mibDayWeek.MaintenanceInputProperty = null;
            this.mibDayWeek.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibDayWeek.MaxLength = 0;
            this.mibDayWeek.Name = "mibDayWeek";
            this.mibDayWeek.Size = new System.Drawing.Size(348, 28);
            this.mibDayWeek.TabIndex = 14;
            this.mibDayWeek.TagText = "";
            // 
            // lblDayWeek
            // 
            this.lblDayWeek.AutoSize = true;
            this.lblDayWeek.Location = new System.Drawing.Point(21, 248);
            this.lblDayWeek.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDayWeek.Name = "lblDayWeek";
            this.lblDayWeek.Size = new System.Drawing.Size(100, 20);
            this.lblDayWeek.TabIndex = 13;
            this.lblDayWeek.Text = "Day of Week";
            // 
            // mibDayMonth
            // 
            this.mibDayMonth.BackColor = System.Drawing.SystemColors.Window;
            this.mibDayMonth.InputText = "";
            this.mibDayMonth.Location = new System.Drawing.Point(188, 207);
            this.mibDayMonth.MaintenanceInputProperty = null;
            this.mibDayMonth.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibDayMonth.MaxLength = 0;
            this.mibDayMonth.Name = "mibDayMonth";
            this.mibDayMonth.Size = new System.Drawing.Size(348, 28);
            this.mibDayMonth.TabIndex = 12;
            this.mibDayMonth.TagText = "";
            // 
            // lblDayOfMonth
            // 
            this.lblDayOfMonth.AutoSize = true;
            this.lblDayOfMonth.Location = new System.Drawing.Point(21, 211);
            this.lblDayOfMonth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDayOfMonth.Name = "lblDayOfMonth";
            this.lblDayOfMonth.Size = new System.Drawing.Size(104, 20);
            this.lblDayOfMonth.TabIndex = 11;
            this.lblDayOfMonth.Text = "Day of Month";
            // 
            // mibSchedule
            // 
            this.mibSchedule.BackColor = System.Drawing.SystemColors.Window;
            this.mibSchedule.InputText = "";
            this.mibSchedule.Location = new System.Drawing.Point(188, 170);
            this.mibSchedule.MaintenanceInputProperty = null;
            this.mibSchedule.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibSchedule.MaxLength = 0;
            this.mibSchedule.Name = "mibSchedule";
            this.mibSchedule.Size = new System.Drawing.Size(348, 28);
            this.mibSchedule.TabIndex = 10;
            this.mibSchedule.TagText = "";
            // 
            // lblSchedule
            // 
            this.lblSchedule.AutoSize = true;
            this.lblSchedule.Location = new System.Drawing.Point(21, 174);
            this.lblSchedule.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSchedule.Name = "lblSchedule";
            this.lblSchedule.Size = new System.Drawing.Size(155, 20);
            this.lblSchedule.TabIndex = 9;
            this.lblSchedule.Text = "Frequency Schedule";
            // 
            // mibTime
            // 
            this.mibTime.BackColor = System.Drawing.SystemColors.Window;
            this.mibTime.InputText = "";
            this.mibTime.Location = new System.Drawing.Point(188, 281);
            this.mibTime.MaintenanceInputProperty = null;
            this.mibTime.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibTime.MaxLength = 0;
            this.mibTime.Name = "mibTime";
            this.mibTime.Size = new System.Drawing.Size(348, 28);
            this.mibTime.TabIndex = 16;
            this.mibTime.TagText = "";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(21, 285);
            this.lblTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(114, 20);
            this.lblTime.TabIndex = 15;
            this.lblTime.Text = "Schedule Time";
            // 
            // mibBatchFolder
            // 
            this.mibBatchFolder.BackColor = System.Drawing.SystemColors.Window;
            this.mibBatchFolder.InputText = "";
            this.mibBatchFolder.Location = new System.Drawing.Point(188, 58);
            this.mibBatchFolder.MaintenanceInputProperty = null;
            this.mibBatchFolder.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibBatchFolder.MaxLength = 0;
            this.mibBatchFolder.Name = "mibBatchFolder";
            this.mibBatchFolder.Size = new System.Drawing.Size(348, 28);
            this.mibBatchFolder.TabIndex = 3;
            this.mibBatchFolder.TagText = "";
            // 
            // lblBatchFolder
            // 
            this.lblBatchFolder.AutoSize = true;
            this.lblBatchFolder.Location = new System.Drawing.Point(21, 63);
            this.lblBatchFolder.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBatchFolder.Name = "lblBatchFolder";
            this.lblBatchFolder.Size = new System.Drawing.Size(100, 20);
            this.lblBatchFolder.TabIndex = 2;
            this.lblBatchFolder.Text = "Batch Folder";
            // 
            // mibLayoutType
            // 
            this.mibLayoutType.BackColor = System.Drawing.SystemColors.Window;
            this.mibLayoutType.InputText = "";
            this.mibLayoutType.Location = new System.Drawing.Point(188, 96);
            this.mibLayoutType.MaintenanceInputProperty = null;
            this.mibLayoutType.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibLayoutType.MaxLength = 0;
            this.mibLayoutType.Name = "mibLayoutType";
            this.mibLayoutType.Size = new System.Drawing.Size(348, 28);
            this.mibLayoutType.TabIndex = 6;
            this.mibLayoutType.TagText = "";
            // 
            // lblLayoutType
            // 
            this.lblLayoutType.AutoSize = true;
            this.lblLayoutType.Location = new System.Drawing.Point(21, 100);
            this.lblLayoutType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLayoutType.Name = "lblLayoutType";
            this.lblLayoutType.Size = new System.Drawing.Size(95, 20);
            this.lblLayoutType.TabIndex = 5;
            this.lblLayoutType.Text = "Batch Job Type";
            // 
            // mibLayoutID
            // 
            this.mibLayoutID.BackColor = System.Drawing.SystemColors.Window;
            this.mibLayoutID.InputText = "";
            this.mibLayoutID.Location = new System.Drawing.Point(188, 133);
            this.mibLayoutID.MaintenanceInputProperty = null;
            this.mibLayoutID.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibLayoutID.MaxLength = 0;
            this.mibLayoutID.Name = "mibLayoutID";
            this.mibLayoutID.Size = new System.Drawing.Size(348, 28);
            this.mibLayoutID.TabIndex = 8;
            this.mibLayoutID.TagText = "";
            // 
            // lblLayoutID
            // 
            this.lblLayoutID.AutoSize = true;
            this.lblLayoutID.Location = new System.Drawing.Point(21, 137);
            this.lblLayoutID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLayoutID.Name = "lblLayoutID";
            this.lblLayoutID.Size = new System.Drawing.Size(78, 20);
            this.lblLayoutID.TabIndex = 7;
            this.lblLayoutID.Text = "Batch Job ID";
            // 
            // wbtnMore
            // 
            this.wbtnMore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wbtnMore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wbtnMore.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wbtnMore.Location = new System.Drawing.Point(544, 58);
            this.wbtnMore.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wbtnMore.Margins = new Xceed.Editors.Margins(2, 0, 0, 2);
            this.wbtnMore.Name = "wbtnMore";
            this.wbtnMore.Size = new System.Drawing.Size(30, 31);
            this.wbtnMore.TabIndex = 4;
            this.wbtnMore.Text = "...";
            this.wbtnMore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 63);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Batch Folder";
            // 
            // AutoBatchInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wbtnMore);
            this.Controls.Add(this.mibLayoutID);
            this.Controls.Add(this.lblLayoutID);
            this.Controls.Add(this.mibLayoutType);
            this.Controls.Add(this.lblLayoutType);
            this.Controls.Add(this.label1);

            this.Controls.Add(this.mibBatchFolder);
            this.Controls.Add(this.lblBatchFolder);
            this.Controls.Add(this.mibUserDescription);
            this.Controls.Add(this.lblUserDescription);

            this.Controls.Add(this.mibDayWeek);
            this.Controls.Add(this.lblDayWeek);
            this.Controls.Add(this.mibDayMonth);
            this.Controls.Add(this.lblDayOfMonth);
            this.Controls.Add(this.mibSchedule);
            this.Controls.Add(this.lblSchedule);
            this.Controls.Add(this.mibTime);
            this.Controls.Add(this.lblTime);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "AutoBatchInformation";
            this.Size = new System.Drawing.Size(588, 348);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private PrintDialog printDialog1;
        /// <summary>
        /// Each MaintenanceInputBox is paired with the Label placed to its left; all of them are
        /// created and positioned in InitializeComponent.
        /// </summary>
        private MaintenanceInputBox mibUserDescription;
        private Label lblUserDescription;
        private MaintenanceInputBox mibDayWeek;
        private Label lblDayWeek;
        private MaintenanceInputBox mibDayMonth;
        private Label lblDayOfMonth;
        private MaintenanceInputBox mibSchedule;
        private Label lblSchedule;
        private MaintenanceInputBox mibTime;
        private Label lblTime;
        private MaintenanceInputBox mibBatchFolder;
        private Label lblBatchFolder;
        private MaintenanceInputBox mibLayoutType;
        private Label lblLayoutType;
        private MaintenanceInputBox mibLayoutID;
        private Label lblLayoutID;
        /// <summary>
        /// The "..." button beside the batch folder box opens the folder dialog.
        /// </summary>
        private WinButton wbtnMore;
        private Label label1;

        #endregion

    }
}
