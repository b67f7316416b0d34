/*
 * Declares the delegate types that maintenance screens, tool windows, navigation panes, batch,
 * control-file, edit-engine and import code use to raise events. Each delegate fixes what a
 * handler receives: enum values that choose an action, menu or state, record IDs as long, field
 * keys as strings and occurrence numbers as int. All return void except
 * EditEngineMultiListSelectEvent, which returns bool. The delegates hold no state; handlers attach
 * to events declared on interfaces such as IMaintenanceElements and IMaintenanceWorkAreaType.
 */
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs;

/// <summary>
/// A changed input value arrives only as text, so a handler that needs a number or date must
/// convert it itself.
/// </summary>
public delegate void InputValueChangedEvent(string value);
/// <summary>
/// The bool tells the handler whether Shift was held with the key; the Escape delegate below does
/// the same.
/// </summary>
public delegate void	 InputXceedGridEnterKeyPressEvent(bool shiftKey);
public delegate void	 InputXceedGridEscapeKeyPressEvent(bool shiftKey);

/// <summary>
/// The second flag tells the handler whether the result was picked by a double click.
/// </summary>
public delegate void LookUpFindResultsSelectedEvent(string searchResult, bool DoubleClick);

//maintenance common 
public delegate void MaintenanceActionClickEvent(eMaintenanceAction maintenanceAction);
/// <summary>
/// Takes a MaintenanceInputBoxZ, while MaintenanceMessageViewSelectEvent takes a
/// MaintenanceInputBox, so handlers must use the matching box type.
/// </summary>
public delegate void MaintenanceInputFocusEventZ(MaintenanceInputBoxZ maintenanceInputBox);
public delegate void MaintenanceMenuClickEvent(eMaintenanceMenu maintenanceMenu);
public delegate void MaintenanceMessageViewSelectEvent(MaintenanceInputBox maintenanceInputControl);
public delegate void MaintenanceMultipleActionClickEvent(eMaintenanceMultipleAction maintenanceMultipleAction);
public delegate void MaintenanceMultipleListChangedEvent();
/// <summary>
/// The handler gets both the current and the requested work-area type, so it can deal with leaving
/// one area before entering the next.
/// </summary>
public delegate void MaintenanceWorkAreaSelectEvent(eMaintenanceWorkAreaType currentWorkAreaType, eMaintenanceWorkAreaType selectWorkAreaType);
public delegate void MaintenanceWorkAreaValuesSelectEvent(cMaintenanceWorkAreaTypeAttributes maintenanceWorkAreaTypeAttributes);

//maintenance common: need elements
public delegate void MaintenanceProgressUpdateMaximumEvent(int maximum);
/// <summary>
/// Paired with the maximum delegate above: a progress bar's range and position arrive separately,
/// each as an int.
/// </summary>
public delegate void MaintenanceProgressUpdateValueEvent(int value);
/// <summary>
/// Show passes a control name, a message key and text, while Hide passes only the key, so the key
/// is what pairs a shown message with its removal.
/// </summary>
public delegate void MaintenanceMessageShowEvent(string maintenanceInputControl, string messageKey, string messageText);
public delegate void MaintenanceMessageHideEvent(string messageKey);
/// <summary>
/// Pairs a multiple-list action such as Insert or Remove with the occurrence number it applies to.
/// </summary>
public delegate void MaintenanceMultipleOccurrenceSelectEvent(eMaintenanceMultipleAction maintenanceMultipleAction, int occurrenceNumber);
/// <summary>
/// The merged event gives only the target ID; the select events give a record ID and its validate
/// value, and the clear event gives nothing.
/// </summary>
public delegate void MaintenanceMergeSourceMergedEvent(long targetID);
public delegate void MaintenanceMergeSourceSelectEvent(long recordID, string validateValue);
public delegate void MaintenanceMergeTargetClearEvent();
public delegate void MaintenanceMergeTargetSelectEvent(long recordID, string validateValue);
public delegate void MaintenanceTerminateEventHandler();
public delegate void RecordInformationChangedEventHandler(string recordInformation);
/// <summary>
/// Carries the new eMaintRecordState, the same enum that IMaintenanceElements.RecordState holds.
/// </summary>
public delegate void UpdateMaintenanceStateEventHandler(eMaintRecordState recordState);
/// <summary>
/// Carries Previous or Next to step between records.
/// </summary>
public delegate void UpdateMaintenanceNavigationEventHandler(eMaintenanceNavigation maintenanceNavigation);

/// <summary>
/// Hands over the whole IQueryResult, with its select value, link tag and multiple-index.
/// </summary>
public delegate void QueryResultSelectedEvent(IQueryResult queryResult);

/// <summary>
/// Results-selected and row-select both pass a cSearchResult; only the delegate that fires tells
/// the handler which kind of selection took place.
/// </summary>
public delegate void FindResultsSelectedEvent(LORLANIX.Utility.cSearchResult searchResults);
public delegate void FindResultsRowSelectEvent(LORLANIX.Utility.cSearchResult searchResults);
/// <summary>
/// Select passes the chosen IField; deselect carries no arguments.
/// </summary>
public delegate void FindFieldListSelectEvent(LORLANIX.ClassInterfaces.IField field);
public delegate void FindFieldListDeselectEvent();

/// <summary>
/// The bool tells the handler whether file creation is allowed.
/// </summary>
public delegate void FileAllowCreateHandler(bool allow);
public delegate void FileSettingsResetHandler();

//tool
public delegate void ModuleClosedEvent(LORLANIX.ClassInterfaces.IModule module);
/// <summary>
/// Module tool events pass the whole IModule, except ModuleSelectedEvent, which passes only an
/// eModuleID.
/// </summary>
public delegate void ModuleCreatedEvent(LORLANIX.ClassInterfaces.IModule module);
public delegate void ModuleSelectedEvent(LORLANIX.ClassInterfaces.eModuleID moduleID);
public delegate void ModuleToolWindowClosedEvent(LORLANIX.ClassInterfaces.IModule module);
public delegate void	 OccurrenceChangedEvent();

//main window navigation
public delegate void RecentVisitSelectedEvent(LORLANIX.ClassInterfaces.eModuleID moduleID, long recordKey);
/// <summary>
/// Create takes no key, while delete and select take the profile's record key; a recent visit above
/// is given by module ID plus record key.
/// </summary>
public delegate void AbstractProfileCreateEvent();
public delegate void AbstractProfileDeleteEvent(long recordKey);
public delegate void AbstractProfileSelectEvent(long recordKey);
/// <summary>
/// Chart events identify the chart by patient ID only.
/// </summary>
public delegate void ChartSelectedEvent(long patientID);
public delegate void ChartListSelectedEvent(long patientID);
/// <summary>
/// A roster selection needs both module ID and record ID, since a record ID alone does not say
/// which module it belongs to.
/// </summary>
public delegate void PatientRosterListRecordSelectEvent(LORLANIX.ClassInterfaces.eModuleID moduleID, long recordID);

/// <summary>
/// These selection events pass a cSelectRecord for the chosen item, so one record type serves
/// deficiencies, requests, activities, ZENVAFEN entries and volumes.
/// </summary>
public delegate void DeficiencySelectedEvent(cSelectRecord selectDeficiency);
public delegate void DeficiencyListSelectedEvent(cSelectRecord selectDeficiency);


public delegate void RequestSelectedEvent(cSelectRecord selectRequest);

public delegate void ActivitySelectionEvent(cSelectRecord selectRequest);

public delegate void ZENVAFENSelectionEvent(cSelectRecord selectZENVAFEN);

public delegate void VolumeSelectionEvent(cSelectRecord selectVolume);
public delegate void VolumeHighLightEvent(cSelectRecord selectVolume);

//smart item click result
public delegate void FieldHeaderClickEvent();
public delegate void FieldColumnHeaderClickEvent();
public delegate void FieldElementColumnHeaderClickEvent();
/// <summary>
/// Only the group-header change carries data, the new header text; the other header clicks carry
/// none.
/// </summary>
public delegate void FieldGroupHeaderChangedEvent(string header);

//multiple grid select
public delegate void RowSelectedEvent(ToolGridRecordSelect toolGridRecordSelect);
/// <summary>
/// Row and record selection both pass a ToolGridRecordSelect; only which delegate fires tells them
/// apart.
/// </summary>
public delegate void RecordSelectedEvent(ToolGridRecordSelect toolGridRecordSelect);

//back next navigation event
/// <summary>
/// navigate tells the handler whether the change should also move to another field.
/// </summary>

//batch
public delegate void UpdateGrouperProgressCountHandler(int count);
/// <summary>
/// Batch grouper progress: the count handler above and this one each take a plain int.
/// </summary>
public delegate void UpdateGrouperProgressHandler(int progress);

//control files
public delegate void	ControlFileFieldListMoveEventHandler(cControlFileField field);
public delegate void	ControlFileVisitHistoryMoveEventHandler(LORLANIX.ClassInterfaces.IVisitHistoryField field);
public delegate void	ControlFileFieldSelectEventHandler(cControlFileField field);
public delegate void	ControlFileRecordListMoveEventHandler(cControlFileField field);
public delegate void	ControlFileSearchListMoveEventHandler(cControlFileField field);
public delegate void	ControlFileFieldSettingUpdateEventHandler(cControlFileField field);
public delegate void	ControlFileFieldSettingSaveAllEventHandler();
public delegate void	ControlFileFieldRemoveEventHandler(cControlFileField field);
public delegate void	ControlFileVisitHistoryRemoveEventHandler(LORLANIX.ClassInterfaces.IVisitHistoryField field);

//modules
public delegate void ModuleComboSelectIDEvent(LORLANIX.ClassInterfaces.eModuleID moduleID);
/// <summary>
/// Module combo selection reports either a module ID, above, or a module type.
/// </summary>
public delegate void ModuleComboSelectTypeEvent(LORLANIX.ClassInterfaces.eModuleType moduleType);

//editengine test find and select
public delegate void	EEngineConditionStateChangedEvent(LORLANIX.ClassInterfaces.eRecordState state);

//editengine explorer click
/// <summary>
/// f2 shows whether the lookup came from the F2 key; criteria holds the search text.
/// </summary>
public delegate void ExecuteF2Event(bool f2, string criteria);

//wordwizard
public delegate void QuickHintSelectedEvent(long intervention);

// EECOnditionControl
public delegate void EEngineActionClickEvent(eEEngineActionType action);

//edit engine explorer
public delegate void EEngineConditionSelectEvent(string criteria);
//edit enginse multilist
public delegate void EditEngineComponentSelectEvent(cEditEngineComponent editEngineComponent);
/// <summary>
/// Edit-engine create, delete and select use the sender-plus-arguments form, each with its own
/// argument type.
/// </summary>
public delegate void EditEngineCreateEvent(object sender, EditEngineCreateEventArgs e);
public delegate void EditEngineDeleteEvent(object sender, EditEngineDeleteEventArgs e);
public delegate void EditEngineSelectEvent(object sender, EditEngineSelectEventArgs e);
public delegate void EditEngineFieldSelectEvent(string fieldKey, string header);
/// <summary>
/// The only delegate here that returns a value: the handler answers with a bool for the given field
/// key.
/// </summary>
public delegate bool EditEngineMultiListSelectEvent(string fieldKey);
//edit engine move edit
public delegate void EEFieldShowUserLockListEvent(long recordID);
/// <summary>
/// Both user-lock-list events pass only the record ID.
/// </summary>
public delegate void EELogicalShowUserLockListEvent(long recordID);


//eme
public delegate void EMTCreateEvent(object sender);
/// <summary>
/// EMT create passes only the sender; delete and select add EMTListEventArgs.
/// </summary>
public delegate void EMTDeleteEvent(object sender, EMTListEventArgs e);
public delegate void EMTSelectEvent(object sender, EMTListEventArgs e);
public delegate void EMTFieldSelectEvent(string fieldKey, string header);
public delegate void EMTNewFieldListEvent(LORLANIX.ClassInterfaces.IFields fields);
/// <summary>
/// The system value and the selected value of a look-up arrive as separate strings.
/// </summary>
public delegate void EMTLookUpFindResultsSelectedEvent(string systemValue, string selectedValue);
public delegate void EMTInptActionEvent(eEEngineActionType action);

// batch common
public delegate void BatchFileMessageRecordSelected(LORLANIX.ClassInterfaces.eModuleID moduleID, long recordID, string fieldKey, int occurrence);
public delegate void FacilityMessageSelected(string controlName);

// import
public delegate void MessageViewFieldSelectEvent(LORLANIX.ClassInterfaces.IMessage message, LORLANIX.ClassInterfaces.IMessageField messageField);
/// <summary>
/// Message field events pass the message and its field; the batch variant also passes an IMessages.
/// </summary>
public delegate void MessageFieldSelectedEvent(LORLANIX.ClassInterfaces.IMessage message, LORLANIX.ClassInterfaces.IMessageField messageField);
public delegate void MessageBatchFieldSelectedEvent(LORLANIX.ClassInterfaces.IMessages messages, LORLANIX.ClassInterfaces.IMessage message, LORLANIX.ClassInterfaces.IMessageField messageField);
/// <summary>
/// Carries the response the user chose, as an eMessageResponse.
/// </summary>
public delegate void MessageResponseTypeSelectedEventHandler(eMessageResponse messageResponse);
public delegate void MessageBatchVerifyFieldSelectedEvent(LORLANIX.ClassInterfaces.eModuleID moduleID, long recordID, string fieldKey, int occurrence);
