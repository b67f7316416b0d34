/*
 * Processes one queued HL7 message per Execute call: it fetches the message, parses it, checks its
 * message and process events, picks an event handler for the client profile and lets an
 * EventProcessor apply it. Errors from each stage are collected in an InterchangeMessages log
 * instead of being thrown. Every fetched message ends with an audit save, preceded by a purge of
 * audit entries older than the configured number of weeks; an empty fetch returns without touching
 * the audit.
 */
using System;
using System.Linq;

using CSharpFunctionalExtensions;

using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.HL7.BIConvertor;
using LORLANIX.HL7.QueueWorker.Events.EventSets;
using LORLANIX.Utils.Logging;

namespace LORLANIX.HL7.QueueWorker
{
   public class QueueWorker : IQueueWorker
   {
      /// <summary>
      /// Account ID stamped on the interchange log; it matches the user ID that QueueInitializer
      /// gives the core controller.
      /// </summary>
      private const int HL7UserAccountID = 6;

      private static readonly ILogger _log = LORLANIX.Utils.Logging.Log.GetLogger();
      private readonly IWinRecsApi _api;
      private readonly QueueWorkerContext _queueWorkerContext;
      private readonly InterchangeLayoutFactory _interchangeLayoutFactory;
      private readonly Mappings _mappings;
      private readonly ProcessEventAndRecodeGetter _processEventAndRecodeGetter;
      private readonly MapFields _mapFieldList;
      private readonly eClientProfile _clientProfile;

      public QueueWorker(IWinRecsApi api, QueueWorkerContext queueWorkerContext, MapFields mapFieldList,
         ProcessEventAndRecodeGetter processEventAndRecodeGetter, InterchangeLayoutFactory interchangeLayoutFactory,
         Mappings mappings, eClientProfile clientProfile)
      {
         _api = api;
         _queueWorkerContext = queueWorkerContext;
         _mapFieldList = mapFieldList;
         _processEventAndRecodeGetter = processEventAndRecodeGetter;
         _interchangeLayoutFactory = interchangeLayoutFactory;
         _mappings = mappings;
         _clientProfile = clientProfile;
      }

      private QueueMessage GetQueueMessage()
      {
         // Treats a null API as an empty queue, so Execute returns without processing or auditing.
         if (_api == null)
         {
            _log.Warning("This service hasn't started or the coreController couldn't be loaded");
            return QueueMessage.Empty;
         }

         return _queueWorkerContext.FetchNextQueueMessage();
      }

      public bool CheckConnect()
      {
         return _queueWorkerContext.CheckConnection();
      }

      public void Execute()
      {
         QueueMessage queueMessage = GetQueueMessage();

         // When nothing is queued, the caches are not refreshed either.
         if (queueMessage.IsEmpty)
         {
            return;
         }

         _log.Trace($"MessageText={queueMessage}");
         //***** Refresh Caches *****

         _api.RefreshCaches();

         //** Process Message **

         var interchangeMessages = new InterchangeMessages("", HL7UserAccountID, _queueWorkerContext.DB);

         //*** Process record ****
         try
         {
            // Parse errors land in the catch below, which still audits the message but with no
            // processing state.
            HMessage hMessage = queueMessage.Parse();

            IHL7ProcessingState hl7 = HL7ProcessingState.Create(_processEventAndRecodeGetter, hMessage);

            // A missing message event is checked first, then an unknown process event; either
            // failure is logged and the event is not run, but the message is still audited.
            Result processingStateResult = CheckProcessingState(hl7);

            if (processingStateResult.IsFailure)
            {
               interchangeMessages.LogError(processingStateResult.Error);
            }
            else
            {
               var eventProcessor = new EventProcessor(_api, _interchangeLayoutFactory, _mapFieldList, hl7, interchangeMessages, _mappings);

               ////******  Execute Message  ******
 
               IEventSet eventSet = EventSetFactory.Create(_clientProfile);
               // An event that the event set does not support comes back as HL7Event.Empty, which
               // CheckEvent rejects.
               IHL7Event hl7_Event = EventProcessorFactory.CreateEvent(hl7.ProcessEvent, eventSet);
               Result checkEventResult = CheckEvent(interchangeMessages, hl7, eventProcessor, hl7_Event);

               if (checkEventResult.IsFailure)
               {
                  interchangeMessages.LogError(checkEventResult.Error);
               }
               else
               {
                  eventProcessor.ProcessEvent(hl7_Event);
               }
            }

            // Runs whether the checks passed or failed, so every parsed message gets an audit
            // entry with its processing state.
            SaveAudit(queueMessage, hl7, interchangeMessages);
         }
         catch (Exception exception)
         {
            _log.Exception(exception);
            interchangeMessages.LogError(exception.Message);
            // hl7 was declared inside the try, so here the audit is saved without processing
            // state.
            SaveAudit(queueMessage, null, interchangeMessages);
         }
      }

      private void SaveAudit(QueueMessage queueMessage, IHL7ProcessingState? hl7, InterchangeMessages interchangeMessages)
      {
         // Blocks on the async result; the purge runs before each save, so old entries are trimmed
         // once per processed message.
         int weeksToKeep = _api.HL7AuditNumberWeeksToKeep().Result;
         _queueWorkerContext.PurgeAudit(weeksToKeep);
         _queueWorkerContext.SaveAudit(queueMessage, _mapFieldList, hl7, interchangeMessages);
      }

      private static Result CheckEvent(InterchangeMessages interchangeMessages, IHL7ProcessingState processingState, IEventProcessor eventProcessor, IHL7Event hl7_Event)
      {

         // Order matters: an unsupported event fails first, with the first logged message's text,
         // then any earlier logged error fails with the first message's text, and a null processor
         // is checked last.
         if (hl7_Event == HL7Event.Empty)
         {
            string eventDetails = $"Event not supported by LORLANIX: {processingState.MessageEvent}; {interchangeMessages.FirstOrDefault()?.MessageText}";
            _log.Error("hl7_Event == null");
            return Result.Failure(eventDetails);
         }

         if (interchangeMessages.HasErrors())
         {
            string error = interchangeMessages.First().MessageText;
            return Result.Failure(error);
         }

         if (eventProcessor == null)
         {
            return Result.Failure("eventProcessor == null");
         }

         return Result.Success();
      }

      /// <summary>
      /// Returns the first failing check's error, so a message with no message event never also
      /// reports an unknown process event.
      /// </summary>
      private static Result CheckProcessingState(IHL7ProcessingState processingState)
      {
         Result messageEventExists = CheckMessageEventExists(processingState);
         if (messageEventExists.IsFailure)
         {
            return Result.Failure(messageEventExists.Error);
         }

         Result messageProcessEventResult = CheckMessageProcessEvent(processingState);
         if (messageProcessEventResult.IsFailure)
         {
            return Result.Failure(messageProcessEventResult.Error);
         }

         return Result.Success();
      }

      private static Result CheckMessageProcessEvent(IHL7ProcessingState processingState)
      {
         if (processingState.HasProcessEvent)
         {
            return Result.Success();
         }

         return Result.Failure($"Unknown message event: {processingState.MessageEvent}");
      }

      private static Result CheckMessageEventExists(IHL7ProcessingState processingState)
      {
         if (processingState.HasMessageEvent)
         {
            return Result.Success();
         }

         return Result.Failure("Message could not be read; message event is missing.");
      }
   }
}
