/*
 * Lets a user choose a module type, list the stored profiles of that type, then create, pick,
 * edit, save or delete one. Build must run first: it stores the core controller, fills the type
 * combo and creates the record history window. Picking a type rebuilds the profile list and calls
 * LoadModule, which replaces the shared Module and hosts its sub-tool window. The list's create,
 * select and delete events then drive that one Module through the cRecord* commands. Save copies
 * the typed name into a type-specific field, verifies, saves and updates the list.
 */
using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public partial class AbstractProfile : UserControl
    {
        #region Properties

        /// <summary>
        /// Null until Build runs; the type, select and save paths all dereference it, so Build must
        /// come before any user action.
        /// </summary>
        private ICoreController CoreController { get; set; }

        private eModuleType ModuleType { get; set; }

        private IModule Module { get; set; }

        private RecordHistoryToolWindow recordHistory { get; set; }

        /// <summary>
        /// False while no module has been loaded, which lets SaveChanges skip the prompt before the
        /// first type is picked.
        /// </summary>
        public bool IsUpdateValue
        {
            get
            {
                return Module?.IsUpdateValue ?? false;
            }
        }

        #endregion

        public AbstractProfile()
        {
            InitializeComponent();

            CoreController = null;
            ModuleType = eModuleType.None;
            Module = null;

            // The name box and Save stay disabled until a profile is created or selected, so Save
            // cannot run against a module holding no record.
            txtProfileName.Enabled = false;
            btnSave.Enabled = false;
            btnSave.Text = "Save [F7]";
            btnSave.AccessibleName = "Save [F7]";

            this.moduleComboListVisit1.ModuleComboSelectType += new ModuleComboSelectTypeEvent(this.moduleComboListVisit1_ModuleComboSelectType);
            this.abstractProfileList1.AbstractProfileCreate += new AbstractProfileCreateEvent(this.abstractProfileList1_AbstractProfileCreate);
            this.abstractProfileList1.AbstractProfileSelect += new AbstractProfileSelectEvent(this.abstractProfileList1_AbstractProfileSelect);
            this.abstractProfileList1.AbstractProfileDelete += new AbstractProfileDeleteEvent(this.abstractProfileList1_AbstractProfileDelete);

            this.btnSave.Click += new EventHandler(this.btnSave_Click);
        }

        /// <summary>
        /// The combo is built in type mode with no module id. BuildUpdateHistory must run here
        /// because LoadModule calls RemoveSubTool and CreateSubTool on recordHistory.
        /// </summary>
        public void Build(ICoreController coreController)
        {
            CoreController = coreController;

            moduleComboListVisit1.Build(coreController, eModuleComboListType.Type, eModuleID.None);

            BuildUpdateHistory();
        }

        /// <summary>
        /// Starts a new record on the current Module with all three keys zero. It then runs a full
        /// verify without showing messages and opens the empty name box for typing.
        /// </summary>
        public void New()
        {
            cRecordNew.Execute(CoreController, Module, false, 0L, 0L, 0L);
            cRecordVerify.Execute(Module, eVerifyLevel.Full, eShowMessageStatus.Skip);

            txtProfileName.Text = "";
            txtProfileName.Enabled = true;
            btnSave.Enabled = true;
        }

        public bool Save()
        {
            // Stops the save before anything else runs when no module is loaded or the name is
            // blank.
            if (!SetProfileNameModule())
            {
                return false;
            }

            Module.Messages.MakeFreshMessagesStale();

            IVerifyType verifyType = cRecordVerify.Execute(Module, eVerifyLevel.Save, eShowMessageStatus.Skip);
            // Only a critical result of either check stops the save (nothing is written): a profile
            // holds none of a record's own values (chart, patient, dates), so the record's errors
            // on them do not, and its one required value, the name, is checked above.
            if (verifyType.VerifyTypeSystem == eVerifyType.Critical || verifyType.VerifyTypeEMT == eVerifyType.Critical)
            {
                cInvalidRequiredFields.Execute();

                return false;
            }

            // Whatever saved returns, the record is put back into edit and the list receives the
            // record key and the typed name.
            bool saved = cRecordSave.Execute(Module);
            cRecordEdit.Execute(Module, eShowMessageStatus.Skip);

            abstractProfileList1.SaveUpdate(Module.ModuleDataAccess.RecordKey, txtProfileName.Text);
            return saved;
        }

        public void Delete()
        {
            abstractProfileList1.OnAbstractProfileDeleteEvent();
        }

        private void BuildUpdateHistory()
        {
            // Created once per Build and docked into the second panel of spcModule, beside the
            // module editor in the first panel.
            recordHistory = new RecordHistoryToolWindow("ProfileRecHist", CoreController);
            recordHistory.Dock = DockStyle.Fill;
            
            spcModule.Panel2.Controls.Add(recordHistory);
        }

        /// <summary>
        /// Replaces the current profile module with a new one for ModuleType.
        /// </summary>
        private void LoadModule()
        {
            // The old module's UpdateEdits handler and history sub-tool are removed first, so the
            // replaced module stops calling this control and leaves no sub-tool in the history
            // window.
            if (Module != null)
            {
                Module.UpdateEdits -= new UpdateEditsEventHandler(this.module_UpdateEditsHandler);

                recordHistory.RemoveSubTool(Module);
            }

            Module = CoreController.CreateProfileModule(eModuleOwner.Profile, GetModuleFromType(ModuleType));

            ModuleSubToolWindow moduleToolWindow = new ModuleSubToolWindow();
            moduleToolWindow.Dock = DockStyle.Fill;
            moduleToolWindow.Text = Module.ModuleElement.ModuleTitle;
            moduleToolWindow.Fill(CoreController, Module);
            Module.UpdateEdits += new UpdateEditsEventHandler(this.module_UpdateEditsHandler);
            
            // Clearing Panel1 leaves exactly one module window on screen after each type change.
            spcModule.Panel1.Controls.Clear();
            spcModule.Panel1.Controls.Add(moduleToolWindow);

            // Paired with RemoveSubTool above: each loaded module gets one history sub-tool, and
            // it is removed when the module is replaced.
            recordHistory.CreateSubTool(Module);
        }

        /// <summary>
        /// Maps a module type to the module id used to create a profile module. Types not listed
        /// here, such as ZENVAFEN, return eModuleID.None.
        /// </summary>
        private eModuleID GetModuleFromType(eModuleType moduleType)
        {
            switch(moduleType)
            {
                case eModuleType.DAD:
                    return eModuleID.CurrentDAD;
                case eModuleType.SDS:
                    return eModuleID.CurrentSDS;
                case eModuleType.NACRS:
                    // For NACRS the variants are tried in the order 3, 1, 2, 0, and the first one
                    // the user may Save is chosen. For example, Save access on variants 1 and 0
                    // only gives CurrentNACRS1. With access on none of them, the break falls
                    // through to None.
                    if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS3][eOperation.Save] == eOperationAccess.Yes)
                    {
                        return eModuleID.CurrentNACRS3;
                    }
                    else if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS1][eOperation.Save] == eOperationAccess.Yes)
                    {
                        return eModuleID.CurrentNACRS1;
                    }
                    else if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS2][eOperation.Save] == eOperationAccess.Yes)
                    {
                        return eModuleID.CurrentNACRS2;
                    }
                    else if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS0][eOperation.Save] == eOperationAccess.Yes)
                    {
                        return eModuleID.CurrentNACRS0;
                    }
                    break;
                case eModuleType.CJRRH:
                    return eModuleID.CurrentCJRRH;
                case eModuleType.CJRRK:
                    return eModuleID.CurrentCJRRK;
            }

            return eModuleID.None;
        }

        /// <summary>
        /// Reads the stored profile name from the type's name field, element 1, system value. The
        /// type comes from the loaded module rather than the ModuleType property. Returns "" with
        /// no module or an unlisted type.
        /// </summary>
        private string GetProfileNameModule()
        {
            if (Module == null)
            {
                return "";
            }

            switch (Module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD:
                    return Module.Fields["FK19996"].FieldElements[1][eFieldValueKey.System];
                case eModuleType.SDS:
                    return Module.Fields["FK29996"].FieldElements[1][eFieldValueKey.System];
                case eModuleType.NACRS:
                    return Module.Fields["FK39996"].FieldElements[1][eFieldValueKey.System];
                case eModuleType.CJRRH:
                    return Module.Fields["FK49996"].FieldElements[1][eFieldValueKey.System];
                case eModuleType.CJRRK:
                    return Module.Fields["FK59996"].FieldElements[1][eFieldValueKey.System];
                case eModuleType.ZENVAFEN:
                    return Module.Fields["FK409996"].FieldElements[1][eFieldValueKey.System];
                default:
                    return "";
            }
        }

        /// <summary>
        /// Writes the typed name into the same field that GetProfileNameModule reads. Returns false
        /// only for a missing module or a blank name.
        /// </summary>
        private bool SetProfileNameModule()
        {
            if (Module == null)
            {
                return false;
            }

            // A name made only of whitespace counts as missing. The warning is shown here, so Save
            // just returns false.
            if (string.IsNullOrWhiteSpace(txtProfileName.Text))
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "This record cannot be saved because the profile name is system required and has not been entered");
                
                return false;
            }

            // For a type outside this switch nothing is written, yet true is still returned and
            // Save goes on.
            switch (Module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD:
                    Module.Fields["FK19996"].FieldElements[1][eFieldValueKey.System] = txtProfileName.Text;
                    break;
                case eModuleType.SDS:
                    Module.Fields["FK29996"].FieldElements[1][eFieldValueKey.System] = txtProfileName.Text;
                    break;
                case eModuleType.NACRS:
                    Module.Fields["FK39996"].FieldElements[1][eFieldValueKey.System] = txtProfileName.Text;
                    break;
                case eModuleType.CJRRH:
                    Module.Fields["FK49996"].FieldElements[1][eFieldValueKey.System] = txtProfileName.Text;
                    break;
                case eModuleType.CJRRK:
                    Module.Fields["FK59996"].FieldElements[1][eFieldValueKey.System] = txtProfileName.Text;
                    break;
                case eModuleType.ZENVAFEN:
                    Module.Fields["FK409996"].FieldElements[1][eFieldValueKey.System] = txtProfileName.Text;
                    break;
            }

            return true;
        }

        private void moduleComboListVisit1_ModuleComboSelectType(eModuleType moduleType)
        {
            ModuleType = moduleType;

            // The list is filtered by the chosen type and the user's region and hospital profile
            // links.
            abstractProfileList1.Build(moduleType, CoreController.CoreControlDetail.User.UserRegionProfileLinks, CoreController.CoreControlDetail.User.UserHospitalProfileLinks);

            LoadModule();
        }

        private void module_UpdateEditsHandler(IModule module, IMessages messages)
        {
        }

        private void abstractProfileList1_AbstractProfileCreate()
        {
            // A refused save of the current profile cancels creating the new one.
            if (!SaveChanges()) { return; }
            New();
        }

        /// <summary>
        /// A changed profile (its fields, or the name in its box, which reaches the module only in Save) is asked about before
        /// another is started or picked, or the window is closed (fAbstractProfile), and Yes saves it as Save [F7] does (the
        /// record's own close question would verify it as a record); false when the save is refused (the profile stays).
        /// </summary>
        internal bool SaveChanges()
        {
            // A rename counts only once a record is loaded (state not Idle). For example, a loaded
            // profile named "Hip" with the box changed to "Hip 2" and no field edits has
            // IsUpdateValue false but renamed true, so the user is still asked.
            bool renamed = Module != null && Module.ModuleElement.RecordElement.RecordState != eRecordState.Idle && txtProfileName.Text != GetProfileNameModule();
            if (!IsUpdateValue && !renamed) { return true; }
            // Any answer but Yes closes the module, dropping its edits, and returns true so the
            // caller goes on.
            if (cDockWindowManager.GetInstance().ShowSaveMessageWindow(Module) != eMessageResponse.Yes)
            {
                Module.Close();
                return true;
            }
            return Save();
        }

        private void abstractProfileList1_AbstractProfileSelect(long recordID)
        {
            if (!SaveChanges()) { return; }
            // The fill must come before the name is read back, because GetProfileNameModule reads
            // the newly filled fields. Edit mode and a silent full verify match the state New
            // leaves.
            cRecordFill.Execute(CoreController, Module, recordID);
            cRecordEdit.Execute(Module, eShowMessageStatus.Skip);
            cRecordVerify.Execute(Module, eVerifyLevel.Full, eShowMessageStatus.Skip);

            txtProfileName.Text = GetProfileNameModule();
            txtProfileName.Enabled = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// No save prompt here. The module is filled with the chosen record because cRecordDelete
        /// acts on the module's loaded record.
        /// </summary>
        private void abstractProfileList1_AbstractProfileDelete(long recordID)
        {
            cRecordFill.Execute(CoreController, Module, recordID);
            if (cRecordDelete.Execute(Module))
            {
                // The list and name box are cleared only when the delete reports success.
                // Otherwise the form stays as it was.
                abstractProfileList1.Delete(recordID);

                txtProfileName.Text = "";
                txtProfileName.Enabled = false;
                btnSave.Enabled = false;
            }
        }

        /// <summary>
        /// The bool result is not used; a blank name already shows its own warning inside
        /// SetProfileNameModule.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }
    }
}
