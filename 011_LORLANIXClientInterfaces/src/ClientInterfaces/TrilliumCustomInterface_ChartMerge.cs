/*
 * Reads a list of text lines and builds a transaction against layout 14029 for each one. From each
 * line it pulls a source and a target chart number, resolves both to record IDs and asks the API
 * to merge the source chart into the target. Import drives the loop and raises Progress after
 * every line, while Execute handles a single line and reports each problem through the shared
 * interchange message log instead of throwing. LineNumber is shared state set at the start of each
 * Execute, so every logged message names the line it came from.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using LORLANIX.ClientInterfaces.CustomDalronix;
using LORLANIX.Utils.Logging;

namespace LORLANIX.ClientInterfaces
{
    public class TrilliumCustomInterface_ChartMerge
    {
        private static readonly ILogger log = Log.GetLogger();

        private const string LayoutElementSourceChartNumber = "SourceChartNumber";
        private const string LayoutElementDestinationChartNumber = "DestinationChartNumber";
        public const int LayoutId = 14029;

        private readonly IWinRecsApi _api;
        private IReadOnlyList<string> _lines;
        private readonly InterchangeLayoutFactory _interchangeLayoutFactory;
        private readonly IInterchangeMessages _interchangeMessages;

        private int LineNumber { get; set; }

        private readonly InterfaceProgressCounter _progressCounter;
        private readonly InstitutionCareTypeCache _instCareTypeCache;
        private readonly PropertyMappingsFactory _propertyMappings;

        public event EventHandler<InterfaceProgressEventArgs> Progress;

        /// <summary>
        /// The lines are copied into a list and the progress counter is sized from that count, so
        /// three input lines give a counter that expects three updates.
        /// </summary>
        public TrilliumCustomInterface_ChartMerge(IWinRecsApi api, string[] lines, InterchangeLayoutFactory interchangeLayoutFactory, IInterchangeMessages interchangeMessages)
        {
            _api = api;
            _lines = lines.ToList();
            _interchangeLayoutFactory = interchangeLayoutFactory;
            _interchangeMessages = interchangeMessages;
            _progressCounter = new InterfaceProgressCounter(_lines.Count);
            _instCareTypeCache = new InstitutionCareTypeCache();
            _propertyMappings = new PropertyMappingsFactory();
        }

        private void OnProgress()
        {
            _progressCounter.Update();
            Progress?.Invoke(this, new InterfaceProgressEventArgs(_progressCounter.Count, _progressCounter.Progress));
        }

        /// <summary>
        /// Line numbers start at 1, so the first line gets 1 and the second gets 2. Progress is
        /// raised after each Execute whatever the outcome, so the counter still advances when a
        /// line is rejected.
        /// </summary>
        public void Import()
        {
            var lineNumber = 0;
            foreach(var line in _lines)
            {
                ++lineNumber;
                var rawData = new TextBasedRawInputData(line, lineNumber); 
                var transaction = _interchangeLayoutFactory.CreateTransaction(rawData, LayoutId);
                Execute(transaction.Layout, transaction.Transmission);
                OnProgress();
            }
        }

        private IInterchangeResult Execute(ILayoutSet layout, ITransmission transmission)
        {
            LineNumber = transmission.Properties.LineNumber;
            var aResult = new InterchangeResult();
            // The reference comparison with Layout.Empty catches a transaction that has no layout
            // set. The error is logged with layout ID 0 and no transmission text because there is
            // no layout to name.
            if (ReferenceEquals(layout, Layout.Empty))
            {
                _interchangeMessages.LogError($"Could not import: layout not set on line: {LineNumber}", 0L, "", LineNumber); 
                return aResult;
            }
            if (layout.IsLayoutNotFound)
            {
                _interchangeMessages.LogError($"Could not import (layout not found) on line: {LineNumber}", layout.LayoutId, transmission.ToString(), LineNumber);
                return aResult;
            }

            long recordID = 0L;
            long destinationRecordID = 0L;

            // Because of the null-conditional, a layout that lacks one of these elements yields
            // null, and the blank checks below treat that the same as an empty value.
            var sourceChart = layout.VisitLayout.LayoutElements[LayoutElementSourceChartNumber]?.GetValue(transmission);
            var destinationChart = layout.VisitLayout.LayoutElements[LayoutElementDestinationChartNumber]?.GetValue(transmission);

            if (string.IsNullOrEmpty(sourceChart))
            {
                _interchangeMessages.LogError($"Could not do chart merge on line: {LineNumber}. Source chart is blank. ", layout.LayoutId, transmission.ToString(), LineNumber);
                return aResult;
            }

            if (string.IsNullOrEmpty(destinationChart))
            {
                _interchangeMessages.LogError($"Could not do chart merge on line: {LineNumber}. Target chart is blank. ", layout.LayoutId, transmission.ToString(), LineNumber);
                return aResult;
            }

            // A chart resolves only when a row comes back and its first column parses to a
            // non-zero number. A missing row and a value that parses to 0 both lead to the
            // not-found message.
            DataRow row = cSearchRecord_CPI_Trillium.GetPatientID(sourceChart);
            if (row != null)
                recordID = cCommonMethods.ParseLong(row[0].ToString());
            if (recordID == 0L)
            {
                _interchangeMessages.LogError($"Could not do chart merge on line: {LineNumber}. Source chart({sourceChart}) cannot be found. ", layout.LayoutId, transmission.ToString(), LineNumber);
                return aResult;
            }

            row = cSearchRecord_CPI_Trillium.GetPatientID(destinationChart);
            if (row != null)
                destinationRecordID = cCommonMethods.ParseLong(row[0].ToString());
            if (destinationRecordID == 0L)
            {
                _interchangeMessages.LogError($"Could not do chart merge on line: {LineNumber}. Target chart({destinationChart}) cannot be found. ", layout.LayoutId, transmission.ToString(), LineNumber);
                return aResult;
            }

            // When the whole call reports an error, one summary failure is logged and the
            // per-entry errors are not walked. Otherwise each entry in Errors that is marked as an
            // error is logged on its own.
            IWinRecsApiResult result = _api.ChartMergeChart(recordID, sourceChart, destinationRecordID, destinationChart);
            if (result.IsError)
            {
                _interchangeMessages.LogError($"merged Chart {sourceChart} to {destinationChart} failed on line: {LineNumber}. ", layout.LayoutId, transmission.ToString(), LineNumber);
                return aResult;
            }
            foreach (var error in result.Errors)
            {
                if (error.IsError)
                {
                    _interchangeMessages.LogError($"{error.Message} on line: {LineNumber} ", layout.LayoutId, transmission.ToString(), LineNumber);
                }
            }            
            return aResult;
        }
    }
}
