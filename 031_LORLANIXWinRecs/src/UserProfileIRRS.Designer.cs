using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    
    //! Describes the UserProfileIRRS class.
    /*! 
		This is the User Profile IRRS class that is used in the User maintenace class.
	*/
    public class UserProfileIRRS : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        
        #region Private Members

        #region Windows Control Objects
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblShowCompleteMessage;
        private System.Windows.Forms.Label lblCorrect;
        private System.Windows.Forms.Label lblSubmit;
        private System.Windows.Forms.Label lblPrint;
        private System.Windows.Forms.Label lblPurge;
        private System.Windows.Forms.Label lblDelete;
        private System.Windows.Forms.Label lblEdit;
        private System.Windows.Forms.Label lblNew;
        private System.Windows.Forms.Label lblRead;
        private MaintenanceInputBox mibRead;
        private MaintenanceInputBox mibNew;
        private MaintenanceInputBox mibEdit;
        private MaintenanceInputBox mibDelete;
        private MaintenanceInputBox mibPurge;
        private MaintenanceInputBox mibPrint;
        private MaintenanceInputBox mibCreateSubmitFile;
        private MaintenanceInputBox mibCreateCorrectionFile;
        private MaintenanceInputBox mibShowCompleteMessage;
        private MaintenanceInputBox mibSelectAll;
        private System.Windows.Forms.Label label1;
        private MaintenanceInputBox mibEditHistorical;
        private System.Windows.Forms.Label lblEditHistorical;
        private MaintenanceInputBox mibServiceIRRS;
        private System.Windows.Forms.Label lblServiceIRRS;
        private MaintenanceInputBox mibUseDisch;
        private System.Windows.Forms.Label lblUseDisch;
        private MaintenanceInputBox mibUseTrack;
        private System.Windows.Forms.Label lblUseTrack;
        private MaintenanceInputBox mibUseReferral;
        private System.Windows.Forms.Label lblUseReferral;
        private MaintenanceInputBox mibEditSubmit;
        private System.Windows.Forms.Label lblEditS;

        #endregion Windows Control Objects
        #endregion Private Members


        #region Public Members

        //! A constructor for the class.
        /*!
			This is the constructor for the UserProfileIRRS class.
		*/
        public UserProfileIRRS(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            this.MaintenanceElements = maintenanceElements;
            Build();

            // Wire protocols
            mibSelectAll.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibRead.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibNew.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibEdit.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDelete.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPurge.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPrint.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibEditSubmit.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCreateSubmitFile.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCreateCorrectionFile.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibServiceIRRS.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibShowCompleteMessage.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibUseDisch.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibUseTrack.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibUseReferral.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibEditHistorical.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            mibSelectAll.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSelectAll_MaintenanceInputValueChanged);
            mibRead.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibRead_MaintenanceInputValueChanged);
            mibNew.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibEdit.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibDelete.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibPurge.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibPrint.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibEditSubmit.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCreateSubmitFile.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCreateCorrectionFile.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibServiceIRRS.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibShowCompleteMessage.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibUseDisch.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibUseTrack.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibUseReferral.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibEditHistorical.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
        }

        #endregion Public Members

        private IMaintenanceElements MaintenanceElements { get; set; }

        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            mibSelectAll.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibRead.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibNew.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibEdit.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibDelete.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPurge.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPrint.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibEditSubmit.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibCreateSubmitFile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibCreateCorrectionFile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibServiceIRRS.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibShowCompleteMessage.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibUseDisch.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibUseTrack.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibUseReferral.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibEditHistorical.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
        }

        private void SetControlsRecordState(bool enable)
        {
            // If a user is tied to a role, have the permissions be fully readable
            if (cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) > 0)
                enable = false;

            // Update controls.
            cSetXceedControlsRecordState.Execute(this.Controls, enable);
        }

        private void CheckReadAccess()
        {
            if (mibRead.InputText == "1")
            {
                if ((MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New) &&
                     cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) == 0)
                {
                    foreach (Control control in this.Controls)
                    {
                        // Inputboxes
                        if (control is MaintenanceInputBox &&
                            ((MaintenanceInputBox)control).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check)
                        {
                            ((MaintenanceInputBox)control).EnableControl(true);
                        }
                    }
                }

            }
            else
            {
                foreach (Control control in this.Controls)
                {
                    // Inputboxes
                    if (control is MaintenanceInputBox &&
                        ((MaintenanceInputBox)control).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check && 
                        control.Name != "mibRead" &&
                        control.Name != "mibSelectAll")
                    {
                        ((MaintenanceInputBox)control).InputText = "0";
                        ((MaintenanceInputBox)control).EnableControl(false);
                    }
                }
            }
        }

        #region Action Handling

        private bool Release()
        {
            Keep();
            return(false);
        }

        private void Fill()
        {
            cClearXceedControls.Execute(this.Controls);

            mibSelectAll.InputText = MaintenanceElements[((int)eModuleID.CurrentIRRS_01).ToString() + "SelectAll"];
            mibRead.InputText = MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_01).ToString() + "Read"];
            mibNew.InputText = MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_01).ToString() + "New"];
            mibEdit.InputText = MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_01).ToString() + "Edit"];
            mibDelete.InputText = MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_01).ToString() + "Delete"];
            mibPurge.InputText = MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_01).ToString() + "Purge"];
            mibPrint.InputText = MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_01).ToString() + "Print"];
            mibEditSubmit.InputText = MaintenanceElements["EditSubmitIRRS"];
            mibCreateSubmitFile.InputText = MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_01).ToString() + "Submit"];
            mibCreateCorrectionFile.InputText = MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_01).ToString() + "Correct"];
            mibServiceIRRS.InputText = MaintenanceElements["ViewServiceIRRS"];
            mibShowCompleteMessage.InputText = MaintenanceElements["ShowCompleteIRRS"];
            mibUseDisch.InputText = MaintenanceElements["UseDischIRRS"];
            mibUseTrack.InputText = MaintenanceElements["UseTrackIRRS"];
            mibUseReferral.InputText = MaintenanceElements["UseReferralIRRS"];
            mibEditHistorical.InputText = MaintenanceElements["EditHistoricalIRRS"];

            SetControlsRecordState((MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New));
            CheckReadAccess();

            IsUpdated = false;
        }

        private void New()
        {
            cClearXceedControls.Execute(this.Controls);
            SetControlsRecordState(true);
            CheckReadAccess();
        }

        private void Edit()
        {
            SetControlsRecordState(true);
            CheckReadAccess();
        }

        private bool Keep()
        {
            // this User IRRS Security screen should allow users to modify security for the current Module and ALL Submodules
            // therefore when they hit KEEP on this screen, it will default the User MaintenanceElements - Current Module Op, Acc, etc

            MaintenanceElements[((int)eModuleID.CurrentIRRS_01).ToString() + "SelectAll"] = mibSelectAll.InputText;

            //checks
            MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_01).ToString() + "Read"] = mibRead.InputText;
            MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_01).ToString() + "New"] = mibNew.InputText;
            MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_01).ToString() + "Edit"] = mibEdit.InputText;
            MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_01).ToString() + "Delete"] = mibDelete.InputText;
            MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_01).ToString() + "Purge"] = mibPurge.InputText;
            MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_01).ToString() + "Print"] = mibPrint.InputText;
            MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_01).ToString() + "Submit"] = mibCreateSubmitFile.InputText;
            MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_01).ToString() + "Correct"] = mibCreateCorrectionFile.InputText;

            MaintenanceElements["ModuleOperation" + (700001).ToString() + "Read"] = mibRead.InputText;
            MaintenanceElements["ModuleOperation" + (700001).ToString() + "New"] = mibNew.InputText;
            MaintenanceElements["ModuleOperation" + (700001).ToString() + "Edit"] = mibEdit.InputText;
            MaintenanceElements["ModuleOperation" + (700001).ToString() + "Delete"] = mibDelete.InputText;
            MaintenanceElements["ModuleOperation" + (700001).ToString() + "Purge"] = mibPurge.InputText;
            MaintenanceElements["ModuleOperation" + (700001).ToString() + "Print"] = mibPrint.InputText;
            MaintenanceElements["ModuleOperation" + (700001).ToString() + "Submit"] = mibCreateSubmitFile.InputText;
            MaintenanceElements["ModuleOperation" + (700001).ToString() + "Correct"] = mibCreateCorrectionFile.InputText;

            MaintenanceElements["ModuleOperation" + (700002).ToString() + "Read"] = mibRead.InputText;
            MaintenanceElements["ModuleOperation" + (700002).ToString() + "New"] = mibNew.InputText;
            MaintenanceElements["ModuleOperation" + (700002).ToString() + "Edit"] = mibEdit.InputText;
            MaintenanceElements["ModuleOperation" + (700002).ToString() + "Delete"] = mibDelete.InputText;
            MaintenanceElements["ModuleOperation" + (700002).ToString() + "Purge"] = mibPurge.InputText;
            MaintenanceElements["ModuleOperation" + (700002).ToString() + "Print"] = mibPrint.InputText;
            MaintenanceElements["ModuleOperation" + (700002).ToString() + "Submit"] = mibCreateSubmitFile.InputText;
            MaintenanceElements["ModuleOperation" + (700002).ToString() + "Correct"] = mibCreateCorrectionFile.InputText;

            MaintenanceElements["ModuleOperation" + (700003).ToString() + "Read"] = mibRead.InputText;
            MaintenanceElements["ModuleOperation" + (700003).ToString() + "New"] = mibNew.InputText;
            MaintenanceElements["ModuleOperation" + (700003).ToString() + "Edit"] = mibEdit.InputText;
            MaintenanceElements["ModuleOperation" + (700003).ToString() + "Delete"] = mibDelete.InputText;
            MaintenanceElements["ModuleOperation" + (700003).ToString() + "Purge"] = mibPurge.InputText;
            MaintenanceElements["ModuleOperation" + (700003).ToString() + "Print"] = mibPrint.InputText;
            MaintenanceElements["ModuleOperation" + (700003).ToString() + "Submit"] = mibCreateSubmitFile.InputText;
            MaintenanceElements["ModuleOperation" + (700003).ToString() + "Correct"] = mibCreateCorrectionFile.InputText;


            MaintenanceElements["UseDischIRRS"] = mibUseDisch.InputText;
            if (MaintenanceElements["UseDischIRRS"] == "1")
            {
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_05).ToString() + "Read"] = mibRead.InputText;
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_05).ToString() + "New"] = mibNew.InputText;
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_05).ToString() + "Edit"] = mibEdit.InputText;
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_05).ToString() + "Delete"] = mibDelete.InputText;
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_05).ToString() + "Purge"] = mibPurge.InputText;
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_05).ToString() + "Print"] = mibPrint.InputText;
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_05).ToString() + "Submit"] = mibCreateSubmitFile.InputText;
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_05).ToString() + "Correct"] = mibCreateCorrectionFile.InputText; 
            }
            else
            {
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_05).ToString() + "Read"] = "0";
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_05).ToString() + "New"] = "0";
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_05).ToString() + "Edit"] = "0";
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_05).ToString() + "Delete"] = "0";
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_05).ToString() + "Purge"] = "0";
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_05).ToString() + "Print"] = "0";
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_05).ToString() + "Submit"] = "0";
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_05).ToString() + "Correct"] = "0";
            }

            MaintenanceElements["UseTrackIRRS"] = mibUseTrack.InputText;
            if (MaintenanceElements["UseTrackIRRS"] == "1")
            {
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_06).ToString() + "Read"] = mibRead.InputText;
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_06).ToString() + "New"] = mibNew.InputText;
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_06).ToString() + "Edit"] = mibEdit.InputText;
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_06).ToString() + "Delete"] = mibDelete.InputText;
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_06).ToString() + "Purge"] = mibPurge.InputText;
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_06).ToString() + "Print"] = mibPrint.InputText;
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_06).ToString() + "Submit"] = mibCreateSubmitFile.InputText;
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_06).ToString() + "Correct"] = mibCreateCorrectionFile.InputText;
            }
            else
            {
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_06).ToString() + "Read"] = "0";
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_06).ToString() + "New"] = "0";
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_06).ToString() + "Edit"] = "0";
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_06).ToString() + "Delete"] = "0";
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_06).ToString() + "Purge"] = "0";
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_06).ToString() + "Print"] = "0";
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_06).ToString() + "Submit"] = "0";
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_06).ToString() + "Correct"] = "0";
            }

            MaintenanceElements["UseReferralIRRS"] = mibUseReferral.InputText;
            if (MaintenanceElements["UseReferralIRRS"] == "1")
            {
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_0R).ToString() + "Read"] = mibRead.InputText;
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_0R).ToString() + "New"] = mibNew.InputText;
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_0R).ToString() + "Edit"] = mibEdit.InputText;
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_0R).ToString() + "Delete"] = mibDelete.InputText;
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_0R).ToString() + "Purge"] = mibPurge.InputText;
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_0R).ToString() + "Print"] = mibPrint.InputText;
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_0R).ToString() + "Submit"] = mibCreateSubmitFile.InputText;
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_0R).ToString() + "Correct"] = mibCreateCorrectionFile.InputText;
            }
            else
            {
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_0R).ToString() + "Read"] = "0";
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_0R).ToString() + "New"] = "0";
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_0R).ToString() + "Edit"] = "0";
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_0R).ToString() + "Delete"] = "0";
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_0R).ToString() + "Purge"] = "0";
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_0R).ToString() + "Print"] = "0";
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_0R).ToString() + "Submit"] = "0";
                MaintenanceElements["ModuleOperation" + ((int)eModuleID.CurrentIRRS_0R).ToString() + "Correct"] = "0";
            }

            MaintenanceElements["EditSubmitIRRS"] = mibEditSubmit.InputText;
            MaintenanceElements["ViewServiceIRRS"] = mibServiceIRRS.InputText;
            MaintenanceElements["ShowCompleteIRRS"] = mibShowCompleteMessage.InputText;
            MaintenanceElements["EditHistoricalIRRS"] = mibEditHistorical.InputText;

            return true;
        }

        private void Cancel()
        {
            // Same as fill
            Fill();
        }

		#endregion Action Handling

        // Public implemented members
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

                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "User", null);
                    break;

                case eMaintenanceAction.Verify:
                    return true;

            }

            return false;
        }

        #region Form Control events

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // Change the carriage return in Preview, so that the default carriage return (which will first go to
            // the Text controls, before going to the Lookup control)

            if (m.Msg == 256 && (int)m.WParam == 13)
            {
                this.ProcessTabKey(true);
            }

            return base.ProcessKeyPreview(ref m);
        }

        #endregion Form Control events

        
        #region Control events

        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            IsUpdated = true;
        }

        #endregion Control events

        private void mibSelectAll_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            if (mibSelectAll.InputText == "1")
            {
                mibRead.InputText = "1";
                mibNew.InputText = "1";
                mibEdit.InputText = "1";
                mibDelete.InputText = "1";
                mibPurge.InputText = "1";
                mibPrint.InputText = "1";
                mibEditSubmit.InputText = "1";
                mibCreateSubmitFile.InputText = "1";
                mibCreateCorrectionFile.InputText = "1";
                mibShowCompleteMessage.InputText = "1";
                mibEditHistorical.InputText = "1";
            }
        }

        private void mibRead_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            CheckReadAccess();
        }

        #region Windows Form Designer generated code

        //! Clean up any resources being used.
        /*!
			\param disposing True if managed resources should be disposed, otherwise false.

			\returns void
		*/
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        //! Required method for designer support
        /*!
			\param none.

			\returns void
		*/
        private void InitializeComponent()
        {
            this.lblShowCompleteMessage = new System.Windows.Forms.Label();
            this.lblCorrect = new System.Windows.Forms.Label();
            this.lblSubmit = new System.Windows.Forms.Label();
            this.lblPrint = new System.Windows.Forms.Label();
            this.lblPurge = new System.Windows.Forms.Label();
            this.lblDelete = new System.Windows.Forms.Label();
            this.lblEdit = new System.Windows.Forms.Label();
            this.lblNew = new System.Windows.Forms.Label();
            this.lblRead = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.mibSelectAll = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibShowCompleteMessage = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibCreateCorrectionFile = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibCreateSubmitFile = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPrint = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPurge = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibDelete = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibEdit = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibNew = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibRead = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibEditHistorical = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblEditHistorical = new System.Windows.Forms.Label();
            this.mibServiceIRRS = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblServiceIRRS = new System.Windows.Forms.Label();
            this.mibUseDisch = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblUseDisch = new System.Windows.Forms.Label();
            this.mibUseTrack = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblUseTrack = new System.Windows.Forms.Label();
            this.mibUseReferral = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblUseReferral = new System.Windows.Forms.Label();
            this.mibEditSubmit = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblEditS = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblShowCompleteMessage
            // 
            this.lblShowCompleteMessage.AutoSize = true;
            this.lblShowCompleteMessage.Location = new System.Drawing.Point(12, 260);
            this.lblShowCompleteMessage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblShowCompleteMessage.Name = "lblShowCompleteMessage";
            this.lblShowCompleteMessage.Size = new System.Drawing.Size(140, 15);
            this.lblShowCompleteMessage.TabIndex = 20;
            this.lblShowCompleteMessage.Text = "Show Complete Message";
            // 
            // lblCorrect
            // 
            this.lblCorrect.AutoSize = true;
            this.lblCorrect.Location = new System.Drawing.Point(12, 237);
            this.lblCorrect.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCorrect.Name = "lblCorrect";
            this.lblCorrect.Size = new System.Drawing.Size(144, 15);
            this.lblCorrect.TabIndex = 18;
            this.lblCorrect.Text = "Show Correction Message";
            // 
            // lblSubmit
            // 
            this.lblSubmit.AutoSize = true;
            this.lblSubmit.Location = new System.Drawing.Point(12, 214);
            this.lblSubmit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSubmit.Name = "lblSubmit";
            this.lblSubmit.Size = new System.Drawing.Size(126, 15);
            this.lblSubmit.TabIndex = 16;
            this.lblSubmit.Text = "Show Submit Message";
            // 
            // lblPrint
            // 
            this.lblPrint.AutoSize = true;
            this.lblPrint.Location = new System.Drawing.Point(12, 162);
            this.lblPrint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(32, 15);
            this.lblPrint.TabIndex = 12;
            this.lblPrint.Text = "Print";
            // 
            // lblPurge
            // 
            this.lblPurge.AutoSize = true;
            this.lblPurge.Location = new System.Drawing.Point(12, 138);
            this.lblPurge.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPurge.Name = "lblPurge";
            this.lblPurge.Size = new System.Drawing.Size(38, 15);
            this.lblPurge.TabIndex = 10;
            this.lblPurge.Text = "Purge";
            // 
            // lblDelete
            // 
            this.lblDelete.AutoSize = true;
            this.lblDelete.Location = new System.Drawing.Point(12, 115);
            this.lblDelete.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Size = new System.Drawing.Size(40, 15);
            this.lblDelete.TabIndex = 8;
            this.lblDelete.Text = "Delete";
            // 
            // lblEdit
            // 
            this.lblEdit.AutoSize = true;
            this.lblEdit.Location = new System.Drawing.Point(12, 92);
            this.lblEdit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEdit.Name = "lblEdit";
            this.lblEdit.Size = new System.Drawing.Size(27, 15);
            this.lblEdit.TabIndex = 6;
            this.lblEdit.Text = "Edit";
            // 
            // lblNew
            // 
            this.lblNew.AutoSize = true;
            this.lblNew.Location = new System.Drawing.Point(12, 69);
            this.lblNew.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(31, 15);
            this.lblNew.TabIndex = 4;
            this.lblNew.Text = "New";
            // 
            // lblRead
            // 
            this.lblRead.AutoSize = true;
            this.lblRead.Location = new System.Drawing.Point(12, 46);
            this.lblRead.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRead.Name = "lblRead";
            this.lblRead.Size = new System.Drawing.Size(33, 15);
            this.lblRead.TabIndex = 2;
            this.lblRead.Text = "Read";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 23);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select All";
            // 
            // mibSelectAll
            // 
            this.mibSelectAll.BackColor = System.Drawing.SystemColors.Window;
            this.mibSelectAll.InputText = "";
            this.mibSelectAll.Location = new System.Drawing.Point(187, 23);
            this.mibSelectAll.MaintenanceInputProperty = null;
            this.mibSelectAll.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibSelectAll.MaxLength = 0;
            this.mibSelectAll.Name = "mibSelectAll";
            this.mibSelectAll.Size = new System.Drawing.Size(18, 14);
            this.mibSelectAll.TabIndex = 1;
            this.mibSelectAll.TagText = "";
            // 
            // mibShowCompleteMessage
            // 
            this.mibShowCompleteMessage.BackColor = System.Drawing.SystemColors.Window;
            this.mibShowCompleteMessage.InputText = "";
            this.mibShowCompleteMessage.Location = new System.Drawing.Point(187, 260);
            this.mibShowCompleteMessage.MaintenanceInputProperty = null;
            this.mibShowCompleteMessage.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibShowCompleteMessage.MaxLength = 0;
            this.mibShowCompleteMessage.Name = "mibShowCompleteMessage";
            this.mibShowCompleteMessage.Size = new System.Drawing.Size(18, 14);
            this.mibShowCompleteMessage.TabIndex = 21;
            this.mibShowCompleteMessage.TagText = "";
            // 
            // mibCreateCorrectionFile
            // 
            this.mibCreateCorrectionFile.BackColor = System.Drawing.SystemColors.Window;
            this.mibCreateCorrectionFile.InputText = "";
            this.mibCreateCorrectionFile.Location = new System.Drawing.Point(187, 237);
            this.mibCreateCorrectionFile.MaintenanceInputProperty = null;
            this.mibCreateCorrectionFile.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibCreateCorrectionFile.MaxLength = 0;
            this.mibCreateCorrectionFile.Name = "mibCreateCorrectionFile";
            this.mibCreateCorrectionFile.Size = new System.Drawing.Size(18, 14);
            this.mibCreateCorrectionFile.TabIndex = 19;
            this.mibCreateCorrectionFile.TagText = "";
            // 
            // mibCreateSubmitFile
            // 
            this.mibCreateSubmitFile.BackColor = System.Drawing.SystemColors.Window;
            this.mibCreateSubmitFile.InputText = "";
            this.mibCreateSubmitFile.Location = new System.Drawing.Point(187, 214);
            this.mibCreateSubmitFile.MaintenanceInputProperty = null;
            this.mibCreateSubmitFile.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibCreateSubmitFile.MaxLength = 0;
            this.mibCreateSubmitFile.Name = "mibCreateSubmitFile";
            this.mibCreateSubmitFile.Size = new System.Drawing.Size(18, 14);
            this.mibCreateSubmitFile.TabIndex = 17;
            this.mibCreateSubmitFile.TagText = "";
            // 
            // mibPrint
            // 
            this.mibPrint.BackColor = System.Drawing.SystemColors.Window;
            this.mibPrint.InputText = "";
            this.mibPrint.Location = new System.Drawing.Point(187, 162);
            this.mibPrint.MaintenanceInputProperty = null;
            this.mibPrint.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibPrint.MaxLength = 0;
            this.mibPrint.Name = "mibPrint";
            this.mibPrint.Size = new System.Drawing.Size(18, 14);
            this.mibPrint.TabIndex = 13;
            this.mibPrint.TagText = "";
            // 
            // mibPurge
            // 
            this.mibPurge.BackColor = System.Drawing.SystemColors.Window;
            this.mibPurge.InputText = "";
            this.mibPurge.Location = new System.Drawing.Point(187, 138);
            this.mibPurge.MaintenanceInputProperty = null;
            this.mibPurge.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibPurge.MaxLength = 0;
            this.mibPurge.Name = "mibPurge";
            this.mibPurge.Size = new System.Drawing.Size(18, 14);
            this.mibPurge.TabIndex = 11;
            this.mibPurge.TagText = "";
            // 
            // mibDelete
            // 
            this.mibDelete.BackColor = System.Drawing.SystemColors.Window;
            this.mibDelete.InputText = "";
            this.mibDelete.Location = new System.Drawing.Point(187, 115);
            this.mibDelete.MaintenanceInputProperty = null;
            this.mibDelete.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibDelete.MaxLength = 0;
            this.mibDelete.Name = "mibDelete";
            this.mibDelete.Size = new System.Drawing.Size(18, 14);
            this.mibDelete.TabIndex = 9;
            this.mibDelete.TagText = "";
            // 
            // mibEdit
            // 
            this.mibEdit.BackColor = System.Drawing.SystemColors.Window;
            this.mibEdit.InputText = "";
            this.mibEdit.Location = new System.Drawing.Point(187, 92);
            this.mibEdit.MaintenanceInputProperty = null;
            this.mibEdit.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibEdit.MaxLength = 0;
            this.mibEdit.Name = "mibEdit";
            this.mibEdit.Size = new System.Drawing.Size(18, 14);
            this.mibEdit.TabIndex = 7;
            this.mibEdit.TagText = "";
            // 
            // mibNew
            // 
            this.mibNew.BackColor = System.Drawing.SystemColors.Window;
            this.mibNew.InputText = "";
            this.mibNew.Location = new System.Drawing.Point(187, 69);
            this.mibNew.MaintenanceInputProperty = null;
            this.mibNew.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibNew.MaxLength = 0;
            this.mibNew.Name = "mibNew";
            this.mibNew.Size = new System.Drawing.Size(18, 14);
            this.mibNew.TabIndex = 5;
            this.mibNew.TagText = "";
            // 
            // mibRead
            // 
            this.mibRead.BackColor = System.Drawing.SystemColors.Window;
            this.mibRead.InputText = "";
            this.mibRead.Location = new System.Drawing.Point(187, 46);
            this.mibRead.MaintenanceInputProperty = null;
            this.mibRead.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibRead.MaxLength = 0;
            this.mibRead.Name = "mibRead";
            this.mibRead.Size = new System.Drawing.Size(18, 14);
            this.mibRead.TabIndex = 3;
            this.mibRead.TagText = "";
            // 
            // mibEditHistorical
            // 
            this.mibEditHistorical.BackColor = System.Drawing.SystemColors.Window;
            this.mibEditHistorical.InputText = "";
            this.mibEditHistorical.Location = new System.Drawing.Point(187, 390);
            this.mibEditHistorical.MaintenanceInputProperty = null;
            this.mibEditHistorical.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibEditHistorical.MaxLength = 0;
            this.mibEditHistorical.Name = "mibEditHistorical";
            this.mibEditHistorical.Size = new System.Drawing.Size(18, 14);
            this.mibEditHistorical.TabIndex = 33;
            this.mibEditHistorical.TagText = "";
            // 
            // lblEditHistorical
            // 
            this.lblEditHistorical.AutoSize = true;
            this.lblEditHistorical.Location = new System.Drawing.Point(12, 390);
            this.lblEditHistorical.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEditHistorical.Name = "lblEditHistorical";
            this.lblEditHistorical.Size = new System.Drawing.Size(133, 15);
            this.lblEditHistorical.TabIndex = 32;
            this.lblEditHistorical.Text = "Edit Historical (no edits)";
            // 
            // mibServiceIRRS
            // 
            this.mibServiceIRRS.BackColor = System.Drawing.SystemColors.Window;
            this.mibServiceIRRS.InputText = "";
            this.mibServiceIRRS.Location = new System.Drawing.Point(187, 286);
            this.mibServiceIRRS.MaintenanceInputProperty = null;
            this.mibServiceIRRS.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibServiceIRRS.MaxLength = 0;
            this.mibServiceIRRS.Name = "mibServiceIRRS";
            this.mibServiceIRRS.Size = new System.Drawing.Size(18, 14);
            this.mibServiceIRRS.TabIndex = 23;
            this.mibServiceIRRS.TagText = "";
            // 
            // lblServiceIRRS
            // 
            this.lblServiceIRRS.AutoSize = true;
            this.lblServiceIRRS.Location = new System.Drawing.Point(12, 286);
            this.lblServiceIRRS.Name = "lblServiceIRRS";
            this.lblServiceIRRS.Size = new System.Drawing.Size(130, 15);
            this.lblServiceIRRS.TabIndex = 22;
            this.lblServiceIRRS.Text = "Use IRRS Service Viewer";
            // 
            // mibUseDisch
            // 
            this.mibUseDisch.BackColor = System.Drawing.SystemColors.Window;
            this.mibUseDisch.InputText = "";
            this.mibUseDisch.Location = new System.Drawing.Point(187, 312);
            this.mibUseDisch.MaintenanceInputProperty = null;
            this.mibUseDisch.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibUseDisch.MaxLength = 0;
            this.mibUseDisch.Name = "mibUseDisch";
            this.mibUseDisch.Size = new System.Drawing.Size(18, 14);
            this.mibUseDisch.TabIndex = 27;
            this.mibUseDisch.TagText = "";
            // 
            // lblUseDisch
            // 
            this.lblUseDisch.AutoSize = true;
            this.lblUseDisch.Location = new System.Drawing.Point(12, 310);
            this.lblUseDisch.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUseDisch.Name = "lblUseDisch";
            this.lblUseDisch.Size = new System.Drawing.Size(146, 15);
            this.lblUseDisch.TabIndex = 26;
            this.lblUseDisch.Text = "Use Discharge Assessment";
            // 
            // mibUseTrack
            // 
            this.mibUseTrack.BackColor = System.Drawing.SystemColors.Window;
            this.mibUseTrack.InputText = "";
            this.mibUseTrack.Location = new System.Drawing.Point(188, 338);
            this.mibUseTrack.MaintenanceInputProperty = null;
            this.mibUseTrack.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibUseTrack.MaxLength = 0;
            this.mibUseTrack.Name = "mibUseTrack";
            this.mibUseTrack.Size = new System.Drawing.Size(18, 14);
            this.mibUseTrack.TabIndex = 29;
            this.mibUseTrack.TagText = "";
            // 
            // lblUseTrack
            // 
            this.lblUseTrack.AutoSize = true;
            this.lblUseTrack.Location = new System.Drawing.Point(13, 336);
            this.lblUseTrack.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUseTrack.Name = "lblUseTrack";
            this.lblUseTrack.Size = new System.Drawing.Size(139, 15);
            this.lblUseTrack.TabIndex = 28;
            this.lblUseTrack.Text = "Use Tracking Assessment";
            // 
            // mibUseReferral
            // 
            this.mibUseReferral.BackColor = System.Drawing.SystemColors.Window;
            this.mibUseReferral.InputText = "";
            this.mibUseReferral.Location = new System.Drawing.Point(188, 364);
            this.mibUseReferral.MaintenanceInputProperty = null;
            this.mibUseReferral.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibUseReferral.MaxLength = 0;
            this.mibUseReferral.Name = "mibUseReferral";
            this.mibUseReferral.Size = new System.Drawing.Size(18, 14);
            this.mibUseReferral.TabIndex = 31;
            this.mibUseReferral.TagText = "";
            // 
            // lblUseReferral
            // 
            this.lblUseReferral.AutoSize = true;
            this.lblUseReferral.Location = new System.Drawing.Point(13, 362);
            this.lblUseReferral.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUseReferral.Name = "lblUseReferral";
            this.lblUseReferral.Size = new System.Drawing.Size(134, 15);
            this.lblUseReferral.TabIndex = 30;
            this.lblUseReferral.Text = "Use Referral Assessment";
            // 
            // mibEditSubmit
            // 
            this.mibEditSubmit.BackColor = System.Drawing.SystemColors.Window;
            this.mibEditSubmit.InputText = "";
            this.mibEditSubmit.Location = new System.Drawing.Point(187, 188);
            this.mibEditSubmit.MaintenanceInputProperty = null;
            this.mibEditSubmit.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibEditSubmit.MaxLength = 0;
            this.mibEditSubmit.Name = "mibEditSubmit";
            this.mibEditSubmit.Size = new System.Drawing.Size(18, 14);
            this.mibEditSubmit.TabIndex = 15;
            this.mibEditSubmit.TagText = "";
            // 
            // lblEditS
            // 
            this.lblEditS.AutoSize = true;
            this.lblEditS.Location = new System.Drawing.Point(12, 188);
            this.lblEditS.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEditS.Name = "lblEditS";
            this.lblEditS.Size = new System.Drawing.Size(100, 15);
            this.lblEditS.TabIndex = 14;
            this.lblEditS.Text = "Edit After Submit ";
            // 
            // UserProfileIRRS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.mibEditSubmit);
            this.Controls.Add(this.lblEditS);
            this.Controls.Add(this.mibUseReferral);
            this.Controls.Add(this.lblUseReferral);
            this.Controls.Add(this.mibUseTrack);
            this.Controls.Add(this.lblUseTrack);
            this.Controls.Add(this.mibUseDisch);
            this.Controls.Add(this.lblUseDisch);
            this.Controls.Add(this.mibServiceIRRS);
            this.Controls.Add(this.lblServiceIRRS);
            this.Controls.Add(this.mibEditHistorical);
            this.Controls.Add(this.lblEditHistorical);
            this.Controls.Add(this.mibSelectAll);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mibShowCompleteMessage);
            this.Controls.Add(this.mibCreateCorrectionFile);
            this.Controls.Add(this.mibCreateSubmitFile);
            this.Controls.Add(this.mibPrint);
            this.Controls.Add(this.mibPurge);
            this.Controls.Add(this.mibDelete);
            this.Controls.Add(this.mibEdit);
            this.Controls.Add(this.mibNew);
            this.Controls.Add(this.mibRead);
            this.Controls.Add(this.lblPrint);
            this.Controls.Add(this.lblPurge);
            this.Controls.Add(this.lblDelete);
            this.Controls.Add(this.lblEdit);
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.lblRead);
            this.Controls.Add(this.lblCorrect);
            this.Controls.Add(this.lblSubmit);
            this.Controls.Add(this.lblShowCompleteMessage);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "UserProfileIRRS";
            this.Size = new System.Drawing.Size(342, 432);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion	
	}
}
