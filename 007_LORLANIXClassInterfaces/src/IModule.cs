/*
 * The central record module. It is disposable, owns fields, messages, notes, data access, grouper,
 * trigger and field audit, and raises record lifecycle events and screen update events. Fill, new,
 * edit, save, cancel, delete, purge, recover, print and verify each come as a Pre member and a
 * Post member returning IOperationElement, around the action itself. Fields can be reached by key
 * and occurrence through three helper methods.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IModule : System.IDisposable
    {
        //Events
        event RecordAddedEventHandler RecordAdded;
        /// <summary>
        /// The record events come first. The Update events that follow cover group count, header,
        /// value, input, interface, status, enabled, selected and edits, and NeedUserResponse comes
        /// last.
        /// </summary>
        event RecordFilledEventHandler RecordFilled;
        event RecordSavedEventHandler RecordSaved;
        event RecordDeletedEventHandler RecordDeleted;
        event RecordRemoveMenuItemEventHandler RecordRemoveMenuItem;
        event RecordGrouperEventHandler RecordGrouper;
        event RecordInfoChangedEventHandler RecordInfoChanged;
        event ModuleTitleChangedEventHandler ModuleTitleChanged;
        event UpdateRecordStateEventHandler UpdateRecordState;
        event UpdateGroupCountEventHandler UpdateGroupCount;
        event UpdateHeaderEventHandler     UpdateHeader;
        event UpdateValueEventHandler      UpdateValue;
        event UpdateInputEventHandler      UpdateInput;
        event UpdateInterfaceEventHandler  UpdateInterface;
        event UpdateStatusEventHander      UpdateStatus;
        event UpdateEnabledEventHandler    UpdateEnabled;
        event UpdateSelectedEventHandler   UpdateSelected;
        event UpdateEditsEventHandler      UpdateEdits;
        event NeedUserResponseEventHandler NeedUserResponse;

        //Setup key - unique
        System.Guid ModuleKey { get; }
        /// <summary>
        /// Owner and state can be set by callers, while ModuleAction is read-only.
        /// </summary>
        eModuleOwner ModuleOwner { get; set; }
        eModuleState ModuleState { get; set; }
        eModuleAction ModuleAction { get; }

        /// <summary>
        /// Every collaborator is exposed with a getter only, so callers can reach it but not
        /// replace it.
        /// </summary>
        ICoreController CoreController { get; }
        IModuleElement ModuleElement { get; }
        IModuleDataAccess ModuleDataAccess { get; }
        IModuleTrigger ModuleTrigger { get; }
        IModuleGrouper ModuleGrouper { get; }
        IMessages Messages { get; }
        INotes RecordNotes { get; }
        LORLANIX.ModuleManagement.IModuleFieldAudit ModuleFieldAudit { get; }
        IFields Fields { get; }

        /// <summary>
        /// IsOutside, IsNoVerify and IsBatchVerify can be set. IsUpdateValue, VerifyType and
        /// IsFileCreated are read-only.
        /// </summary>
        bool IsOutside { get; set; }
        bool IsUpdateValue { get; }
        IVerifyType VerifyType { get; }
        bool IsNoVerify { get; set; }
        bool IsBatchVerify { get; set; }
        bool IsFileCreated { get; }

        /// <summary>
        /// The saved status is read and written through a method pair, not a property.
        /// </summary>
        eUserSavedStatus GetUserSaved();
        void SetUserSaved(eUserSavedStatus userSavedStatus);

        /// <summary>
        /// Release and Close are separate calls from the Dispose that IDisposable requires.
        /// </summary>
        void Release();
        void Close();

        void FieldGroupComplete(int groupID, object source);

        //Complete all module control actions
        IOperationElement PreFill();
        /// <summary>
        /// Among the actions, only Save (bool) and Verify (IVerifyType) return a result directly.
        /// </summary>
        void Fill();
        IOperationElement PostFill();

        IOperationElement PreNew();
        void New();
        /// <summary>
        /// PostNew is the only Post member that takes arguments: parent, link and encounter IDs,
        /// all longs.
        /// </summary>
        IOperationElement PostNew(long parentID,
                                  long linkID,
                                  long enctrID);
        /// <summary>
        /// WorkBook stands outside the Pre/Post pattern and takes an eWorkBookType.
        /// </summary>
        void WorkBook(eWorkBookType workBookType);

        IOperationElement PreEdit();
        void Edit();
        IOperationElement PostEdit();

        IOperationElement PreSave();
        /// <summary>
        /// Commands sits between PreSave and Save and returns an ICommands. The second Save
        /// overload takes an explicit IMessages.
        /// </summary>
        ICommands Commands();
        bool Save();
        bool Save(IMessages messages);
        IOperationElement PostSave();

        IOperationElement PreCancel();
        void Cancel();
        IOperationElement PostCancel();

        IOperationElement PreDelete();
        void Delete();
        IOperationElement PostDelete();

        //Remove record menu item
        void RemoveRecordMenuItem();

        IOperationElement PrePurge();
        void Purge();
        IOperationElement PostPurge();

        //Ability to recover a deleted record
        IOperationElement PreRecover();
        void Recover();
        IOperationElement PostRecover();

        //Ability to print the record
        IOperationElement PrePrint();
        void Print();
        IOperationElement PostPrint();

        //FieldLevel verify checks
        IOperationElement PreVerify();
        /// <summary>
        /// Each Verify overload adds to the previous one: first an explicit IMessages, then an
        /// allowDisableClear flag. All of them return IVerifyType. IRuleSet.Validate takes the same
        /// flag as allowDisableClearValue.
        /// </summary>
        IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary EditLibrary);
        IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary);
        IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear);
        IOperationElement PostVerify();

        //Save the current screen values as the defaults for a new chart
        void SaveChartDefaultValue();

        //User prompt for specified status
        void SetComplete();
        void SetPendingSubmit();
        void SetPendingCorrect();
        void SetPendingUpdate();
        void SetFileCorrection();

        //Specialized screens
        object GetCustomScreen();
        void SetCustomScreen(object screen);

        //Fire the NeedUserResponse event
        void OnNeedUserResponse(eNeedUserResponseType needUserResponseType, int occurrenceNumber);

        //Alternate method to access fields in the Fields collection using a flat & occurrence parameter
        //Use the fieldKey (Person.PriHealthNum) instead of the fieldID under the hood
        IFieldElement GetFieldElement(string fieldKey, int occurrence = 1);
        /// <summary>
        /// GetFieldElement and GetFieldEdit default occurrence to 1, so GetFieldEdit(key) asks for
        /// occurrence 1. GetFieldElements instead returns an IFieldElements indexed by occurrence
        /// number.
        /// </summary>
        IFieldElements GetFieldElements(string fieldKey);
        IFieldEdit GetFieldEdit(string fieldKey, int occurrence = 1);
    }
}
