/*
 * Polls the HL7 queue on a one-shot timer: each tick lazily builds a QueueWorker from the
 * initializer's objects, confirms its connection and runs one Execute pass. A tick is re-armed
 * only after the previous one finishes, so passes never overlap. After every pass
 * ProcessingFinished is raised, and a handler can set StopWorker to halt further ticks.
 */
using System;
using System.Timers;

using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.HL7.BIConvertor;
using LORLANIX.HL7.QueueWorker.Events.EventSets;
using LORLANIX.Services.Common;
using LORLANIX.Utils.Logging;

using Timer = System.Timers.Timer;

namespace LORLANIX.HL7.QueueWorker
{
   public class QueueRunner : IWorkerRunner
   {
      private static readonly ILogger Log = LORLANIX.Utils.Logging.Log.GetLogger();
      private readonly IWinRecsApi _api;
      private readonly MapFields _mapFieldList;
      private readonly InterchangeLayoutFactory _interchangeLayoutFactory;
      private readonly MappingListFactory _mappingListFactory;
      private readonly ProcessEventAndRecodeGetter _processEventAndRecodeGetter;
      private readonly Timer _timer;
      private readonly eClientProfile _clientProfile;

      /// <summary>
      /// Created on the first tick and rebuilt whenever its connection check fails; null means no
      /// worker yet.
      /// </summary>
      private IQueueWorker? queueWorker;

      #region Implementation of IWorkerRunner

      public event EventHandler<ProcessingFinsihedEventArgs> ProcessingFinished;

      /// <summary>
      /// Reads every initializer getter, so the initializer must already be initialized or this
      /// throws QueueUninitializedException.
      /// </summary>
      public QueueRunner(QueueInitializer initializer)
      {
         _api = initializer.Api;
         _mapFieldList = initializer.MapFieldList;
         _interchangeLayoutFactory = initializer.InterchangeLayoutFactory;
         _mappingListFactory = initializer.MappingListFactory;
         _processEventAndRecodeGetter = initializer.ProcessEventAndRecodeGetter;
         _clientProfile = initializer.ClientProfile;
         //Create a timer for giving the thread a interval for next schedule.
         _timer = new Timer();
         // With AutoReset off the timer fires once per Start, and Timer_Elapsed re-arms it, which
         // gives a one-second gap after each pass ends rather than a fixed rate.
         _timer.AutoReset = false;
         _timer.Interval = TimeSpan.FromSeconds(1).TotalMilliseconds;
         _timer.Elapsed += Timer_Elapsed;
      }

      public bool IsStopped { get; private set; } 
      public bool IsProcessing { get; private set; }

      public void Start()
      {
         Log.Trace("QueueRunner started.");
         IsStopped = false;
         _timer.Start();
      }

      public void Stop()
      {
         _timer.Stop();
         IsStopped = true;
         Log.Trace("QueueRunner stopped.");
      }

      #endregion

      private void Timer_Elapsed(object? sender, ElapsedEventArgs e)
      {
         try
         {
            Log.Trace("ElapsedEventArgs=" + e.SignalTime.ToLongTimeString());

            if (IsStopped)
            {
               Log.Trace("Queue is stopped; exiting");
               return;
            }

            ExecuteQueue();
         }
         catch (Exception ex)
         {
            Log.Exception(ex, $"{nameof(QueueRunner)}.{nameof(Timer_Elapsed)}()");
         }
         finally
         {
            // Runs after both success and failure, so an exception in one pass does not end
            // polling; only a Stop call skips the re-arm.
            if (IsStopped == false)
            {
               Start();
            }
         }
      }

      private void ExecuteQueue()
      {
         try
         {
            IsProcessing = true;

            if (CheckInitialization())
            {
               queueWorker!.Execute(); //yes, if CheckInitialization() returned true, queueWorker!
            }
         }
         catch (Exception ex)
         {
            Log.Exception(ex);
         }
         finally
         {
            IsProcessing = false;

            // Handlers can set StopWorker on this per-pass object; Stop then sets IsStopped, so
            // Timer_Elapsed does not re-arm the timer.
            var args = new ProcessingFinsihedEventArgs();
            OnProcessingFinished(args);

            if (args.StopWorker)
            {
               Stop();
            }
         }
      }

      private void OnProcessingFinished(ProcessingFinsihedEventArgs e)
      {
         ProcessingFinished?.Invoke(this, e);
      }

      private bool CheckInitialization()
      {
         // A missing worker, or one that fails CheckConnect, is replaced once by a new one built
         // from fresh mappings; if that one also fails to connect, the pass is skipped and retried
         // on the next tick.
         if (!IsInitialized())
         {
            Log.Trace("IsInitialized() == false: first attempt.");
            Initialize();
         }

         if (!IsInitialized())
         {
            Log.Trace("IsInitialized() == false: second attempt.");
            return false;
         }

         Log.Trace("IsInitialized() == true");

         return true;
      }

      private bool IsInitialized()
      {
         // A null worker counts as not initialized.
         return queueWorker?.CheckConnect() ?? false;
      }

      private void Initialize()
      {
         var queueWorkerContext = new QueueWorkerContext();
         Mappings mappings = _mappingListFactory.CreateMappings();
         queueWorker = new QueueWorker(_api, queueWorkerContext, _mapFieldList, _processEventAndRecodeGetter, _interchangeLayoutFactory, mappings, _clientProfile);
      }
   }
}
