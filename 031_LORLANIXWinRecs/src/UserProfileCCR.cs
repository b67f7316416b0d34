using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// User profile, CCR module rights (cUserProfileElements, work area UserCCR): the module
    /// operations (Read, New, Edit, Delete, Purge, Print, Submit, Correct) the elements load and save
    /// for eModuleID.CurrentCCR, with Select All. Declared nowhere: written from its caller and its
    /// siblings (UserProfileNACRS0: the same boxes and rules for one module).
    /// </summary>
    public class UserProfileCCR : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        private static readonly string[] Operations = { "Read", "New", "Edit", "Delete", "Purge", "Print", "Submit", "Correct" };
        private static readonly string[] Labels = { "Read", "New", "Edit", "Delete", "Purge", "Print", "Create Submit File", "Create Correction File" };

        private readonly MaintenanceInputBox mibSelectAll;
        private readonly MaintenanceInputBox[] mibOperations = new MaintenanceInputBox[Operations.Length];

        public UserProfileCCR(IMaintenanceElements maintenanceElements) : this(maintenanceElements, (long)eModuleID.CurrentCCR)
        {
        }

        /// <summary>
        /// The boxes show the first module's rights; Keep writes them to every module given.
        /// </summary>
        protected UserProfileCCR(IMaintenanceElements maintenanceElements, params long[] moduleIDs)
        {
            MaintenanceElements = maintenanceElements;
            ModuleIDs = moduleIDs;

            mibSelectAll = AddCheckBox("mibSelectAll", "Select All", 0);
            for (int i = 0; i < Operations.Length; i++)
            {
                mibOperations[i] = AddCheckBox("mib" + Operations[i], Labels[i], i + 1);
                mibOperations[i].MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            }
            mibRead.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibRead_MaintenanceInputValueChanged);
            mibSelectAll.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSelectAll_MaintenanceInputValueChanged);

            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;
        }

        private IMaintenanceElements MaintenanceElements { get; set; }

        private long[] ModuleIDs { get; set; }

        private MaintenanceInputBox mibRead
        {
            get { return mibOperations[0]; }
        }

        private MaintenanceInputBox AddCheckBox(string name, string label, int row)
        {
            MaintenanceInputBox box = new MaintenanceInputBox { Name = name, Location = new Point(166, 20 + row * 24), Size = new Size(15, 12), TabIndex = row };
            box.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            box.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            Controls.Add(new Label { Text = label, Location = new Point(20, 18 + row * 24), AutoSize = true });
            Controls.Add(box);
            return box;
        }

        private void SetControlsRecordState(bool enable)
        {
            // A user with a role has the role's rights: the boxes stay locked.
            if (cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) > 0)
            {
                enable = false;
            }

            cSetXceedControlsRecordState.Execute(Controls, enable);
        }

        /// <summary>
        /// Without Read every other right is cleared and locked (Select All and Read stay).
        /// </summary>
        private void CheckReadAccess()
        {
            if (mibRead.InputText == "1")
            {
                if ((MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New) &&
                    cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) == 0)
                {
                    foreach (MaintenanceInputBox box in mibOperations)
                    {
                        box.EnableControl(true);
                    }
                }
            }
            else
            {
                for (int i = 1; i < mibOperations.Length; i++)
                {
                    mibOperations[i].InputText = "0";
                    mibOperations[i].EnableControl(false);
                }
            }
        }

        private void Fill()
        {
            cClearXceedControls.Execute(Controls);
            mibSelectAll.InputText = MaintenanceElements[ModuleIDs[0].ToString() + "SelectAll"];
            for (int i = 0; i < Operations.Length; i++)
            {
                mibOperations[i].InputText = MaintenanceElements["ModuleOperation" + ModuleIDs[0].ToString() + Operations[i]];
            }
            SetControlsRecordState(MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);
            CheckReadAccess();
            IsUpdated = false;
        }

        private bool Keep()
        {
            foreach (long moduleID in ModuleIDs)
            {
                MaintenanceElements[moduleID.ToString() + "SelectAll"] = mibSelectAll.InputText;
                for (int i = 0; i < Operations.Length; i++)
                {
                    MaintenanceElements["ModuleOperation" + moduleID.ToString() + Operations[i]] = mibOperations[i].InputText;
                }
            }
            return true;
        }

        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:
                    Keep();
                    return false;
                case eMaintenanceAction.Fill:
                case eMaintenanceAction.Cancel:
                    Fill();
                    break;
                case eMaintenanceAction.New:
                    cClearXceedControls.Execute(Controls);
                    SetControlsRecordState(true);
                    CheckReadAccess();
                    break;
                case eMaintenanceAction.Edit:
                    SetControlsRecordState(true);
                    CheckReadAccess();
                    break;
                case eMaintenanceAction.Keep:
                    return Keep();
                case eMaintenanceAction.Print:
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "User", null);
                    break;
                case eMaintenanceAction.Verify:
                    return true;
            }
            return false;
        }

        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            IsUpdated = true;
        }

        private void mibSelectAll_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            if (mibSelectAll.InputText == "1")
            {
                foreach (MaintenanceInputBox box in mibOperations)
                {
                    box.InputText = "1";
                }
            }
        }

        private void mibRead_MaintenanceInputValueChanged(string value)
        {
            CheckReadAccess();
        }
    }

    /// <summary>
    /// User profile, CCRS (MDS) module rights (work area UserMDS): one set of rights for every CCRS
    /// assessment module the elements save (shown from CurrentCCRS_0A).
    /// </summary>
    public class UserProfileCCRS : UserProfileCCR
    {
        public UserProfileCCRS(IMaintenanceElements maintenanceElements)
            : base(maintenanceElements,
                   (long)eModuleID.CurrentCCRS_0A, (long)eModuleID.CurrentCCRS_01, (long)eModuleID.CurrentCCRS_02, (long)eModuleID.CurrentCCRS_03,
                   (long)eModuleID.CurrentCCRS_05, (long)eModuleID.CurrentCCRS_06, (long)eModuleID.CurrentCCRS_07, (long)eModuleID.CurrentCCRS_08,
                   (long)eModuleID.CurrentCCRS_09, (long)eModuleID.CurrentCCRS_17)
        {
        }
    }
}
