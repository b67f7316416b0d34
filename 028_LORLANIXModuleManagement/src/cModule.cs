using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using LORLANIX.Utility;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    #region Class: cModule [Abstract]

    /// <summary> Implements IModule [Abstract]. Implements common module methods. </summary>

    internal abstract class cModule : IModule, IDisposable
    #region Implements: IModule

    {
        #region Fields

        private int isUpdateValue;
        private bool disposed;

        #endregion

        #region Constructors

        /// <summary> Initializes a new instance of the cModule class. </summary>
        /// 
        /// <param name="userID"> The userID parameter type is a user id. </param>
        /// <param name="coreController"> The coreController parameter type is an instance of
        /// ICoreController from a core controler that references the application core settings
        /// and module processes. </param>
        /// <param name="moduleElement"> The moduleElement parameter type is IModuleElement. It
        /// contains values for module attributes describing the module to be instantiated. </param>
        /// <param name="moduleDataAccess"> The moduleDataAccess parameter type is IModuleDataAccess.
        /// It contains module specific operational values. </param>
        /// <param name="moduleTrigger"> The moduleTrigger parameter type is IModuleTrigger. It
        /// executes field trigger processing. May be null. </param>
        /// <param name="moduleGrouper"> The moduleGrouper parameter type is IModuleGrouper. It
        /// executes groupers for the module in a patient care record and reports and data extracts.
        /// May be null. </param>
        /// <param name="ruleSetFactory"> The ruleSetFactory parameter type is a pattern to create a
        /// modules rule set </param>
        internal cModule(long userID, ICoreController coreController, IModuleElement moduleElement, IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper, IRuleSetFactory ruleSetFactory)
        {
            // parameters
            ModuleKey = Guid.NewGuid();
            ModuleState = eModuleState.Idle;
            ModuleAction = eModuleAction.Idle;
            ModuleOwner = eModuleOwner.Module;
            IsOutside = false;
            IsNoVerify = false;  // turns off verify for special case situations
            IsBatchVerify = false;
            CoreController = coreController;
            ModuleElement = moduleElement;
            ModuleDataAccess = moduleDataAccess;
            ModuleTrigger = moduleTrigger;
            ModuleGrouper = moduleGrouper;

            // properties
            Messages = new cMessages();
            // The factory has to be initialized with this module before its catalog is read or
            // Fields is built from it. RuleSet is created after Fields.
            ruleSetFactory.Initialize(this);
            EngineEditCatalog = ruleSetFactory.EngineEditCatalog;
            // The field event handlers point to this module's On methods, so field changes can
            // mark the record as changed and fire triggers.
            Fields = new cFields(userID, CoreController.CoreControlDetail, ModuleElement, ModuleDataAccess, InitializeFieldEvents(), Messages, ruleSetFactory);
            // Builds all accociated Notes - MEDITECH import/export, Code 10, Teaching... (see command below)
            RecordNotes = new cNotes(CoreController.CoreControlDetail);
            ModuleFieldAudit = new cModuleFieldAudit(CoreController.CoreControlDetail.User.UserID, ModuleElement.ModuleType, ModuleElement.ModuleID);
            RuleSet = ruleSetFactory.Create();
            cjrrController = null;

            // record state
            OnUpdateRecordState(eRecordState.Idle);
            OnRecordInfoChanged();

            // events
            Fields.UpdateGroupCount += Fields_UpdateGroupCount;
        }

        ~cModule()
        {
            // The finalizer passes false, so it never touches the other managed objects, which may
            // have been finalized already.
            Dispose(false);
        }
        #endregion

        #region Events

        /// <summary> Raised when a new record has been established. </summary>
        public event RecordAddedEventHandler RecordAdded;

        /// <summary> Raised when a record has been read from the data source and fields are filled
        /// with field values. </summary>
        public event RecordFilledEventHandler RecordFilled;

        /// <summary> Raised when a record has been saved. </summary>
        public event RecordSavedEventHandler RecordSaved;

        /// <summary> Raised when a record has been deleted. </summary>
        public event RecordDeletedEventHandler RecordDeleted;

        /// <summary> Raised for container mdi child when module is removed for a module menu item in
        /// form of add record. </summary>
        public event RecordRemoveMenuItemEventHandler RecordRemoveMenuItem;

        /// <summary> Raised after a record is fill for groupers to be executed. </summary>
        public event RecordGrouperEventHandler RecordGrouper;

        /// <summary> Raised when field updates report name or title information about a patient or
        /// record. </summary>
        public event RecordInfoChangedEventHandler RecordInfoChanged;

        /// <summary> Raised when field updates that change the module title. </summary>
        public event ModuleTitleChangedEventHandler ModuleTitleChanged;

        /// <summary> Raised when a record state changes. </summary>
        public event UpdateRecordStateEventHandler UpdateRecordState;

        /// <summary> Raised when a group detail action is performed, such as clear or delete. </summary>
        public event UpdateGroupCountEventHandler UpdateGroupCount;

        /// <summary> Raised when the occurrence count in a field is updated. </summary>
        public event UpdateHeaderEventHandler UpdateHeader;

        /// <summary> Raised when a valid value for a field is updated. </summary>
        public event UpdateValueEventHandler UpdateValue;

        /// <summary> Raised when the input control should be set to a field value from the cInputSetup
        /// event handler. </summary>
        public event UpdateInputEventHandler UpdateInput;

        /// <summary> Raised to update the interface with current display value. </summary>
        public event UpdateInterfaceEventHandler UpdateInterface;

        /// <summary> Raised to update the interface to show visited, not blank and errors. </summary>
        public event UpdateStatusEventHander UpdateStatus;

        /// <summary> Raised to update the interface to enabled / disabled and visible / hidden. </summary>
        public event UpdateEnabledEventHandler UpdateEnabled;

        /// <summary> Raised to update the interface to show selected or unselected. </summary>
        public event UpdateSelectedEventHandler UpdateSelected;

        /// <summary> Raised to update the interface to indicate a field has edits. </summary>
        public event UpdateEditsEventHandler UpdateEdits;

        /// <summary> Raised if a field has a passed edit that must be corrected to save the record. </summary>
        public event NeedUserResponseEventHandler NeedUserResponse;

        #endregion

        #region Properties

        protected IRuleSet RuleSet { get; set; }

        private cCJRR_Controller cjrrController { get; set; }

        private IEngineEditCatalog EngineEditCatalog { get; set; }

        public abstract IVerifyType VerifyType { get; }

        public Guid ModuleKey { get; private set; }

        public eModuleOwner ModuleOwner { get; set; }

        public eModuleState ModuleState { get; set; }

        public eModuleAction ModuleAction { get; protected set; }

        public ICoreController CoreController { get; private set; }

        public IModuleElement ModuleElement { get; private set; }

        public IModuleDataAccess ModuleDataAccess { get; private set; }

        public IModuleTrigger ModuleTrigger { get; private set; }

        public IModuleGrouper ModuleGrouper { get; private set; }

        public IMessages Messages { get; private set; }

        public INotes RecordNotes { get; private set; }

        public IModuleFieldAudit ModuleFieldAudit { get; private set; }

        public IFields Fields { get; private set; }

        public bool IsOutside { get; set; }

        public bool IsUpdateValue
        // Record has activity to be saved
        {
            get
            {
                // isUpdateValue has three states: 1 means a data change is pending, 0 means no
                // change recorded, and -1 means a change was already reported once. Reading the
                // property while it is 1 returns true and moves it to -1, so later reads return
                // false until the setter runs again.
                if (isUpdateValue == -1)
                    return false;

                // Pending note changes also count as record activity. They make the first read
                // return true and latch the -1 state in the same way as a field change.
                if (isUpdateValue == 1 || RecordNotes.IsUpdateValue)
                {
                    // Reading IsUpdateValue changes state, so any extra read uses up the pending
                    // flag. A debugger watch or a logging call can make a later check return
                    // false.
                    isUpdateValue = -1;
                    return true;
                }
                return false;
            }
            protected set
            {
                if (value)
                    isUpdateValue = 1;
                else
                    isUpdateValue = 0;
            }
        }

        public bool IsNoVerify { get; set; }

        public bool IsBatchVerify { get; set; }

        public bool IsFileCreated
        {
            get { return CheckFileCreate(); }
        }

        public eUserSavedStatus GetUserSaved()
        {
            string fieldKey = GetUserSavedFieldKey();
            // Modules with no saved-flag field report NoFieldData, and SetUserSaved does nothing
            // for them.
            if (fieldKey.Length == 0)
                return eUserSavedStatus.Unknown;

            IField field = Fields[fieldKey];
            eUserSavedStatus userSaveStatus = cCommonMethods.ParseEnum(field.FieldElements[1][eFieldValueKey.System], eUserSavedStatus.Unknown);
            return userSaveStatus;
        }

        public void SetUserSaved(eUserSavedStatus userSavedStatus)
        {
            string fieldKey = GetUserSavedFieldKey();
            if (fieldKey.Length > 0)
            {
                // Once the saved status is Locked it can no longer be changed through this method.
                if (GetUserSaved() == eUserSavedStatus.System)
                    return;
                // The status is stored as its integer value in occurrence 1. GetUserSaved parses
                // it back and returns NoFieldData when that fails.
                Fields[fieldKey].FieldElements[1][eFieldValueKey.System] = ((int)userSavedStatus).ToString();
            }
        }

        #endregion

        #region Public Methods

        #region Abstract Methods

        /// <summary> Saves the chart default values. </summary>
        public abstract void SaveChartDefaultValue();

        /// <summary> Sets the module to a complete state. </summary>
        public abstract void SetComplete();

        /// <summary> Sets the module to a file correction state. </summary>
        public abstract void SetFileCorrection();

        #endregion

        #region Record Attribute Setting

        /// <summary> Closes the module. </summary>
        public virtual void Close()
        {
            CloseRecord();
            ModuleDataAccess.RecordKey = 0;
        }

        /// <summary> Resets the module state to closed. </summary>
        public void Release()
        {
            Close();
            IsBatchVerify = false;
            ModuleState = eModuleState.Idle;
        }

        #endregion

        #region CJRR Setting

        public void FieldGroupComplete(int groupID, object source)
        {
            // The switch key is the header field ID of the group, or 0 when no group is found. In
            // that case nothing matches and nothing runs.
            int headerFieldID = cCommonMethods.ParseInteger(Fields.GetFieldGroup(groupID)?.HeaderFieldID.ToString());
            switch (headerFieldID)
            {
                case 10801:
                    cUpdateWorkSheetMADE_DAD.Execute(this);
                    return;
                case 20801:
                    cUpdateWorkSheetMADE_SDS.Execute(this);
                    return;
            }

        }

        public virtual void WorkBook(eWorkBookType workBookType)
        {
            // the core doesn't care if something has changed. if statement is for instances when user choose a
            // cjrr task sequence on the fly and doesn't execute a record operation.
            bool saveNeeded = IsUpdateValue;
            switch (workBookType)
            {
                case eWorkBookType.cjrrUse:
                    // cjrrController is null until New or Fill creates it. Calling WorkBook before
                    // either of them throws.
                    cjrrController.Expand();
                    break;
                case eWorkBookType.cjrrClear:
                    cjrrController.Clear();
                    break;
            }
            // The setter turns false into 0. If the earlier read had consumed a pending change,
            // writing true here sets it back to 1.
            IsUpdateValue = saveNeeded;
        }

        #endregion

        #region New Record Interface Methods

        /// <summary> Reports module preconditions and sets operation access based on privileges
        /// before a new operation. </summary>
        ///
        /// <returns> returns operationElement for New. </returns>
        public virtual IOperationElement PreNew()
        {
            cOperationElement operationElement = new cOperationElement();

            // verify module action is available based on user privilege
            if (!CheckUserOperationAccess(eOperation.New))
                operationElement[eOperationElement.InvalidOperationAccess] = true;

            return operationElement;
        }

        /// <summary> Adds a new record. </summary>
        public virtual void New()
        {
            // CloseRecord releases the lock, clears the profile links and queued commands, and
            // resets the record state. A new record then inherits nothing from the previous one.
            CloseRecord();

            // refresh the cache for hospitals and institutions coordinators that do not check profile
            if (ModuleOwner == eModuleOwner.Module)
                CoreController.RefreshAllCache();

            // ModuleAction is set to New before the defaulter and the profile events run. When the
            // record state is New and ModuleAction is not Edit, SetProfileHospital skips assigning
            // a default region.
            ModuleAction = eModuleAction.Create;  // not a new operation - this makes new record values not used with an empty New form

            // add new record to module
            ModuleDataAccess.RecordKey = cNewRecordKey.Next();
            cFieldDefaulter.Execute(this, false);
            SetRecordLinkID();

            // CJRR controller instance indicates expanded data has been loaded
            cjrrController = new cCJRR_Controller(this);

            // resets the module notes database without loading
            ResetNotes();

            // resets the module field audit database without loading
            BuildFieldAudit();

            // calculate the module groupers
            BuildGrouper();

            // build verify type message prefix
            Messages.Close();
            Messages.FillRecordInfo(ModuleElement.ModuleID, ModuleDataAccess.RecordKey, ModuleElement.RecordElement.RecordDescription);

            NavigateDefault(false);

            // notify field interface controls the current record state and populate data
            OnUpdateRecordState(eRecordState.New);
            OnRecordInfoChanged();
            OnRecordAdded();

            // The action changes to Edit only after every New notification has been raised.
            // Profile field changes made after this point are treated as user edits.
            ModuleAction = eModuleAction.Active;
        }

        /// <summary> Reports module preconditions after a new to determine the modules next
        /// operation. </summary>
        ///
        /// <param name="parentID"> Identifier for the parent. </param>
        /// <param name="linkID"> Identifier for the link. </param>
        /// <param name="enctrID"> Identifier for the Encounter. </param>
        ///
        /// <returns> returns operationElement for PostNew. </returns>
        public virtual IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            return new cOperationElement();
        }

        #endregion

        #region Edit Record Interface Methods

        /// <summary> Reports module preconditions and sets operation access based on privileges
        /// before a edit operation. Requires a record fill operation before a call for edit. </summary>
        ///
        /// <returns> returns operationElement for Edit. </returns>
        public virtual IOperationElement PreEdit()
        {
            cOperationElement operationElement = new cOperationElement();

            // verify module action is available based on record state
            if (ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                operationElement[eOperationElement.InvalidModuleUpdate] = true;

            // set operation element based on user privilege
            if (!CheckUserOperationAccess(eOperation.Edit))
                operationElement[eOperationElement.InvalidOperationAccess] = true;

            // set operation element based on invalid data access conditions
            operationElement[eOperationElement.InvalidEditSubmit] = cCheckEditSubmit.Execute(this);
            operationElement[eOperationElement.InvalidRecordLock] = cCheckInvalidRecordLock.Execute(this);
            operationElement[eOperationElement.InvalidRecordHold] = cCheckInvalidRecordHold.Execute(this);
            operationElement[eOperationElement.InvalidRecordBatch] = cCheckInvalidRecordBatch.Execute(this);
            return operationElement;
        }

        /// <summary> Edit record. </summary>
        public void Edit()
        {
            // Edit only moves a Filled record into Edit state. For a New record or an existing
            // Edit this call does nothing.
            if (ModuleElement.RecordElement.RecordState != eRecordState.Read)
                return;

            OnUpdateRecordState(eRecordState.Edit);

            // add data access lock after record state is valid
            InsertRecordLock();
        }

        /// <summary> Reports module preconditions after an edit. </summary>
        ///
        /// <returns> returns operationElement for PostEdit. </returns>
        public virtual IOperationElement PostEdit()
        {
            return new cOperationElement();
        }

        #endregion

        #region Fill Record Interface Methods

        /// <summary> Reports module preconditions and sets operation access based on privileges
        /// before a fill operation. </summary>
        ///
        /// <returns> returns operationElement for Fill. </returns>
        public virtual IOperationElement PreFill()
        {
            cOperationElement operationElement = new cOperationElement();

            if (!CheckUserOperationAccess(eOperation.Read))
                operationElement[eOperationElement.InvalidOperationAccess] = true;

            // is false unless another user is currently editing the record
            operationElement[eOperationElement.InvalidRecordLock] = cCheckInvalidRecordLock.Execute(this);

            // is true if the record is on hold - if hold def don't allow , if hold the next window should display record on hold message
            operationElement[eOperationElement.InvalidRecordHold] = cCheckInvalidRecordHold.Execute(this);
            return operationElement;
        }

        /// <summary> Fills data for a record. </summary>
        public virtual void Fill()
        {
            ICommands commands = cFieldSelectSQL.Execute(this);

            DataSet dataset = cDataAccess.GetInstance().RetrieveStatements(commands);

            Fill(dataset);

            SetRecordLinkID();

            // see if disable clear record value needs to be set
            if (Fields.DisableClearValue != eDisableClearValue.Always)
                Fields.SuspendStateDisableClear = eSuspendLevel.Group;
        }

        private void Fill(DataSet dataSet)
        {
            CloseRecord();

            ModuleAction = eModuleAction.Load;

            if (ModuleOwner == eModuleOwner.Module)
                CoreController.RefreshAllCache();

            cFieldFiller.Execute(this, dataSet);

            // establishes the profile levels before trying to set necessary field defaults
            eVerifyLevel verifyLevel = eVerifyLevel.Load;
            // Field defaults and system-level edits run on fill only when the record has not been
            // user-saved and the owner is not Inquiry. For any other saved status, including
            // NoFieldData or a module with no saved-flag field, verifyLevel stays at None.
            if (ModuleOwner != eModuleOwner.Find && GetUserSaved() == eUserSavedStatus.Unknown)
            {
                verifyLevel = eVerifyLevel.Full;
                cFieldDefaulter.Execute(this, true);
            }

            // The record elements and profile links have to be set before RuleSet.Functions runs,
            // so the edits see the region, hospital and institution from the record just loaded.
            SetRecordElementsFill();
            // A null field sets the region, hospital and institution profiles together.
            SetProfileElements(null);  // sets record profile and profile elements based on profile setup

            cjrrController = new cCJRR_Controller(this);  // CJRR controller instance indicates expanded data has been loaded

            //run all the edits on the active form (view)
            RuleSet.Functions(0, verifyLevel);

            BuildNotes();
            BuildFieldAudit();
            BuildGrouper();

            // build verify type message prefix
            Messages.Close();
            Messages.FillRecordInfo(ModuleElement.ModuleID, ModuleDataAccess.RecordKey, ModuleElement.RecordElement.RecordDescription);

            // Modules that have FK2070202 open on the first field. All others open on the first
            // blank field, and NavigateDefault does this only for the owners it lists.
            if (Fields.FieldExists("FK2070202"))
                NavigateDefault(false);
            else
                NavigateDefault(true);

            // record state - not new
            IsUpdateValue = false;
            OnUpdateRecordState(eRecordState.Read);

            // add data access lock after record state is valid
            InsertRecordLock();
            OnRecordInfoChanged();
            OnRecordFilled();

            // ModuleAction stays Fill for the whole load. SetProfileHospital uses this to tell a
            // user edit apart from system population.
            ModuleAction = eModuleAction.Active;
        }

        /// <summary> Reports module preconditions and sets operation access based on privileges after
        /// a fill operation. </summary>
        ///
        /// <returns> returns operationElement for PostFill. </returns>
        public virtual IOperationElement PostFill()
        {
            IOperationElement operationElement = new cOperationElement();

            // not null only when and if coordinator has created a batch and data in the batch exists
            operationElement[eOperationElement.InvalidRecordBatch] = cCheckInvalidRecordBatch.Execute(this);

            // not null only when and if using chart edit submits and module is chart
            operationElement[eOperationElement.InvalidEditSubmit] = cCheckEditSubmit.Execute(this);
            return operationElement;
        }

        #endregion

        #region Save Record Interface Methods

        /// <summary> Reports field, record and module preconditions and sets operation access based on
        /// privileges before a save operation. </summary>
        ///
        /// <returns> returns operationElement for Save. </returns>
        public virtual IOperationElement PreSave()
        {
            SetRecordElementsSave();

            IOperationElement operationElement = new cOperationElement();

            // verify module action is available based on record state
            if (ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                operationElement[eOperationElement.InvalidModuleUpdate] = true;
            if (ModuleElement.RecordElement.RecordState == eRecordState.Read)
                operationElement[eOperationElement.IsRecordSubmit] = true;

            // set operation element based on user privilege
            if (!CheckUserOperationAccess(eOperation.Save))
                operationElement[eOperationElement.InvalidOperationAccess] = true;

            // set operation element based on invalid data access conditions
            operationElement[eOperationElement.InvalidEditSubmit] = cCheckEditSubmit.Execute(this);
            operationElement[eOperationElement.InvalidRecordLock] = cCheckInvalidRecordLock.Execute(this);
            operationElement[eOperationElement.InvalidRecordHold] = cCheckInvalidRecordHold.Execute(this);
            operationElement[eOperationElement.InvalidRecordBatch] = cCheckInvalidRecordBatch.Execute(this);
            return operationElement;
        }

        public virtual ICommands Commands()
        {
            ICommands commands = new cCommands();
            // Commands builds nothing unless the record is New or Edit. A Filled record has no
            // unsaved changes, and a None record does not exist.
            if (ModuleElement.RecordElement.RecordState == eRecordState.Idle || ModuleElement.RecordElement.RecordState == eRecordState.Read)
                return commands;

            // keep messages for this module instance only and prefills basic information in case of validation errors on module save
            Messages.FillRecordInfo(ModuleElement.ModuleID, ModuleDataAccess.RecordKey, ModuleElement.RecordElement.RecordDescription);

            // Field save commands come first and the record update command comes last. Include is
            // used for the record update instead of Import.
            commands.Import(cFieldSaveCommands.Execute(this));
            commands.Import(ModuleDataAccess.OtherSaveCommands);
            KeepNotes(commands);
            KeepFieldAudit(commands);
            KeepGrouper(commands);
            KeepChartValues();
            // KeepChartValues has already run at this point, which means the Coordinator's chart
            // default values are saved while the commands are being built.
            commands.Include(cRecordUpdateCommand.Execute(this));
            return commands;
        }

        public virtual bool Save()
        {
            return Save(Messages);
        }

        public virtual bool Save(IMessages messages)
        {
            if (ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                return false;
            if (ModuleElement.RecordElement.RecordState == eRecordState.Read)
                return false;

            ModuleAction = eModuleAction.Save;

            // CJRR contract task sequences before save
            cjrrController.Contract();

            // Commands() returns an empty collection for the None and Filled states. The guards
            // above already stop both of those states from getting this far.
            ICommands commands = Commands();
            commands.Import(cMessagesSaveCommands.Execute(messages));

            // All field, note, audit, grouper and message commands go to the data layer together
            // in this one call.
            cDataAccess.GetInstance().ExecuteStatements(commands);

            // write last date in charts
            cSaveChartLastVisitDate.Execute(cCommonMethods.GetModulePatientID(this));

            // CJRR expand task sequences after save
            cjrrController.Expand();

            // record state - not edit / active
            IsUpdateValue = false;
            // Filled marks the record as saved and unchanged. PreSave then reports
            // IsRecordNotChanged, and both Save and Commands refuse to run until Edit changes the
            // state again.
            OnUpdateRecordState(eRecordState.Read);

            // add data access lock after record state is valid
            InsertRecordLock();
            OnRecordInfoChanged();
            OnRecordSaved();

            ModuleAction = eModuleAction.Active;

            // tidy up
            ModuleDataAccess.OtherSaveCommands.Clear();
            // The field audit is reloaded under the same record key, so changes made after this
            // save are tracked against the saved values.
            BuildFieldAudit();
            return true;
        }

        /// <summary> Reports module preconditions after a save operation. </summary>
        ///
        /// <returns> returns operationElement for PostSave. </returns>
        public virtual IOperationElement PostSave()
        {
            return new cOperationElement();
        }

        #endregion

        #region Cancel Flow Interface Methods

        /// <summary> Reports module preconditions and sets operation access based on privileges before
        /// cancel operation. </summary>
        ///
        /// <returns> returns operationElement for Cancel. </returns>
        public virtual IOperationElement PreCancel()
        {
            cOperationElement operationElement = new cOperationElement();

            // verify module action is available based on record state
            if (ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                operationElement[eOperationElement.InvalidModuleUpdate] = true;

            return operationElement;
        }

        /// <summary> Cancels the current add or edit action. </summary>
        public virtual void Cancel()
        {
            switch (ModuleElement.RecordElement.RecordState)
            {
                case eRecordState.Idle:
                    break;
                case eRecordState.New:
                    // A new record that was never saved has nothing to reload, so cancelling it
                    // only resets the state. RecordKey is not cleared here.
                    ModuleAction = eModuleAction.Idle;

                    Messages.Close();

                    OnUpdateRecordState(eRecordState.Idle);
                    OnRecordInfoChanged();
                    return;
                default:
                    // Cancelling an existing record sets the state to None and then reloads it
                    // with Fill, which throws away the unsaved changes. This relies on RecordKey
                    // still holding the record's key.
                    OnUpdateRecordState(eRecordState.Idle);
                    Fill();
                    return;
            }
        }

        /// <summary> Reports module preconditions after a cancel operation. </summary>
        ///
        /// <returns> returns operationElement for PostSave. </returns>
        public virtual IOperationElement PostCancel()
        {
            return new cOperationElement();
        }

        #endregion

        #region Delete Record Interface Methods

        /// <summary> Reports module preconditions and sets operation access based on privileges before
        /// delete operation. </summary>
        ///
        /// <returns> returns operationElement for Delete. </returns>
        public virtual IOperationElement PreDelete()
        {
            cOperationElement operationElement = new cOperationElement();

            // verify module action is available based on record state
            if (ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                operationElement[eOperationElement.InvalidModuleUpdate] = true;

            // set operation element based on user privilege
            if (!CheckUserOperationAccess(eOperation.Delete))
                operationElement[eOperationElement.InvalidOperationAccess] = true;

            // set operation element based on invalid data access conditions
            operationElement[eOperationElement.InvalidRecordLock] = cCheckInvalidRecordLock.Execute(this);
            operationElement[eOperationElement.InvalidRecordHold] = cCheckInvalidRecordHold.Execute(this);
            operationElement[eOperationElement.InvalidRecordBatch] = cCheckInvalidRecordBatch.Execute(this);

            return operationElement;
        }

        /// <summary> Deletes this record. </summary>
        public virtual void Delete()
        {
            if (ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                return;

            // The delete runs before the lock is removed, so the lock is released only after the
            // delete call returns without an exception.
            cRecordDelete.Execute(this);

            // delete data access lock
            DeleteRecordLock();

            ModuleAction = eModuleAction.Idle;

            Messages.Close();

            OnUpdateRecordState(eRecordState.Idle);
            OnRecordInfoChanged();
            OnRecordDeleted();
            // The title goes back to the bare module title because the record info that made up
            // the longer title no longer exists.
            OnModuleTitleChanged(ModuleElement.ModuleTitle);

            // clear record key since record has been deleted
            ModuleDataAccess.RecordKey = 0;

            // record state - deleted
            IsUpdateValue = false;
        }

        /// <summary> Reports module preconditions after a delete operation. </summary>
        ///
        /// <returns> returns operationElement for PostSave. </returns>
        public virtual IOperationElement PostDelete()
        {
            return new cOperationElement();
        }

        #endregion

        #region Remove Record Interface Methods

        /// <summary> Raises the Record Remove Menu Item event after pre conditions have been met. If
        /// value is true, record can be added from any container menu parent. If value is parent
        /// value, record can be added from that parent menu parent to a grandparent indicated in
        /// the element. </summary>
        public void RemoveRecordMenuItem()
        {
            OnRecordRemoveMenuItem();
        }

        #endregion

        #region Purge Record Interface Methods

        /// <summary> Reports module preconditions and sets operation access based on privileges before
        /// purge operation. This operation deletes a record with no record survey requirement or
        /// restore option. </summary>
        public virtual IOperationElement PrePurge()
        {
            cOperationElement operationElement = new cOperationElement();

            // verify module action is available based on record state
            if (ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                operationElement[eOperationElement.InvalidModuleUpdate] = true;

            // set operation element based on user privilege
            if (!CheckUserOperationAccess(eOperation.Purge))
                operationElement[eOperationElement.InvalidOperationAccess] = true;

            // set operation element based on invalid data access conditions
            operationElement[eOperationElement.InvalidDeleteLock] = cCheckInvalidDeleteLock.Execute(ModuleDataAccess.RecordKey);
            operationElement[eOperationElement.FileCreated] = cCheckFileCreated.Execute(ModuleDataAccess.RecordKey);

            return operationElement;
        }

        /// <summary> Purges a record. This operation deletes a record with no record survey requirement or restore option. </summary>
        public virtual void Purge()
        {
            if (ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                return;

            // Purge only resets this module's state. The record is not removed here, and a derived
            // class must perform the purge itself.
            ModuleAction = eModuleAction.Idle;

            Messages.Close();

            OnUpdateRecordState(eRecordState.Idle);
            OnRecordInfoChanged();

            // record state - deleted
            IsUpdateValue = false;
        }

        /// <summary> Reports module preconditions after a purge operation. </summary>
        public virtual IOperationElement PostPurge()
        {
            return new cOperationElement();
        }

        #endregion

        #region Recover Record Interface Methods

        /// <summary> Reports module preconditions and sets operation access based on privileges before
        /// recover operation. </summary>
        ///
        /// <returns> returns operationElement for Recover. </returns>
        public virtual IOperationElement PreRecover()
        {
            return new cOperationElement();
        }

        /// <summary> Recover this record. This operation requires record state filled. </summary>
        public virtual void Recover()
        {
            if (ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                return;
        }

        /// <summary> Reports module preconditions after a recover operation. </summary>
        ///
        /// <returns> returns operationElement for PostRecover. </returns>
        public virtual IOperationElement PostRecover()
        {
            // record state - deleted
            IsUpdateValue = false;

            return new cOperationElement();
        }

        #endregion

        #region Print Record Interface Methods

        /// <summary> Reports module preconditions and sets operation access based on privileges before
        /// print operation. </summary>
        ///
        /// <returns> returns operationElement for Print. </returns>
        public virtual IOperationElement PrePrint()
        {
            cOperationElement operationElement = new cOperationElement();

            // verify module action is available based on record state
            if (ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                operationElement[eOperationElement.InvalidModuleUpdate] = true;

            // set operation element based on user privilege
            if (!CheckUserOperationAccess(eOperation.Print))
                operationElement[eOperationElement.InvalidOperationAccess] = true;

            return operationElement;
        }

        /// <summary> Print this record. This operation requires record state filled. </summary>
        public virtual void Print()
        {
            if (ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                return;
        }

        /// <summary> Reports module preconditions after a print operation. </summary>
        ///
        /// <returns> returns operationElement for PostPrint. </returns>
        public virtual IOperationElement PostPrint()
        {
            return new cOperationElement();
        }

        #endregion

        #region Verify Record Interface Methods

        /// <summary> Reports field, record and module preconditions and sets operation access based on
        /// privileges before verify operation. </summary>
        ///
        /// <returns> returns operationElement for Verify. </returns>
        public virtual IOperationElement PreVerify()
        {
            // before verifying, set data elements to ensure appropriate verification
            SetRecordElementsVerify();

            cOperationElement operationElement = new cOperationElement();

            // verify module action is available based on record state
            if (ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                operationElement[eOperationElement.InvalidModuleUpdate] = true;

            // no user privileges
            // no invalid data access conditions
            return operationElement;
        }

        /// <summary> Verifies this record. </summary>
        ///
        /// <param name="verifyLevel"> The verifyLevel parameter indicates verify level. </param>
        /// <param name="editLibrary"> The editLibrary parameter indicates verify against system edits, EMT
        /// edits or both. </param>
        ///
        /// <returns> Result element with active messages, verify type and status edits. </returns>
        public virtual IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return Verify(Messages, verifyLevel, editLibrary, true);
        }

        /// <summary> Verifies this record and reports messages. </summary>
        ///
        /// <param name="messages"> The messages parameter indicate the saved view message collection. </param>
        /// <param name="verifyLevel"> The verifyLevel parameter indicates verify level. </param>
        /// <param name="editLibrary"> The editLibrary parameter indicates verify against system
        /// edits, EMT
        /// edits or both. </param>
        ///
        /// <returns> Result element with active messages, verify type and status edits. </returns>
        public virtual IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return Verify(messages, verifyLevel, editLibrary, true);
        }

        /// <summary> Verifies this record and reports messages and verify type. </summary>
        ///
        /// <param name="messages"> The messages parameter represent the reporting message layer. </param>
        /// <param name="verifyLevel"> The verifyLevel parameter indicates verify level. </param>
        /// <param name="editLibrary"> The editLibrary parameter indicates verify against system edits, EMT
        /// edits or both. </param>
        /// <param name="allowDisableClear"> Indicates whether field disable clear should be set. </param>
        ///
        /// <returns> Result element with active messages, verify type and status edits. </returns>
        public virtual IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
        {
            cVerifyType verifyType = new cVerifyType(eVerifyType.Idle, eVerifyType.Idle);
            // Verify returns None for both libraries when there is no record or when IsNoVerify is
            // set. In either case no edits or triggers run.
            if (ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                return verifyType;
            if (IsNoVerify)
                return verifyType;

            ModuleAction = eModuleAction.Verify;

            // suspend disable clear during verify for the matching verify levels
            if (allowDisableClear)
            {
                // Disable-clear is suspended during verify when no disable-clear value is defined,
                // or when the verify level matches the configured value. The levels None and
                // Minimum match DisableBaseLine, and only Minimum matches
                // DisableBaseLineAndMinimum.
                if (Fields.DisableClearValue == eDisableClearValue.Always ||
                    ((verifyLevel == eVerifyLevel.Load || verifyLevel == eVerifyLevel.First) && Fields.DisableClearValue == eDisableClearValue.SaveVerify) ||
                    (verifyLevel == eVerifyLevel.First && Fields.DisableClearValue == eDisableClearValue.FullVerify))
                {
                    allowDisableClear = true;
                    Fields.SuspendStateDisableClear = eSuspendLevel.Group;
                }
            }

            //run all the edits on the active form(view)
            RuleSet.Validate(messages, verifyLevel, editLibrary, 0, allowDisableClear);

            // see if disable clear record value needs to be set
            if (Fields.DisableClearValue != eDisableClearValue.Always)
                Fields.SuspendStateDisableClear = eSuspendLevel.Group;

            // The system edit type comes from the most severe system message type; a verify that raised
            // no message passes. When a value is not listed, VerifyTypeSystem keeps its initial Idle.
            switch (messages.MajorMessageTypeSystem)
            {
                case eMessageType.Error:
                    verifyType.VerifyTypeSystem = eVerifyType.Error;
                    break;
                case eMessageType.Warning:
                    verifyType.VerifyTypeSystem = eVerifyType.Warn;
                    break;
                case eMessageType.Information:
                    verifyType.VerifyTypeSystem = eVerifyType.Information;
                    break;
                case eMessageType.None:
                    verifyType.VerifyTypeSystem = eVerifyType.Pass;
                    break;
            }

            switch (messages.MajorMessageTypeEMT)
            {
                case eMessageType.EMT_Error:
                    verifyType.VerifyTypeEMT = eVerifyType.Error;
                    break;
                case eMessageType.EMT_Warning:
                    verifyType.VerifyTypeEMT = eVerifyType.Warn;
                    break;
                case eMessageType.EMT_Information:
                    verifyType.VerifyTypeEMT = eVerifyType.Information;
                    break;
                case eMessageType.None:
                    verifyType.VerifyTypeEMT = eVerifyType.Pass;
                    break;
            }

            ModuleAction = eModuleAction.Active;

            // Triggers run after ModuleAction is set back to Edit, so any field changes they make
            // count as normal edits.
            ExecuteTriggers();
            return verifyType;
        }

        /// <summary> Reports module preconditions after a verify operation. </summary>
        ///
        /// <returns> returns operationElement for PostVerify. </returns>
        public virtual IOperationElement PostVerify()
        {
            return new cOperationElement();
        }

        #endregion

        #region Pending Interface Methods

        /// <summary> Sets the module to a submitted state. </summary>
        public virtual void SetPendingSubmit()
        {
        }

        /// <summary> Sets the module to a pending resubmit state after sending a correction file. </summary>
        public virtual void SetPendingCorrect()
        {
        }

        /// <summary> Sets the module to a pending submit state ready to recieve a file update. </summary>
        public virtual void SetPendingUpdate()
        {
        }

        #endregion

        #region Custom Interface Methods

        /// <summary> Gets the screen for the current form. </summary>
        ///
        /// <returns> A variant screen object containing Form and ISupportInitialize references. </returns>
        #nullable enable
        public virtual object? GetCustomScreen()
        {
            return null;
        }

        /// <summary> Sets the screen container object for the current form. </summary>
        ///
        /// <param name="screen"> The screen object containing a module type specific Form and
        /// ISupportInitialize references for custom controls. </param>
        public virtual void SetCustomScreen(object? screen)
        {
        }

        /// <summary> Invokes the NeedUserResponse event handler. </summary>
        ///
        /// <param name="needUserResponseType"> The needUserResponseType. </param>
        /// <param name="occurrenceNumber"> The occurrenceNumber. </param>
        public void OnNeedUserResponse(eNeedUserResponseType needUserResponseType, int occurrenceNumber)
        {
            if (NeedUserResponse is not null)
                NeedUserResponse(this, needUserResponseType, occurrenceNumber);
        }

        #endregion

        #region Programming Interface Methods

        /// <summary> Gets the field element. </summary>
        ///
        /// <param name="fieldKey"> The field name. </param>
        /// <param name="occurrence"> The occurrence count. </param>
        ///
        /// <returns> The requested field element. </returns>
        public IFieldElement? GetFieldElement(string fieldKey, int occurrence)
#nullable enable
        {
            // A missing field returns null here, but GetFieldEdits dereferences the field without
            // that check.
            return Fields[fieldKey]?.FieldElements[occurrence];
        }

        /// <summary> Gets the field elements for a field. </summary>
        ///
        /// <param name="fieldKey"> The field name. </param>
        ///
        /// <returns> The requested field elements. </returns>
        public IFieldElements? GetFieldElements(string fieldKey)
        {
            return Fields[fieldKey]?.FieldElements;
        }

        /// <summary> Gets the field edit. </summary>
        ///
        /// <param name="fieldKey"> The field name. </param>
        /// <param name="occurrence"> The occurrence count. </param>
        ///
        /// <returns> The requested field edit. </returns>
        public IFieldEdit? GetFieldEdit(string fieldKey, int occurrence)
        {
            return Fields[fieldKey]?.FieldEdit(occurrence);
        }

        /// <summary> Gets the field edits. </summary>
        ///
        /// <param name="fieldKey"> The field name. </param>
        ///
        /// <returns> The requested field edits. </returns>
        public IFieldEdits? GetFieldEdits(string fieldKey)
        {
            return Fields[fieldKey].FieldEditsList();
        }

        #endregion

        #endregion

        #region Destructor, Dispose

        /// <summary> Releases the unmanaged resources used by the ModuleManagement.cModule and
        /// optionally
        /// releases the managed resources. </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary> Releases the unmanaged resources used by the ModuleManagement.cModule and
        /// optionally
        /// releases the managed resources. </summary>
        ///
        /// <param name="disposing"> true to release both managed and unmanaged resources; false to
        /// release only unmanaged resources. </param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                // CoreController and the trigger and grouper references are released without being
                // disposed. ModuleFieldAudit is also only set to null, while the other owned
                // objects are disposed.
                CoreController = null;

                if (ModuleElement is not null)
                {
                    ModuleElement.Dispose();
                    ModuleElement = null;
                }

                if (ModuleDataAccess is not null)
                {
                    ModuleDataAccess.Dispose();
                    ModuleDataAccess = null;
                }

                ModuleTrigger = null;
                ModuleGrouper = null;

                // dispose of instance objects
                if (EngineEditCatalog is not null)
                {
                    EngineEditCatalog.Dispose();
                    EngineEditCatalog = null;
                }

                if (Fields is not null)
                {
                    // The handler is removed before Fields is disposed, so Fields keeps no
                    // reference back to this module.
                    Fields.UpdateGroupCount -= Fields_UpdateGroupCount;
                    Fields.Dispose();
                    Fields = null;
                }

                if (Messages is not null)
                {
                    Messages.Dispose();
                    Messages = null;
                }

                if (RecordNotes is not null)
                {
                    RecordNotes.Dispose();
                    RecordNotes = null;
                }

                if (ModuleFieldAudit is not null)
                {
                    ModuleFieldAudit = null;
                }

                if (RuleSet is not null)
                {
                    RuleSet.Dispose();
                    RuleSet = null;
                }
            }
            // release unmanaged objects
            disposed = true;
        }

        #endregion

        #region Private Methods

        /// <summary> Sets the record link identifier. </summary>
        private void SetRecordLinkID()
        {
            string fieldKey = cCommonMethods.GetModuleFieldKeyRecordID(this);
            // An empty or whitespace key means the module has no record-ID field, so nothing is
            // written.
            if (fieldKey.Trim().Length > 0)
                SetRecordID(fieldKey);
        }

        /// <summary> Are accessible in the management method for non-custom field action or value events and defult setting. </summary>
        protected virtual void SetRecordElementsFill() { }
        protected virtual void SetRecordElementsVerify() { }
        protected virtual void SetRecordElementsSave() { }

        /// <summary> Sets the record profile elements if the linked field is null OR if the linked field
        /// name equals that value, else sets the record profile elements. </summary>
        ///
        /// <param name="field"> The field parameter is the current field on update event. </param>
        protected virtual void SetProfileElements(IField? field)
        {
            // set profile region - why - link patient chart appropriatly on LiaisonPortal, reports, and extracts
            if ((field is null || field.FieldDetail.FieldKey == cCommonMethods.GetModuleFieldKeyRegionalLink(this)))
                SetProfileRegion();

            // set profile hospital - why - link patient chart appropriatly on LiaisonPortal, reports, and extracts
            if ((field is null || field.FieldDetail.FieldKey == cCommonMethods.GetModuleFieldKeyHospitalLink(this)))
                SetProfileHospital();

            // set profile institution - why - link patient chart appropriatly on LiaisonPortal, reports, and extracts
            if ((field is null || field.FieldDetail.FieldKey == cCommonMethods.GetModuleFieldInstitutionNumber(this)))
                SetProfileInstitution();
        }

        /// <summary> Checks if the new source data as been created. </summary>
        ///
        /// <returns> True if file creation indicated. </returns>
        protected virtual bool CheckFileCreate()
        {
            return false;
        }

        /// <summary> Initializes the field events. </summary>
        ///
        /// <returns> A reference to a newly initialized field events collection. </returns>
        private IFieldEvents InitializeFieldEvents()
        {
            cFieldEvents fieldEvents = new cFieldEvents();
            fieldEvents[eFieldEventKey.UpdateHeader] = new UpdateHeaderEventHandler(OnUpdateHeader);
            fieldEvents[eFieldEventKey.UpdateValue] = new UpdateValueEventHandler(OnUpdateValue);
            fieldEvents[eFieldEventKey.UpdateValuePreEdit] = new UpdateValuePreEditEventHandler(OnUpdateValuePreEdit);
            fieldEvents[eFieldEventKey.UpdateInput] = new UpdateInputEventHandler(OnUpdateInput);
            fieldEvents[eFieldEventKey.UpdateInterface] = new UpdateInterfaceEventHandler(OnUpdateInterface);
            fieldEvents[eFieldEventKey.UpdateStatus] = new UpdateStatusEventHander(OnUpdateStatus);
            fieldEvents[eFieldEventKey.UpdateEnabled] = new UpdateEnabledEventHandler(OnUpdateEnabled);
            fieldEvents[eFieldEventKey.UpdateSelected] = new UpdateSelectedEventHandler(OnUpdateSelected);
            fieldEvents[eFieldEventKey.UpdateEdits] = new UpdateEditsEventHandler(OnUpdateEdits);
            return fieldEvents;
        }

        /// <summary> Sets the record ID. </summary>
        ///
        /// <param name="fieldKey"> The field field key. </param>
        private void SetRecordID(string fieldKey)
        {
            if (fieldKey.Trim().Length == 0)
                return;

            // The record ID field stores the current RecordKey as text in occurrence 1.
            Fields[fieldKey].FieldElements[1][eFieldValueKey.System] = ModuleDataAccess.RecordKey.ToString();
        }

        /// <summary> Sets the profile region. </summary>
        private void SetProfileRegion()
        {
            string fieldKey = cCommonMethods.GetModuleFieldKeyRegionalLink(this);
            if (fieldKey.Length == 0)
                return;

            long result = cCommonMethods.ParseLong(Fields[fieldKey].FieldElements[1][eFieldValueKey.System]);
            ModuleElement.RecordProfileLinks.SetRecordRegionLink(result);
            ModuleElement.RecordElement.RegionalLink = result;
        }

        /// <summary> Sets the profile hospital. </summary>
        private void SetProfileHospital()
        {
            string fieldKey = cCommonMethods.GetModuleFieldKeyHospitalLink(this);
            if (fieldKey.Length == 0)
                return;

            long hospitalLink = cCommonMethods.ParseLong(Fields[fieldKey].FieldElements[1][eFieldValueKey.System]);
            ModuleElement.RecordProfileLinks.SetRecordHospitalLink(hospitalLink);
            ModuleElement.RecordElement.HospitalLink = hospitalLink;

            // path - profile hospital is assigned to null value by default - assign new by region value if not on coordinator new patient
            //      - review of code - created special case (below) for coordinator new from pick list method - one for one coordinator has hospital or region
            //      - review of code - 2nd special case prevents default region setting at new record before user can set patient hospital/area code
            fieldKey = cCommonMethods.GetModuleFieldInstitutionNumber(this);
            // The region is derived from the hospital only for modules without an institution
            // field. Where an institution field exists, SetProfileInstitution sets both links.
            if (fieldKey.Length == 0)
            {
                fieldKey = cCommonMethods.GetModuleFieldKeyHospitalLink(this);

                long? regionalLink = null;
                IHospital? hospital = CoreController.CoreControlDetail.Profile.GetHospitalByRecordID(cCommonMethods.ParseLong(Fields[fieldKey].FieldElements[1][eFieldValueKey.System]));
                if (hospital is not null)
                    regionalLink = hospital.RegionalLink;

                // When a new record's hospital has a region link of 0 and the change is not a user
                // edit, the region field is left unset, so the user can still choose the hospital
                // or area.
                if (regionalLink.HasValue && regionalLink.Value == 0 && ModuleAction != eModuleAction.Active && ModuleElement.RecordElement.RecordState == eRecordState.New)
                    return;

                fieldKey = cCommonMethods.GetModuleFieldKeyRegionalLink(this);
                if (fieldKey.Length > 0 && regionalLink.HasValue)
                    cCommonMethods.SetFieldElementSystem(Fields[fieldKey], 1, regionalLink.ToString());
            }
        }

        /// <summary> Sets the profile institution. </summary>
        private void SetProfileInstitution()
        {
            string fieldKey = cCommonMethods.GetModuleFieldInstitutionNumber(this);
            if (fieldKey.Length == 0)
                return;

            ModuleElement.RecordProfileLinks.SetRecordInstitutionLink(cCommonMethods.ParseLong(Fields[fieldKey].FieldElements[1][eFieldValueKey.System]));
            // If the institution is not found, both the region and the hospital links are written
            // as 0.
            long regionalLink = 0;
            long hospitalLink = 0;
            IInstitution? institution = CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(cCommonMethods.ParseLong(Fields[fieldKey].FieldElements[1][eFieldValueKey.System]));
            if (institution is not null)
            {
                regionalLink = institution.RegionalLink;
                hospitalLink = institution.HospitalLink;
            }

            fieldKey = cCommonMethods.GetModuleFieldKeyRegionalLink(this);
            if (fieldKey.Length > 0)
            {
                cCommonMethods.SetFieldElementSystem(Fields[fieldKey], 1, regionalLink.ToString());
                ModuleElement.RecordElement.RegionalLink = regionalLink;
            }

            fieldKey = cCommonMethods.GetModuleFieldKeyHospitalLink(this);
            if (fieldKey.Length > 0)
            {
                cCommonMethods.SetFieldElementSystem(Fields[fieldKey], 1, hospitalLink.ToString());
                ModuleElement.RecordElement.HospitalLink = hospitalLink;
            }
        }

        /// <summary> Closes the current record. </summary>
        private void CloseRecord()
        {
            Messages.Close();
            DeleteRecordLock();

            // The profile links are reset to 0 so no previous record's region or hospital remains
            // attached to the module.
            ModuleElement.RecordProfileLinks.SetRecordRegionLink(0);
            ModuleElement.RecordProfileLinks.SetRecordHospitalLink(0);
            ModuleElement.RecordElement.Close();

            ModuleDataAccess.OtherSaveCommands.Clear();

            OnUpdateRecordState(eRecordState.Idle);

            // IsUpdateValue is set to 0 here, which clears a change that is pending or already
            // reported.
            IsUpdateValue = false;
        }

        /// <summary> Builds all record notes. </summary>
        private void BuildNotes()
        {
            switch (ModuleOwner)
            {
                case eModuleOwner.Module:
                    cNotesFiller.Execute(this);
                    break;
                case eModuleOwner.ChartManagement:
                case eModuleOwner.ControlFile:
                    // Patient chart notes load only for chart modules 1–3, and only when the
                    // matching profile flag is set.
                    if (ModuleElement.ModuleType == eModuleType.DAD && cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.LanguageCode)) ||
                        ModuleElement.ModuleType == eModuleType.SDS && cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ThreeM_System)) ||
                        ModuleElement.ModuleType == eModuleType.NACRS && cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ThreeM_System)))
                        cNotesFiller.Execute(this);
                    break;
            }
        }

        /// <summary> Resets all record notes. </summary>
        private void ResetNotes()
        {
            // Only the Coordinator owner resets notes on New, and only the Coordinator owner saves
            // notes.
            if (ModuleOwner == eModuleOwner.Module)
                RecordNotes.ReSet(ModuleDataAccess.RecordKey);
        }

        /// <summary> Keeps all record notes. </summary>
        ///
        /// <param name="commands"> The commands parameter specifies the command collection. </param>
        private void KeepNotes(ICommands commands)
        {
            if (ModuleOwner != eModuleOwner.Module)
                return;

            commands.Import(cNoteSaveCommands.Execute(this));
        }

        /// <summary> Builds the record groupers. </summary>
        private void BuildGrouper()
        {
#nullable enable
            switch (ModuleOwner)
            {
                case eModuleOwner.Module:
                case eModuleOwner.Grouper:
                    if (ModuleGrouper != null)
                        ModuleGrouper.Fill(this);
                    break;
                case eModuleOwner.ChartManagement:
                case eModuleOwner.ControlFile:
                    // Chart groupers load only when the profile flag for that chart module is on.
                    if (ModuleElement.ModuleType == eModuleType.DAD && cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ChartMask)) ||
                        ModuleElement.ModuleType == eModuleType.SDS && cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ChartMask)) ||
                        ModuleElement.ModuleType == eModuleType.NACRS && cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ChartMask)))
                        if (ModuleGrouper != null)
                            ModuleGrouper.Fill(this);
                    break;
#nullable disable
            }
        }

        /// <summary> Keeps the record groupers. </summary>
        ///
        /// <param name="commands"> The commands parameter specifies the command collection. </param>
        private void KeepGrouper(ICommands commands)
        {
            switch (ModuleOwner)
            {
                case eModuleOwner.Module:
                case eModuleOwner.Grouper:
                    // Grouper commands are added only when the grouper reports a change.
                    if (ModuleGrouper != null && ModuleGrouper.CheckChange(this))
                        commands.Import((ModuleGrouper.Commands(this)));
                    break;
            }
        }

        /// <summary> Builds the record field audit. </summary>
        private void BuildFieldAudit()
        {
            ModuleFieldAudit.Fill(ModuleDataAccess.RecordKey);
        }

        /// <summary> Keeps the record field audit. </summary>
        ///
        /// <param name="commands"> The commands parameter specifies the command collection. </param>
        private void KeepFieldAudit(ICommands commands)
        {
            commands.Import(ModuleFieldAudit.Commands(ModuleOwner));
        }

        /// <summary> Keeps the chart values. </summary>
        private void KeepChartValues()
        {
            if (ModuleOwner != eModuleOwner.Module)
                return;

            SaveChartDefaultValue();
        }

        /// <summary> Most all grouper records default to the first field on the first window when opened.
        /// All new grouper records navigate to the first field on the next window when all fields on
        /// the first windows are not blank. </summary>
        ///
        /// <param name="blank"> if set to <c>true</c> [blank]. </param>
        private void NavigateDefault(bool blank)
        {
            switch (ModuleOwner)
            {
                case eModuleOwner.Module:
                case eModuleOwner.Free:
                case eModuleOwner.Profile:
                    if (blank)
                        cFieldNavigate.FirstBlankField(Fields, 0, 1);
                    else
                        cFieldNavigate.FirstField(Fields, 0, 1);
                    break;
            }
        }

        /// <summary> Inserts the record lock. </summary>
        private void InsertRecordLock()
        {
            if (ModuleOwner != eModuleOwner.Module)
                return;

            cRecordLock.Insert(this);
        }

        /// <summary> Deletes the record lock. </summary>
        private void DeleteRecordLock()
        {
            if (ModuleOwner != eModuleOwner.Module)
                return;

            cRecordLock.Delete(this);
        }

        /// <summary> Checks user operation privilege. </summary>
        ///
        /// <param name="operation"> The operation parameter specifies the operation being checked. </param>
        private bool CheckUserOperationAccess(eOperation operation)
        {
            // inquiry modules are always granted access
            if (ModuleOwner == eModuleOwner.Find || CoreController.CoreControlDetail.UserModuleOperations[ModuleElement.ModuleID][operation] != eOperationAccess.No)
            {
                cOperationAudit.Insert(CoreController.CoreControlDetail, this, 1, operation);
                return true;
            }
            // A denied check is recorded with the value of eOperationAccess.No, and a granted
            // check is recorded with 1.
            cOperationAudit.Insert(CoreController.CoreControlDetail, this, (int)eOperationAccess.No, operation);
            return false;
        }

        /// <summary> Executes the field trigger events. If IsBatchVerify is true, no action is taken
        /// while verification is in process. </summary>
        private void ExecuteTriggers()
        {
            // All-field triggers are skipped when there is no trigger object and for the
            // PerformanceEvaluate owner. Patient chart owners also skip them while a batch verify
            // is in progress.
            if (ModuleTrigger == null || ModuleOwner == eModuleOwner.FileCreateRecord || ((ModuleOwner == eModuleOwner.ChartManagement || ModuleOwner == eModuleOwner.ControlFile) && IsBatchVerify))
                return;

            // The RecordGrouper event is raised only when the trigger reports that it did
            // something.
            if (ModuleTrigger.Execute(eFieldTrigger.GreenBlueRedYellow, this))
                OnRecordGrouper();
        }

        /// <summary> Executes the keyed field trigger event. </summary>
        ///
        /// <param name="field"> The field object. </param>
        private void ExecuteTrigger(IField field)
        {
            // Single-field triggers do not run while edit checks are suspended. This keeps fills
            // and defaulting from firing them.
            if (ModuleOwner == eModuleOwner.FileCreateRecord || Fields.SuspendEditChecks != eSuspendLevel.Off)
                return;
            if (field.FieldDetail.FieldTrigger == eFieldTrigger.None)
                return;

            if (ModuleTrigger != null)
                if (ModuleTrigger.Execute(field.FieldDetail.FieldTrigger, this))
                    OnRecordGrouper();
        }

        /// <summary> Executes the record information changed. </summary>
        ///
        /// <param name="field"> The field. </param>
        private void ExecuteRecordInfoChanged(IField field)
        {
            if (field.FieldDetail.RecordInfoField > 0)
                OnRecordInfoChanged();
        }

        /// <summary> Executes the module title changed. </summary>
        ///
        /// <param name="field"> The field. </param>
        private void ExecuteModuleTitleChanged(IField field)
        {
            if (field.FieldDetail.ModuleTitleField > 0)
                OnModuleTitleChanged(ModuleElement.ModuleTitle + ": " + field.FieldElements[1][eFieldValueKey.Display]);
        }

        /// <summary> Sets the record description value. Record format is discontinuous fields contatenated with '-'. </summary>
        private void SetRecordInfoValue()
        {
            int infoFieldCount = 0;
            StringBuilder empiDesc = new StringBuilder();
            StringBuilder detDesc = new StringBuilder();

            if (ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                empiDesc.Append(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.RecordID]);
                detDesc.Append(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.RecordID]);
            }
            else
            {
                foreach (IField field in Fields.FieldRecordInfoList)
                {
                    infoFieldCount++;
                    // Fields are joined with " - ". For example, two info fields with the values A
                    // and B give "A - B", and the tooltip gives "H1: A - H2: B".
                    if (infoFieldCount > 1)
                    {
                        empiDesc.Append(" - ");
                        detDesc.Append(" - ");
                    }

                    // FK2070302 uses its formatted value in the description. The tooltip still
                    // uses its display value.
                    if (field.FieldDetail.FieldKey == "FK2070302")
                    {
                        empiDesc.Append(field.FieldElements[1][eFieldValueKey.Display]);
                    }
                    else
                    {
                        empiDesc.Append(field.FieldElements[1][eFieldValueKey.Display]);
                    }

                    detDesc.Append(field.FieldDetail.UserHeader);
                    detDesc.Append(": ");

                    detDesc.Append(field.FieldElements[1][eFieldValueKey.Display]);
                }
            }
            ModuleElement.RecordElement.RecordDescription = empiDesc.ToString();
            ModuleElement.RecordElement.RecordDescriptionTooltip = detDesc.ToString();

            // The menu text puts the module ID and ": " in front of the description. With the
            // description "A - B", this gives "<ModuleID>: A - B".
            empiDesc.Insert(0, ": ");
            empiDesc.Insert(0, ModuleElement.ModuleID.GetStringValue());
            ModuleElement.RecordElement.MenuRecordDescription = empiDesc.ToString();
        }

        /// <summary> Gets the user saved field key. </summary>
        ///
        /// <returns> The user saved field key. </returns>
        private string GetUserSavedFieldKey()
        {
            switch (ModuleElement.ModuleType)
            {
                case eModuleType.CPI:
                    return "FK1005";
                case eModuleType.VOL:
                    return "FK2040002";
                case eModuleType.DEF:
                    return "FK2070002";
                case eModuleType.LOC:
                    return "FK2060006";
                case eModuleType.ROI:
                    return "FK2080002";
                case eModuleType.VHIST:
                    return "FK2050004";
                case eModuleType.DAD:
                    return "FK19995";
                case eModuleType.SDS:
                    return "FK29995";
                case eModuleType.NACRS:
                    return "FK39995";
                case eModuleType.CJRRH:
                    return "FK49995";
                case eModuleType.CJRRK:
                    return "FK59995";
                case eModuleType.CCRS:
                    return "FK209995";
                case eModuleType.IRRS:
                    return "FK700009";
                case eModuleType.MHRS:
                    return "FK300011";
                case eModuleType.VALREFEN:
                    return "FK100013";
                case eModuleType.ZENVAFEN:
                    return "FK409995";
                default:
                    return "";
            }
        }

        /// <summary> Sets the finish date. </summary>
        ///
        /// <param name="finishDate"> The finish date. </param>
        /// <param name="finishTime"> The finish time. </param>
        protected void SetFinishDate(string finishDate, string finishTime)
        {
            if (!cCommonMethods.IsDate(Fields[finishDate].FieldElements[1][eFieldValueKey.System]))
            {
                // The finish date and time are filled in with the current time only when no valid
                // date is already present. An existing date is kept.
                Fields[finishDate].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                Fields[finishTime].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
            }
        }

        #endregion

        #region Invoked Events

        /// <summary> Raises the Module Add event New mode selected, fields ready for entry. </summary>
        protected void OnRecordAdded()
        {
            if (RecordAdded is not null)
                RecordAdded(this);
        }

        /// <summary> Raises the Filled event. </summary>
        protected void OnRecordFilled()
        {
            if (RecordFilled is not null)
                RecordFilled(this);
        }

        /// <summary> Raises the Save event. </summary>
        protected void OnRecordSaved()
        {
            if (RecordSaved is not null)
                RecordSaved(this);
        }

        /// <summary> Raises the Delete event. </summary>
        protected void OnRecordDeleted()
        {
            if (RecordDeleted is not null)
                RecordDeleted(this);
        }

        /// <summary> Raises the Record Remove Menu Item event when a record is no longer available. </summary>
        protected void OnRecordRemoveMenuItem()
        {
            if (RecordRemoveMenuItem is not null)
                RecordRemoveMenuItem(this);
        }

        /// <summary> Raises the Record Grouper event. </summary>
        protected void OnRecordGrouper()
        {
            if (RecordGrouper is not null)
                RecordGrouper(this);
        }

        /// <summary> Raises the Record Info Changed event. </summary>
        protected void OnRecordInfoChanged()
        {
            // The description strings are rebuilt before handlers run, so they read the current
            // values.
            SetRecordInfoValue();
            if (RecordInfoChanged is not null)
                RecordInfoChanged(this);
        }

        /// <summary> Raises the Module Title Changed event. </summary>
        ///
        /// <param name="title"> The modify title to appear in tab header. </param>
        protected void OnModuleTitleChanged(string title)
        {
            if (ModuleTitleChanged is not null)
                ModuleTitleChanged(this, title);
        }

        /// <summary> Raises the Record State Changed event. </summary>
        ///
        /// <param name="recordState"> The record state. </param>
        protected void OnUpdateRecordState(eRecordState recordState)
        {
            ModuleElement.RecordElement.RecordState = recordState;
            if (UpdateRecordState is not null)
                UpdateRecordState(recordState);
        }

        /// <summary> Raises the UpdateGroupCount event. </summary>
        ///
        /// <param name="field"> The reporting field object on single instance. </param>
        /// <param name="count"> The number of instances performing the action. </param>
        protected void OnUpdateGroupCount(IField field, int count)
        {
            if (UpdateGroupCount is not null)
                UpdateGroupCount(field, count);
        }

        /// <summary> Raises the UpdateHeader event. </summary>
        ///
        /// <param name="field"> The field. </param>
        protected void OnUpdateHeader(IField field)
        {
            if (UpdateHeader is not null)
                UpdateHeader(field);
        }

        /// <summary> Raises the UpdateValue event. </summary>
        ///
        /// <param name="field"> The field. </param>
        /// <param name="fieldElement"> The field element that changed. </param>
        /// <param name="valueChanged"> If true, the occurrence value has been changed. </param>
        protected virtual void OnUpdateValue(IField field, IFieldElement fieldElement, bool valueChanged)
        {
            if (valueChanged)
            {
                // Only fields that are bound to a table mark the record as needing a save.
                // Display-only fields still run triggers and audit.
                if (field.FieldDetail.TableName.Length > 0)
                    IsUpdateValue = true;  // set the record needs saving whenever a data value changes

                ExecuteTrigger(field);
                ExecuteRecordInfoChanged(field);
                ExecuteModuleTitleChanged(field);

                // The audit records every real value change, including changes to fields that have
                // no table.
                ModuleFieldAudit.Change(fieldElement);
            }

            if (UpdateValue is not null)
                UpdateValue(field, fieldElement, valueChanged);
        }

        /// <summary> Raises the UpdateValuePreEdit event. </summary>
        ///
        /// <param name="field"> The field. </param>
        /// <param name="fieldElement"> The field element for the field being changed. </param>
        protected void OnUpdateValuePreEdit(IField field, IFieldElement fieldElement)
        {
            SetProfileElements(field);
        }

        /// <summary> Raises the UpdateInput event. </summary>
        ///
        /// <param name="field"> The field. </param>
        /// <param name="fieldElement"> The field element for the field being edited. </param>
        protected void OnUpdateInput(IField field, IFieldElement fieldElement)
        {
            if (UpdateInput is not null)
                UpdateInput(field, fieldElement);
        }

        /// <summary> Raises the UpdateInterface event. </summary>
        ///
        /// <param name="field"> The field. </param>
        /// <param name="fieldElement"> The field element for the field being validated. </param>
        protected void OnUpdateInterface(IField field, IFieldElement fieldElement)
        {
            if (UpdateInterface is not null)
                UpdateInterface(field, fieldElement);
        }

        /// <summary> Raises the UpdateStatus event. </summary>
        ///
        /// <param name="field"> The field. </param>
        /// <param name="fieldElement"> The field element for the field with the error status. </param>

        protected void OnUpdateStatus(IField field, IFieldElement fieldElement)
        {
            if (UpdateStatus is not null)
                UpdateStatus(field, fieldElement);
        }

        /// <summary> Raises the UpdateEnabled event. </summary>
        ///
        /// <param name="field"> The field. </param>
        /// <param name="fieldElement"> The field element for the field with the access action. </param>
        protected void OnUpdateEnabled(IField field, IFieldElement fieldElement)
        {
            if (UpdateEnabled is not null)
                UpdateEnabled(field, fieldElement);
        }

        /// <summary> Raises the UpdateSelected event. </summary>
        ///
        /// <param name="field"> The field. </param>
        /// <param name="fieldElement"> The field element for the field being selected. </param>
        /// <param name="next"> The next action indicated. </param>
        /// <param name="cancel"> The cancel action indicated. </param>
        protected void OnUpdateSelected(IField field, IFieldElement fieldElement, bool next, bool cancel)
        {
            if (UpdateSelected is not null)
                UpdateSelected(field, fieldElement, next, cancel);
        }

        /// <summary> Raises the UpdateEdits event. </summary>
        ///
        /// <param name="module"> The module parameter represents module instance. </param>
        /// <param name="messages"> The messages parameter represents the messages from an edit. </param>       
        protected void OnUpdateEdits(IModule module, IMessages messages)
        {
            if (UpdateEdits is not null)
                UpdateEdits(this, messages);
        }

        // pass through involked event
        private void Fields_UpdateGroupCount(IField field, int count)
        {
            // Clearing or deleting a group counts as an unsaved change even when no field value
            // event fires.
            IsUpdateValue = true;
            OnUpdateGroupCount(field, count);
        }

        #endregion
    }

    #endregion

    #endregion
}
