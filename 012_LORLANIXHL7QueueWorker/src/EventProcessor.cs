/*
 * Processes one HL7 message: the event picks a module ID, and the processor then runs the event's
 * own processing. EventProcessor holds the API, mappings, map fields and per-message HL7 state
 * that the events use. GetModuleType records the module type in the HL7 state, and
 * GetBatchInterfaceTransaction later reads that value back. EventProcessorFactory maps an event
 * type to its handler from an event set. The static helpers fill, save and verify records and log
 * each API error or warning. VisitRecordKeyGetter builds a search filter from mapped HL7 fields
 * for transfer-type messages whose institution starts with 9.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using LORLANIX.HL7.BIConvertor;
using LORLANIX.HL7.QueueWorker.Events.EventSets;

namespace LORLANIX.HL7.QueueWorker
{
	/// <summary>
	/// Entry for processing an individual HL7 message
	/// </summary>
	internal class EventProcessor : IEventProcessor
	{
		/// <summary>
		/// A new QueueWorkerContext is made for each processor. Its database name and audit insert
		/// belong to this processor alone.
		/// </summary>
		internal EventProcessor(IWinRecsApi api, InterchangeLayoutFactory interchangeLayoutFactory,
			MapFields mapFieldList, IHL7ProcessingState hl7_ProcessingState,
			IInterchangeMessages interchangeMessages, Mappings mappings)
		{
			Api = api;
			InterchangeLayoutFactory = interchangeLayoutFactory;
			MapFieldList = mapFieldList;
			HL7 = hl7_ProcessingState;
			InterchangeMessages = interchangeMessages;
			Context = new QueueWorkerContext();
			Mappings = mappings;
		}

		internal QueueWorkerContext Context { get; }

		internal IWinRecsApi Api { get; }

		internal InterchangeLayoutFactory InterchangeLayoutFactory { get; }

		internal Mappings Mappings { get; }

		internal MapFields MapFieldList { get; }

		internal IHL7ProcessingState HL7 { get; }

		internal IInterchangeMessages InterchangeMessages { get; }

		/// <summary>
		/// The module ID is stored on MapFieldList before the event runs, so field lookups during
		/// processing resolve against that module. A None ID stops the message with no further
		/// logging here. Any log entry comes from GetModuleID itself.
		/// </summary>
		public virtual void ProcessEvent(IHL7Event hl7_Event)
		{
			eModuleID queueModuleId = hl7_Event.GetModuleID(eventProcessor: this);

			if (queueModuleId == eModuleID.None)
			{
				return;
			}

			MapFieldList.ModuleID = queueModuleId;

			hl7_Event.ProcessEvent(this);
		}

		/// <summary>
		/// The checks run in order: CPI-only first, then deficiency, then the institution map
		/// field. Only the institution path writes HL7.ModuleType. The earlier returns leave it as
		/// it was, and so does a missing institution field.
		/// </summary>
		internal eModuleType GetModuleType()
		{
			bool isCpiOnly = HL7.ProcessEvent.IsCpiOnly();
			if (isCpiOnly) return eModuleType.CPI;

			bool isDeficiency = HL7.ProcessEvent.IsDeficiency();
			if (isDeficiency) return eModuleType.DEF;

			var institutionMapField = MapFieldList[MapFieldType.Institution];
			if (institutionMapField == null)
			{
				InterchangeMessages.LogWarning($"Warning: No map field found for {MapFieldType.Institution}.");
				return eModuleType.None;
			}

			// Whitespace is trimmed, so an institution of "  " counts as empty and gives VHIST.
			string institutionData = institutionMapField.GetValue(HL7).Trim();
			
			eModuleType moduleType;
			
			if (institutionData.Length == 0)
			{
				moduleType = eModuleType.VHIST;
			}
			else
			{
				// NOTE : The institution returned in HL7 may be a cross reference institution
				
				var resultRetrieveInstitution = cGetInstitutionCrossRef.Execute(institutionData);
				// A failed cross-reference lookup is not an error. The raw value from the message
				// is looked up as it is.
				if (resultRetrieveInstitution.IsSuccess)
				{
					// NOTE : use the real institution if this was a cross reference institution
					institutionData = resultRetrieveInstitution.Value;
				}

				moduleType = cGeInstitutionModule.Execute(institutionData);
			}

			// This must run before RunAsBatchInterface, since GetBatchInterfaceTransaction builds
			// the transmission from HL7.ModuleType.
			HL7.ModuleType = moduleType;
			
			if (moduleType == eModuleType.None)
			{
				InterchangeMessages.LogWarning($"Warning: No institution number was found for interface value of '{institutionData}'.");
			}

			return moduleType;
		}

		/// <summary>
		/// Makes the DAD/CCR and NACRS module IDs more exact. Other IDs pass through unchanged.
		/// </summary>
		internal void CheckModuleID()
		{
			switch (MapFieldList.ModuleID)
			{
				case eModuleID.CurrentDAD:
				case eModuleID.CurrentCCR:
					MapFieldList.ModuleID = eModuleID.CurrentDAD;
					MapField registrationDateField = MapFieldList[MapFieldType.AdmissionDate];
					// A missing admission date field switches to CCR with no access check. A value
					// that is present but not a date switches only when the user has CCR access.
					// Otherwise the ID stays DAD.
					if (registrationDateField == null ||
					    (cCommonMethods.IsDate(registrationDateField.GetValue(HL7)) == false && CheckModuleAccess(eModuleID.CurrentCCR)))
					{
						MapFieldList.ModuleID = eModuleID.CurrentCCR;
					}
					break;
				case eModuleID.CurrentNACRS3:
				case eModuleID.CurrentNACRS1:
				case eModuleID.CurrentNACRS2:
				case eModuleID.CurrentNACRS0:
					// Picks the first NACRS version the user can access, in the order 3, 2, 1, 0.
					// If none is accessible, the incoming ID is left unchanged.
					if (CheckModuleAccess(eModuleID.CurrentNACRS3))
					{
						MapFieldList.ModuleID = eModuleID.CurrentNACRS3;
					}
					else if (CheckModuleAccess(eModuleID.CurrentNACRS2))
					{
						MapFieldList.ModuleID = eModuleID.CurrentNACRS2;
					}
					else if (CheckModuleAccess(eModuleID.CurrentNACRS1))
					{
						MapFieldList.ModuleID = eModuleID.CurrentNACRS1;
					}
					else if (CheckModuleAccess(eModuleID.CurrentNACRS0))
					{
						MapFieldList.ModuleID = eModuleID.CurrentNACRS0;
					}

					break;
			}
		}

		internal bool CheckModuleAccess(eModuleID moduleID)
		{
			return Api.HasModuleAccess(moduleID);
		}

		/// <summary>
		/// Returns the key of the existing visit record that the message refers to.
		/// </summary>
		internal long GetVisitRecordKey(IWinRecsRecord record, ILayout layout, ITransmission transmission, HL7EventType eventType)
		{
			RecordKey visitRecordKey;

			// Cross-institution transfers are found by searching on mapped HL7 fields. All other
			// messages use a finder built from the layout and transmission.
			if (VisitRecordKeyGetter.CheckBCInstitution(MapFieldList, HL7))
			{
				visitRecordKey = VisitRecordKeyGetter.FindRecordKey(Api, record, MapFieldList, HL7);
			}
			else
			{
				var visitRecordKeyFinder = VisitRecordKeyFinder.Create(layout, transmission);
				// Only A08 updates search by schedule ID.
				bool useScheduleId = eventType == HL7EventType.A08;
				visitRecordKey = visitRecordKeyFinder.FindRecordKey(useScheduleId, Api, record, transmission);
			}

			return visitRecordKey.Value;
		}

		internal IWinRecsRecord GetRecord(eModuleID moduleID)
		{
			return Api.GetRecord(moduleID);
		}

		internal void CloseRecord(IWinRecsRecord record)
		{
			Api.CloseRecord(record);
		}

		/// <summary>
		/// With moduleType DAD the text reads "Unknown Module Type (DAD): " followed by the message
		/// event. Without a type the parenthesis part is left out.
		/// </summary>
		internal void LogErrorUnknownModuleType(eModuleType? moduleType = null)
		{
			string moduleTypeMessage = moduleType.HasValue ? $" ({moduleType})" : "";

			string message = $"Unknown Module Type{moduleTypeMessage}: {HL7.MessageEvent}";
			InterchangeMessages.LogError(message);
		}

		internal void LogErrorWrongModuleType(string errorMessage)
		{
			InterchangeMessages.LogError($"{errorMessage}: {HL7.MessageEvent}");
		}

		internal void LogSuccess(IWinRecsRecord record)
		{
			LogSuccess(record.ModuleType, record.ModuleId, record.RecordKey);
		}

		/// <summary>
		/// The record key defaults to 0 when the caller has no record.
		/// </summary>
		internal void LogSuccess(eModuleType moduleType, eModuleID moduleID, long recordKey = 0)
		{
			InterchangeMessages.LogSuccess($"Processed [{moduleType}]: {HL7.ProcessEvent} on DataBase({Context.DatabaseName})", moduleID: moduleID, recordKey: recordKey);
		}

		internal void LogSuccess(string message, eModuleID moduleID)
		{
			InterchangeMessages.LogSuccess($"Processed [{message}]: {HL7.ProcessEvent} on DataBase({Context.DatabaseName})", moduleID: moduleID);
		}

		internal void LogSuccess(string message, eModuleID moduleID, HL7EventType eventType)
		{
			InterchangeMessages.LogSuccess($"Processed [{message}]: {eventType} on DataBase({Context.DatabaseName})", moduleID: moduleID);
		}

		internal void LogError(string message)
		{
			InterchangeMessages.LogError(message);
		}

		/// <summary>
		/// The record's module type prefixes the message. An empty string and 0 are passed for the
		/// positional arguments between layout ID and module ID.
		/// </summary>
		internal void LogError(string message, IWinRecsRecord record, long layoutId = 0, long recordKey = 0)
		{
			InterchangeMessages.LogError($"[{record.ModuleType}] {message} ", layoutId, "", 0, moduleID: record.ModuleId, recordKey: recordKey);
		}

		internal void InsertInterchangeAudit(long recordKey)
		{
			Context.InsertInterchangeAudit(Api, InterchangeMessages.BatchID, recordKey);
		}

		/// <summary>
		/// When no layout can be found, an error is logged and HL7.InterchangeResult is not set.
		/// </summary>
		internal void RunAsBatchInterface()
		{
			var batchInterchangeRunner = new BatchInterchangeRunner(api: Api);

			InterchangeTransaction transaction = GetBatchInterfaceTransaction();
			if (transaction == InterchangeTransaction.Empty)
			{
				InterchangeMessages.LogError("Unable to determine layout for transmission");
				return;
			}
			
			HL7.InterchangeResult = batchInterchangeRunner.Execute(HL7, InterchangeMessages, transaction);
		}

		/// <summary>
		/// Builds an HL7 transmission from the message, the module type stored by GetModuleType and
		/// the event. The transmission's mapping supplies the layout for the transaction.
		/// </summary>
		internal InterchangeTransaction GetBatchInterfaceTransaction()
		{
			var transmission = (Transmission.HL7Transmission)Transmission.HL7(
				HL7.Message,
				HL7.ModuleType,
				HL7.ProcessEvent
			);
			
			// make sure the mapping Layout is available
			IMapping mapping = this.Mappings.GetMapping(transmission);

			return InterchangeLayoutFactory.CreateTransaction(transmission, mapping.Layout);
		}
	}

	#region Event Processing

	internal static class EventProcessorFactory
	{
		public static IHL7Event CreateEvent(HL7EventType ProcessEvent)
		{
			IEventSet eventSet = new DefaultEventSet();
			return CreateEvent(ProcessEvent, eventSet);
		}

		/// <summary>
		/// The event set supplies one handler per supported event type. DefaultEventSet is used
		/// when the caller gives none.
		/// </summary>
		public static IHL7Event CreateEvent(HL7EventType ProcessEvent, IEventSet eventSet)
		{
			switch (ProcessEvent)
			{
				case HL7EventType.A01:
					return eventSet.A01;
				case HL7EventType.A03:
					return eventSet.A03;
				case HL7EventType.A04:
					return eventSet.A04;
				case HL7EventType.A08:
					return eventSet.A08;
				case HL7EventType.A10:
					return eventSet.A10;
				case HL7EventType.A02:
					return eventSet.A02;
				case HL7EventType.A12:
					return eventSet.A12;
				case HL7EventType.A28:
					return eventSet.A28;
				case HL7EventType.A05:
					return eventSet.A05;
				case HL7EventType.A31:
					return eventSet.A31;
				case HL7EventType.A06:
					return eventSet.A06;
				case HL7EventType.A07:
					return eventSet.A07;
				case HL7EventType.A11:
					return eventSet.A11;
				case HL7EventType.A13:
					return eventSet.A13;
				case HL7EventType.A23:
					return eventSet.A23;
				case HL7EventType.A32:
					return eventSet.A32;
				case HL7EventType.A18:
					return eventSet.A18;
				case HL7EventType.A34:
					return eventSet.A34;
				case HL7EventType.A35:
					return eventSet.A35;
				case HL7EventType.A36:
					return eventSet.A36;
				case HL7EventType.A39:
					return eventSet.A39;
				case HL7EventType.A40:
					return eventSet.A40;
				case HL7EventType.A41:
					return eventSet.A41;
				case HL7EventType.A44:
					return eventSet.A44;
				case HL7EventType.A45:
					return eventSet.A45;
				case HL7EventType.T03:
					return eventSet.T03;

				// Any unsupported type breaks into an attached debugger and then returns
				// HL7Event.Empty rather than throwing.
				default:
					if (System.Diagnostics.Debugger.IsAttached) System.Diagnostics.Debugger.Break();
					return HL7Event.Empty;
			}
		}
	}

	#endregion

	#region ModuleRecord

	internal static class ModuleRecordFiller
	{
		/// <summary>
		/// Loads the record with the given key. Every API error and warning is logged against the
		/// record's module and its current RecordKey. The API's boolean result is returned as is.
		/// </summary>
		public static bool Execute(IInterchangeMessages interchangeMessages, IWinRecsApi api, IWinRecsRecord record,
			long recordKey)
		{
			IWinRecsApiResult<bool> result = api.FillRecord(record, recordKey);
			// Entries that are neither an error nor a warning are not logged.
			foreach (IWinRecsApiError apiError in result.Errors)
			{
				if (apiError.IsError)
				{
					interchangeMessages.LogError(
						apiError.Message,
						moduleID: record.ModuleId,
						recordKey: record.RecordKey
					);
				}
				else if (apiError.IsWarning)
				{
					interchangeMessages.LogWarning(
						apiError.Message,
						moduleID: record.ModuleId,
						recordKey: record.RecordKey
					);
				}
			}

			return result.Result;
		}
	}

	internal static class ModuleRecordSaver
	{
		/// <summary>
		/// Same logging pattern as the filler, but without a record key, because the save result
		/// may be for a new record.
		/// </summary>
		public static bool Execute(IInterchangeMessages interchangeMessages, IWinRecsApi api, IWinRecsRecord record)
		{
			IWinRecsApiResult<bool> result = api.SaveRecord(record);
			foreach (IWinRecsApiError apiError in result.Errors)
			{
				if (apiError.IsError)
				{
					interchangeMessages.LogError(
						apiError.Message,
						moduleID: record.ModuleId
					);
				}
				else if (apiError.IsWarning)
				{
					interchangeMessages.LogWarning(
						apiError.Message,
						moduleID: record.ModuleId
					);
				}
			}

			return result.Result;
		}
	}

	internal static class ModuleRecordVerifier
	{
		/// <summary>
		/// Returns the API's verification result unchanged after logging its errors and warnings.
		/// </summary>
		public static IVerifyType Execute(IInterchangeMessages interchangeMessages, IWinRecsApi api, IWinRecsRecord record)
		{
			IWinRecsApiResult<IVerifyType> result = api.VerifyRecord(record);

			foreach (IWinRecsApiError apiError in result.Errors)
			{
				if (apiError.IsError)
				{
					interchangeMessages.LogError(
						apiError.Message,
						moduleID: record.ModuleId
					);
				}
				else if (apiError.IsWarning)
				{
					interchangeMessages.LogWarning(
						apiError.Message,
						moduleID: record.ModuleId
					);
				}
			}

			return result.Result;
		}
	}

	internal static partial class VisitRecordKeyGetter
	{
		/// <summary>
		/// For each map field type, gives the record field key used in the search for each module
		/// type. A null entry, or a module type that is not listed, means that field adds no
		/// filter.
		/// </summary>
		private static Dictionary<MapFieldType, Dictionary<eModuleType, string>> mapFieldFieldKeyMap =
			new Dictionary<MapFieldType, Dictionary<eModuleType, string>>
			{
				[MapFieldType.Institution] = new Dictionary<eModuleType, string>
				{
					[eModuleType.DAD] = "FK10014",
					[eModuleType.SDS] = "FK20014",
					[eModuleType.NACRS] = "FK30015",
					[eModuleType.ZENVAFEN] = "FK400203",
					[eModuleType.VALREFEN] = "FK100104",
					[eModuleType.CCRS] = "FK200140",
					[eModuleType.MHRS] = "FK300211",
					[eModuleType.VHIST] = null,
				},

				[MapFieldType.ChartNumber] = new Dictionary<eModuleType, string>
				{
					[eModuleType.DAD] = "FK10020",
					[eModuleType.SDS] = "FK20020",
					[eModuleType.NACRS] = "FK30022",
					[eModuleType.ZENVAFEN] = "FK400020",
					[eModuleType.VALREFEN] = "FK100107",
					[eModuleType.CCRS] = "FK200211",
					[eModuleType.MHRS] = "FK300103",
					[eModuleType.VHIST] = "FK2050106",
				},

				[MapFieldType.AdmissionDate] = new Dictionary<eModuleType, string>
				{
					[eModuleType.DAD] = "FK10302",
					[eModuleType.SDS] = "FK20302",
					[eModuleType.NACRS] = "FK30210",
					[eModuleType.ZENVAFEN] = "FK400202",
					[eModuleType.VALREFEN] = "FK100908",
					[eModuleType.CCRS] = "FK200302",
					[eModuleType.MHRS] = "FK300401",
					[eModuleType.VHIST] = "FK2050205",
				},
				[MapFieldType.AdmissionTime] = new Dictionary<eModuleType, string>
				{
					[eModuleType.DAD] = "FK10303",
					[eModuleType.SDS] = "FK20303",
					[eModuleType.NACRS] = "FK30211",
					[eModuleType.ZENVAFEN] = null,
					[eModuleType.VALREFEN] = null,
					[eModuleType.CCRS] = null,
					[eModuleType.MHRS] = null,
					[eModuleType.VHIST] = "FK2050206",
				},
				[MapFieldType.EncounterNumber] = new Dictionary<eModuleType, string>
				{
					[eModuleType.DAD] = "FK10507",
					[eModuleType.SDS] = "FK20507",
					[eModuleType.NACRS] = "FK30403",
					[eModuleType.ZENVAFEN] = null,
					[eModuleType.VALREFEN] = "FK100114",
					[eModuleType.CCRS] = "FK200159",
					[eModuleType.MHRS] = "FK300122",
					[eModuleType.VHIST] = "FK2050402",
				},
			};

		public static long FindRecordKey(IWinRecsApi api, IWinRecsRecord record, MapFields mapFieldList, IHL7ProcessingState hl7)
		{
			return Check(api, record, mapFieldList, hl7);
		}

		/// <summary>
		/// Returns 0 when any argument is null. Otherwise it returns the search result.
		/// </summary>
		private static long Check(IWinRecsApi api, IWinRecsRecord record, MapFields mapFieldList, IHL7ProcessingState hl7)
		{
			if (api == null || 
			    record == null ||
			    mapFieldList == null ||
			    hl7 == null)
			{
				return 0;
			}

			return ExecuteSearch(api, record, mapFieldList, hl7);
		}

		private static bool Contains<T>(T checkValue, params T[] args) where T : struct
		{
			return args.Contains(checkValue);
		}

		private static void IncludeInstitutionSearchField(IWinRecsSearchQuery query, IWinRecsRecord record,
			MapFields mapFieldList, IHL7ProcessingState hl7)
		{
			IncludeSearchField(query, record, mapFieldList, hl7, MapFieldType.Institution);
		}

		private static void IncludeChartNumberSearchField(IWinRecsSearchQuery query, IWinRecsRecord record,
			MapFields mapFieldList, IHL7ProcessingState hl7)
		{
			IncludeSearchField(query, record, mapFieldList, hl7, MapFieldType.ChartNumber);
		}

		private static void IncludeAdmissionDateSearchField(IWinRecsSearchQuery query, IWinRecsRecord record,
			MapFields mapFieldList, IHL7ProcessingState hl7)
		{
			IncludeSearchField(query, record, mapFieldList, hl7, MapFieldType.AdmissionDate);
		}

		private static void IncludeAdmissionTimeSearchField(IWinRecsSearchQuery query, IWinRecsRecord record,
			MapFields mapFieldList, IHL7ProcessingState hl7)
		{
			IncludeSearchField(query, record, mapFieldList, hl7, MapFieldType.AdmissionTime);
		}

		private static void IncludeEncounterNumberSearchField(IWinRecsSearchQuery query, IWinRecsRecord record,
			MapFields mapFieldList, IHL7ProcessingState hl7)
		{
			IncludeSearchField(query, record, mapFieldList, hl7, MapFieldType.EncounterNumber);
		}

		/// <summary>
		/// Adds one equality filter for the map field type, using the record's module type to pick
		/// the field key.
		/// </summary>
		private static void IncludeSearchField(IWinRecsSearchQuery query, IWinRecsRecord record,
			MapFields mapFieldList, IHL7ProcessingState hl7, MapFieldType mapFieldType)
		{
			string field = GetWinRecsFieldKey(mapFieldType, record);
			if (field == null)
			{
				return;
			}

			// A map field that is not configured filters on an empty string. It is not skipped.
			string fieldValue = mapFieldList[mapFieldType]?.GetValue(hl7) ?? "";

			query.AddEqualsFilter(field, fieldValue);
		}

		private static string GetWinRecsFieldKey(MapFieldType mapFieldType, IWinRecsRecord record)
		{
			if (mapFieldFieldKeyMap.TryGetValue(mapFieldType, out Dictionary<eModuleType, string> fkeyMap) == false)
			{
				return null;
			}

			return GetField(record, fkeyMap);
		}

		/// <summary>
		/// TryGetValue leaves field as null when the module type has no entry. Null therefore means
		/// skip in both of the cases described for the map.
		/// </summary>
		private static string GetField(IWinRecsRecord record, IDictionary<eModuleType, string> fkeyMap)
		{
			fkeyMap.TryGetValue(record.ModuleType, out string field);
			return field;
		}

		/// <summary>
		/// Returns true only when all of these hold: the event is A02, A11 or A13; the institution
		/// map field exists; its value starts with "9"; and the encounter number is not empty.
		/// </summary>
		public static bool CheckBCInstitution(MapFields mapFieldList, IHL7ProcessingState hl7)
		{
			HMessage hl7Message = hl7.Message;
			if (hl7Message.Event != HL7EventType.A02 && hl7Message.Event != HL7EventType.A11 && hl7Message.Event != HL7EventType.A13)
			{
				return false;
			}

			MapField institutionMapField = mapFieldList[MapFieldType.Institution];
			// The field is rejected when it is missing, or when its segment, field ID and recode
			// ID all differ from ZNA, 1 and 19. A match on any one of them is enough to go on.
			if (institutionMapField == null ||
			    (institutionMapField.Source.Segment != "ZNA" && institutionMapField.Source.HL7FieldID != 1 && institutionMapField.Source.RecodeId != 19))
			{
				return false;
			}

			string institution = "";
			if (institutionMapField != null)
			{
				institution = institutionMapField.GetValue(hl7);
			}

			// An institution such as "912" continues. An institution such as "312", or an empty
			// value, returns false.
			if (institution.Length == 0 || institution.Substring(0, 1) != "9")
			{
				// Not a cross institution so treat as normal

				return false;
			}

			string visitNumber = "";
			MapField encounterField = mapFieldList[MapFieldType.EncounterNumber];
			if (encounterField != null)
			{
				visitNumber = encounterField.GetValue(hl7);
			}

			// A cross institution with no visit number falls back to the finder path in
			// GetVisitRecordKey.
			if (visitNumber.Length == 0)
			{
				// No visit number so treat as normal

				return false;
			}

			return true;
		}
	}

	#endregion
}
