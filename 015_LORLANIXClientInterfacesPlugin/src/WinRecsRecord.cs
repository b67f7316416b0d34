/*
 * Wraps one module behind the IWinRecsRecord contract, so interface code can read and write field
 * values by field key and occurrence number. It also manages field-group occurrences, reads record
 * state and resolves lookup values. Most members pass straight through to the module, reaching
 * fields through the private GetField helper. On construction the wrapper subscribes to the
 * module's user-response event and answers list prompts by running a field defaulter instead of
 * showing a list. The lookup members build interchange queries from a field's occurrence 1 element
 * and run them against the shared CachedLookUps instance.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Common.Static;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.ModuleManagement;

namespace LORLANIX.ClientInterfaces.Plugin
{
	public class WinRecsRecord : IWinRecsRecord, IWinRecsRecordInternalOnly
	{
		private readonly IModule module;
		/// <summary>
		/// These are compared with the id that GetInterfaceCoderId reads, to tell records saved by
		/// the HL7 interface from those saved by the batch interface.
		/// </summary>
		private const int HL7InterfaceUserId = 6;
		private const int BatchInterfaceUserId = 7;

		public WinRecsRecord(IModule module)
		{
			this.module = module;
			// Because of this subscription, every user-response prompt this module raises is
			// answered by Module_NeedUserResponse below.
			module.NeedUserResponse += Module_NeedUserResponse;
		}

		/// <summary>
		/// Picks a defaulter from the prompt type and lets it fill the fields of the given
		/// occurrence. Prompt types not tested here leave defaulter null, so the null-conditional
		/// call further down does nothing.
		/// </summary>
		private void Module_NeedUserResponse(IModule module, eNeedUserResponseType needUserResponseType, int occurrenceNumber)
		{
			FieldDefaulter defaulter = null;
			if (needUserResponseType == eNeedUserResponseType.ShowProviderServiceList)
			{
				defaulter = new ProviderServiceFieldDefaulter();
			}
			else if (needUserResponseType == eNeedUserResponseType.ShowIntervProviderServiceList)
			{
				defaulter = new InterventionProviderServiceFieldDefaulter();
			}
			else if (needUserResponseType == eNeedUserResponseType.ShowConsultServiceList)
			{
				defaulter = new ConsultServiceFieldDefaulter();
			}
			else if (needUserResponseType == eNeedUserResponseType.ShowNonPhysicianAssessmentService)
			{
				defaulter = new NonPhysicianAssessmentServiceFieldDefaulter();
			}
			else if (needUserResponseType == eNeedUserResponseType.ShowMADEProviderServiceList)
			{
				defaulter = new MADEProviderServiceFieldDefaulter();
			}
			defaulter?.DefaultFeilds(module, occurrenceNumber);

		}

		/// <summary>
		/// Explicit implementation means the module is reachable only through a cast to the
		/// internal interface, as the WinRecsSearchQuery constructor does.
		/// </summary>
		IModule IWinRecsRecordInternalOnly.InnerModule => module;

		public eModuleID ModuleId => module.ModuleElement.ModuleID;
		public eModuleType ModuleType => module.ModuleElement.ModuleType;
		public long RecordKey => module.ModuleDataAccess.RecordKey;
		public long UserId => module.CoreController.CoreControlDetail.User.UserID;
		public bool IsSavedBySystem => module.GetUserSaved() == eUserSavedStatus.System;
		public bool IsSavedByHL7 => GetInterfaceCoderId() == HL7InterfaceUserId;
		public bool IsSavedByBatchInterface => GetInterfaceCoderId() == BatchInterfaceUserId;

		/// <summary>
		/// Reads occurrence 1 of the coder field chosen for this module type (Item1 of the returned
		/// pair). If that value is missing or not numeric, TryParse leaves 0, which matches neither
		/// interface id.
		/// </summary>
		private int GetInterfaceCoderId()
		{
			var coderFieldKey = InterfaceCoderFieldKeys.GetInterfaceCoderFieldKeys(this.ModuleType).Item1;
			int.TryParse(GetSystemValue(coderFieldKey, 1), out var userId);
			return userId;
		}

		public bool IsSavedByUser => module.GetUserSaved() == eUserSavedStatus.User;
		public bool IsNewRecord => module.ModuleElement.RecordElement.RecordState == eRecordState.New;
		public bool IsEditRecordState => module.ModuleElement.RecordElement.RecordState == eRecordState.Edit;
		public bool IsSubmitFileCreated => module.IsFileCreated;
		public bool HasBeenUpdated => module.IsUpdateValue;

		/// <summary>
		/// Order matters here: module is tested for null before its members are read. An idle
		/// module, or one with no module element, also counts as closed.
		/// </summary>
		public bool IsClosed => module == null || module.ModuleState == eModuleState.Idle || module.ModuleElement == null;

		public void Edit()
		{
			module.Edit();
		}
		
		public void SetUserSavedStatus(eUserSavedStatus status)
		{
			module.SetUserSaved(status);
		}

		public bool ContainsField(string fieldKey) => module.Fields.FieldExists(fieldKey);
		public string GetFieldHeader(string fieldKey) => module.Fields[fieldKey].FieldDetail.UserHeader;
		public string GetSystemValue(string fieldKey, int occurrence) => GetField(fieldKey).GetSystem(occurrence);

		public void SetSystemValue(string fieldKey, int occurrence, string value)
		{
			GetField(fieldKey).SetSystem(occurrence, value);
		}

		public string GetValidateValue(string fieldKey, int occurrence) => GetField(fieldKey).GetValidate(occurrence);
		public string GetUserCode(string fieldKey, int occurrence) => GetField(fieldKey).GetUserCode(occurrence);
		public string GetInterfaceInValue(string fieldKey, int occurrence) => GetField(fieldKey).GetInterfaceIn(occurrence);

		/// <summary>
		/// Key-typed fields store the incoming value directly as their system value; all other data
		/// types go through the interface-in slot.
		/// </summary>
		public void SetInterfaceInValue(string fieldKey, int occurrence, string value)
		{
			var field = GetField(fieldKey);

			if (field.FieldDetail.FieldDataType == eFieldDataType.Key)
			{
				field.SetSystem(occurrence, value);
			}
			else
			{
				field.SetInterfaceIn(occurrence, value);
			}
		}

		public string GetInterfaceOutValue(string fieldKey, int occurrence) => GetField(fieldKey).GetInterfaceOut(occurrence);
		public string GetInputValue(string fieldKey, int occurrence) => GetField(fieldKey).GetInput(occurrence);

		public void SetInputValue(string fieldKey, int occurrence, string value) => GetField(fieldKey).SetInput(occurrence, value);
		private IField GetField(string fieldKey) => module.GetField(fieldKey);
		public string GetRecordProfileElement(eProfileElement element) => module.CoreController.CoreControlDetail.Profile.GetProfileElement(
		module.ModuleElement.RecordProfileLinks.ProfileElementLinks, element);
		public IModule GetModule() => module;
		/// <summary>
		/// A missing field falls back to group 0, and a missing group gives a count of 0.
		/// </summary>
		public int GetOccurrenceCount(string fieldKey)
        {
			var groupId = module.Fields[fieldKey]?.FieldDetail.GroupID ?? 0;
			var count = module.Fields.GetFieldGroup(groupId)?.GetOccurrenceCount() ?? 0;
			return count;
		}

		public IEnumerable<int> GetOccurrences(string fieldKey)
        {
			// ToList takes a snapshot of the occurrence numbers, unlike EnumerateOccurrences,
			// which yields lazily from the live element list.
			return GetField(fieldKey).FieldElements.Select(e => e.OccurrenceNumber).ToList();
		}

		public bool OccurrenceExists(string fieldKey, int occurrence) => module.Fields[fieldKey].FieldElements[occurrence] != null;

		/// <summary>
		/// Returns false, not true, when the field has no group or the occurrence does not exist.
		/// Otherwise the occurrence is blank unless some field in the group, of type Text or later,
		/// has a non-empty system value.
		/// </summary>
		public bool OccurrenceBlank(string fieldKey, int occurrence)
		{
			var blank = true;
			var group = GetGroupID(fieldKey);
			
			if (group == null || !group.OccurrenceExists(occurrence))
			{
				return false;
			}

			foreach (var field in group)
			{
				// The >= test relies on the declared order of eFieldDataType: data types ordered
				// before Text are ignored when judging blankness.
				if (field.FieldDetail.FieldDataType >= eFieldDataType.Text &&
				    field.FieldElements[occurrence][eFieldValueKey.System].Length > 0)
				{
					blank = false;
					break;
				}
			}

			return blank;
		}

		/// <summary>
		/// Chooses where layout data goes. It uses the preferred occurrence if it exists, else the
		/// last occurrence if that one is empty, else a newly created occurrence. For example, with
		/// 3 occurrences, a preferred 5 that does not exist and an empty occurrence 3, it returns
		/// 3.
		/// </summary>
		public int SetUpOccurrence(string fieldKey, int preferredOccurrence, out string errorMessage)
		{
			errorMessage = null;
			var group = GetGroupID(fieldKey);
			if (group == null)
			{
				errorMessage =  $"Layout occurrence refers to field that is not part of a field group: " +
				                $"FieldKey:{fieldKey};" +
				                $"OccurrenceNumber:{preferredOccurrence}.";
				// Callers still get occurrence 1 back, so they must check errorMessage to notice
				// the failure.
				return 1;
			}

			if (group.OccurrenceExists(preferredOccurrence))
			{
				return preferredOccurrence;
			}
			

			var count = group.GetOccurrenceCount();
			// Reuses the trailing empty occurrence rather than appending another blank one.
			if (group.OccurrenceIsEmpty(count))
			{
				return count;
			}
			
			return group.CreateOccurrence();
			
		}
		
		public IFieldGroup GetGroupID(string fieldKey)
		{
			// A missing field gives -1 and so null. Unlike GetOccurrenceCount, there is no
			// fallback to group 0.
			var groupId = module.Fields[fieldKey]?.FieldDetail.GroupID ?? -1;
			if (groupId != -1)
			{
				return module.Fields.GetFieldGroup(groupId);
			}

			return null;
		}
		

		/// <summary>
		/// Returns -1 when the field is missing. A group holding only one occurrence, still empty,
		/// returns that occurrence 1 instead of creating a second.
		/// </summary>
		public int CreateOccurrence(string fieldKey)
		{
			var groupId = module.Fields[fieldKey]?.FieldDetail.GroupID ?? -1;
			if (groupId == -1)
			{
				return -1;
			}
			
			var group = module.Fields.GetFieldGroup(groupId);
			if (group.GetOccurrenceCount() == 1 && group.OccurrenceIsEmpty(1))
			{
				return 1;
			}

			return group.CreateOccurrence();
		}

		/// <summary>
		/// Without a lookup, searchValue is matched against each raw system value. With a lookup,
		/// searchValue is first translated through the interchange table, and the row's record id,
		/// as text, is matched instead. Returns -1 when no occurrence matches.
		/// </summary>
		public int FindOccurrenceKeyMatch(string fieldKey, string searchValue)
		{
			var lookUps = CachedLookUps.GetInstance();
			var queryFactory = new CachedQueryFactory();

			var field = GetField(fieldKey);

			IFieldElement fieldElement = null;
			
			if (field.FieldDetail.FieldLookUp == null)
			{
				fieldElement = field.FieldElements
					.FirstOrDefault(fieldElement => fieldElement.SystemValue == searchValue);
			}
			else
			{
				// The query is built from occurrence 1's element; the row it finds is then
				// compared with the system values of all occurrences.
				var query = queryFactory.CreateQuery(field.FieldElements[1], searchValue);
				var row = lookUps.FindByInterchange(query);
				fieldElement = field.FieldElements
					.FirstOrDefault(fieldElement => fieldElement.SystemValue == row?.RecordId.ToString());
			}
			
			if (fieldElement == null)
			{
				return -1;
			}

			return fieldElement.OccurrenceNumber;
		}

		/// <summary>
		/// Returns the first occurrence whose validate value equals searchValue exactly, or null
		/// (not -1) when none does.
		/// </summary>
		public int? FindOccurrenceOfValidateValue(string fieldKey, string searchValue)
		{
			var field = GetField(fieldKey);

			foreach (var fieldElement in field.FieldElements)
			{
				if (fieldElement.ValidateValue == searchValue)
				{
					return fieldElement.OccurrenceNumber;
				}
			}

			return null;
		}

		/// <summary>
		/// A missing element counts as empty. Because &amp;&amp; binds tighter than ||, a null or
		/// whitespace system value fails for every data type, while the text 0 fails only for
		/// lookup fields.
		/// </summary>
		public bool HasValueIfLookup(string fieldKey, int occurrence)
		{
			eMainDataType mainDataType = GetField(fieldKey).FieldDetail.MainDataType;
			var element = module.GetFieldElement(fieldKey, occurrence);
			
			string systemValue = "";
			if (element != null)
			{
				systemValue = module.GetFieldElement(fieldKey, occurrence).SystemValue;
			}
			if ((mainDataType == eMainDataType.LookUp) && (systemValue == "0") || string.IsNullOrWhiteSpace(systemValue))
			{
				return false;
			}
			return true;
		}

		public bool FieldIsLULookup(string fieldKey) => GetField(fieldKey)?.FieldDetail?.LookUpID > 0;
		public bool FieldIsLookUp(string fieldKey) => GetField(fieldKey)?.FieldDetail?.LookUpLayout > 0;
		
		/// <summary>
		/// -99 is returned when the field or its detail is missing.
		/// </summary>
		public int GetMultiIndex(string fieldKey) => GetField(fieldKey)?.FieldDetail?.MultipleIndex ?? -99;
		
		public IEnumerable<int> EnumerateOccurrences(string fieldKey)
		{
			foreach (var fieldElement in module.Fields[fieldKey].FieldElements)
			{
				yield return fieldElement.OccurrenceNumber;
			}
		}

		/// <summary>
		/// The audit records the deletion first, while the occurrence is still present in the
		/// group.
		/// </summary>
		public void DeleteOccurrence(string fieldKey, int occurrence)
		{
			var groupId = module.Fields[fieldKey].FieldDetail.GroupID;
			var fieldGroup = module.Fields.GetFieldGroup(groupId);
			module.ModuleFieldAudit.DeleteOccurrence(fieldGroup, occurrence);
			fieldGroup.DeleteOccurrence(occurrence);
		}

		/// <summary>
		/// Always queries with occurrence 1's element and returns null when no interchange row
		/// matches; FindLookupIdByInterfaceIn turns that null into 0.
		/// </summary>
		public ICachedLookUpRow FindLookupByInterfaceIn(string fieldKey, string searchValue)
		{
			var fieldElement = module.Fields[fieldKey].FieldElements[1];
			var cachedQueryFactory = new CachedQueryFactory();
			var query = cachedQueryFactory.CreateQuery(fieldElement, searchValue);
			var lookUps = CachedLookUps.GetInstance();
			return lookUps.FindByInterchange(query);
		}

		public int FindLookupIdByInterfaceIn(string fieldKey, string searchValue)
		{
			return FindLookupByInterfaceIn(fieldKey, searchValue)?.RecordId ?? 0;
		}

		/// <summary>
		/// Passing true suspends checks at module level. Passing false turns them off only if the
		/// current level is Off or Module; any other level already in place is kept. Finally
		/// SuspendLookUpEditChecks is set to Module whatever value was passed, replacing the
		/// earlier assignment.
		/// </summary>
		public void SetSuspendValidation(bool value)
		{
			var newValue = value ? eSuspendLevel.Module : eSuspendLevel.Off;
			var oldValue = module.Fields.SuspendEditChecks;
			if (newValue == eSuspendLevel.Off && oldValue != eSuspendLevel.Off && oldValue != eSuspendLevel.Module)
			{
				newValue = oldValue;
			}

			module.Fields.SuspendEditChecks = newValue;
			module.Fields.SuspendLookUpEditChecks = newValue;
			module.Fields.SuspendStateDisableClear = newValue;
			module.Fields.SuspendLookUpEditChecks = eSuspendLevel.Module;
		}

		/// <summary>
		/// Joins only error-type messages, one per line. A null module or a null message list gives
		/// an empty string.
		/// </summary>
		public string GetMessages()
		{
			var messages = module?.Messages;
			if (messages == null)
			{
				return "";
			}
			StringBuilder buffer = new StringBuilder();
			foreach (var message in messages)
			{
				if (message.MessageType == eMessageType.Error)
				{
					buffer.AppendLine(message.MessageText);
				}
			}
			return buffer.ToString();
		}

		public string GetFieldTableName(string fieldKey)
		{
			return GetField(fieldKey)?.FieldDetail.TableName;
		}

		public string GetFieldColumnName(string fieldKey)
		{
			return GetField(fieldKey)?.FieldDetail.ColumnName;
		}
		
		public string GetFieldFormattedForSql(string fieldKey, bool betweenSearch, string criteria1, string criteria2 = null)
		{
			return cCommonMethods.FormatFieldSQL(betweenSearch, GetField(fieldKey), criteria1, criteria2);
		}



		public string GetRecordElement(eRecordSettingKey settingKey)
		{
			return module.ModuleElement.RecordElement[settingKey];
		}

	}
}
