/*
 * Deletes abstract records listed one per line in a text input, using layout 14030. Import walks
 * the lines, builds a transaction for each and calls Execute, raising Progress after every line.
 * Execute reads the chart, institution, encounter, admission date and admission time keys and
 * looks the record up. It refuses records whose saved status marks them completed and otherwise
 * deletes the record. Problems go to the shared interchange message log, and LineNumber, set at
 * the start of each Execute, ties each message to its input line.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LORLANIX.ClientInterfaces.CustomDalronix;
using LORLANIX.Utils.Logging;

namespace LORLANIX.ClientInterfaces
{
    public class TrilliumCustomInterface_Purge
    {
        private static readonly ILogger log = Log.GetLogger();

        private const string LayoutElementChartNumber = "ChartNumber";
        private const string LayoutElementInstitutionNumber = "InstitutionNumber";
        private const string LayoutElementEncounterNumber = "EncounterNumber";
        private const string LayoutElementAdmitDate = "AdmitDate";
        private const string LayoutElementAdmitTime = "AdmitTime";
        
        public const int LayoutId = 14030;

        private readonly Plugin.IWinRecsApi _api;
        private IReadOnlyList<string> _lines;
        private readonly InterchangeLayoutFactory _interchangeLayoutFactory;
        private readonly IInterchangeMessages _interchangeMessages;

        private readonly InterfaceProgressCounter _progressCounter;
        private readonly InstitutionCareTypeCache _instCareTypeCache;
        private readonly PropertyMappingsFactory _propertyMappings;

        public event EventHandler<InterfaceProgressEventArgs> Progress;

        /// <summary>
        /// The progress counter is sized from the copied line list, so it expects one update per
        /// input line.
        /// </summary>
        public TrilliumCustomInterface_Purge(Plugin.IWinRecsApi api, string[] lines, InterchangeLayoutFactory interchangeLayoutFactory, IInterchangeMessages interchangeMessages)
        {
            _api = api;
            _lines = lines.ToList();
            _interchangeLayoutFactory = interchangeLayoutFactory;
            _interchangeMessages = interchangeMessages;
            _progressCounter = new InterfaceProgressCounter(_lines.Count);
            _instCareTypeCache = new InstitutionCareTypeCache();
            _propertyMappings = new PropertyMappingsFactory();
        }

        private int LineNumber { get; set; }

        private void OnProgress()
        {
            _progressCounter.Update();
            Progress?.Invoke(this, new InterfaceProgressEventArgs(_progressCounter.Count, _progressCounter.Progress));
        }
        
        /// <summary>
        /// Lines are numbered from 1, and OnProgress runs after Execute for rejected lines too, so
        /// progress counts every line that was read.
        /// </summary>
        public void Import()
        {
            var lineNumber = 0;
            foreach (var line in _lines)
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
            // Each key or lookup check sets one message and the flag, and a single log entry for
            // the line is written at the end of the method.
            bool foundError = false;
            string errorMessage = "";
            long recordID = 0L;

            LineNumber = transmission.Properties.LineNumber;
            var aResult = new InterchangeResult();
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

            var chartNo = layout.VisitLayout.LayoutElements[LayoutElementChartNumber].GetValue(transmission);
            var instNo = layout.VisitLayout.LayoutElements[LayoutElementInstitutionNumber].GetValue(transmission);
            var encounterNumber = layout.VisitLayout.LayoutElements[LayoutElementEncounterNumber].GetValue(transmission);
            var admitDate = layout.VisitLayout.LayoutElements[LayoutElementAdmitDate].GetValue(transmission);
            var admitTime = layout.VisitLayout.LayoutElements[LayoutElementAdmitTime].GetValue(transmission);
            // Chart, institution, admission date and admission time must all be non-empty. The
            // encounter number is not checked and is passed to the search as read. For example, a
            // line with an empty admission time is rejected here, and its message shows Admission
            // time().
            if (chartNo.Length == 0 || instNo.Length == 0 || admitDate.Length == 0 || admitTime.Length == 0)
            {
                errorMessage = $"Could not delete record on line: {LineNumber}. Keys missing: Chart Number({chartNo}), Institution Number({instNo}), Admission Date({admitDate}) and Admission time({admitTime}). ";
                foundError = true;
            }

            if (!foundError)
            {
                // The search row carries the record ID in its first column and the saved status in
                // its second.
                var row = cSearchRecord_Abstract_Trillium.Execute(chartNo, instNo, admitDate, admitTime, encounterNumber);
                if (row == null)
                {
                    errorMessage = $"Could not find record on line: {LineNumber}. Keys fields: Chart Number({chartNo}), Institution Number({instNo}), Admission Date({admitDate}) and Admission time({admitTime}). ";
                    foundError = true;
                }
                else
                {
                    recordID = cCommonMethods.ParseLong(row[0].ToString());
                    var userSavedStatus = row[1].ToString();

                    // A status of W or Y marks the record as completed, and such a record is
                    // reported rather than deleted. Any other value, including an empty one, lets
                    // the delete go ahead.
                    if (userSavedStatus == "W" || userSavedStatus == "Y")
                    {
                        errorMessage = $"Record is completed on line: {LineNumber}. Keys fields: Chart Number({chartNo}), Institution Number({instNo}), Admission Date({admitDate}) and Admission time({admitTime}). ";
                        foundError = true;
                    }
                }
            }

            // The delete runs only when every check has passed, so recordID here is always the
            // value parsed from the search row.
            if (foundError)
                _interchangeMessages.LogError(errorMessage, layout.LayoutId, transmission.ToString(), LineNumber);
            else
                cDeleteRecord.Execute(recordID.ToString());
            return aResult;
        }
    }
}
