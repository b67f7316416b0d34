/*
 * Imports pull-list lines. Import joins physical lines into whole records, wraps each record as
 * raw input for layout LayoutId, runs Execute on the resulting layout and transmission, and raises
 * Progress after each record. Execute reads the chart number, location, pull date, pull time and
 * list number, looks up the chart's volumes at that location through cGetVolume, and writes each
 * one into the pull list with cUpdatePullList_ObvoVik. Problems are logged through
 * IInterchangeMessages with the line number instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.CustomDalronix;
using LORLANIX.ClientInterfaces.LayoutPostFill;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using LORLANIX.Utils.Logging;

namespace LORLANIX.ClientInterfaces;

public class WC_CustomInterface_Pulllist
{
    public const int LayoutId = 16022;
    private readonly IWinRecsApi _api;
    private readonly IReadOnlyList<string> _lines;
    private readonly InterchangeLayoutFactory _interchangeLayoutFactory;
    private readonly IInterchangeMessages _interchangeMessages;
    private readonly InterfaceProgressCounter _progressCounter;
    private readonly InstitutionCareTypeCache _instCareTypeCache;
    private readonly PropertyMappingsFactory _propertyMappings;
    private static readonly ILogger log = Log.GetLogger();

    public WC_CustomInterface_Pulllist(IWinRecsApi api, string[] lines, InterchangeLayoutFactory interchangeLayoutFactory,
        IInterchangeMessages interchangeMessages)
    {
        _api = api;
        _lines = lines.ToList();
        _interchangeLayoutFactory = interchangeLayoutFactory;
        _interchangeMessages = interchangeMessages;
        _progressCounter = new InterfaceProgressCounter(_lines.Count);
        _instCareTypeCache = new InstitutionCareTypeCache();
        _propertyMappings = new PropertyMappingsFactory();
    }

    /// <summary>
    /// Holds the line number of the transmission being processed. It is set at the start of Execute
    /// and used in every error message there.
    /// </summary>
    private int LineNumber { get; set; }

    public event EventHandler<InterfaceProgressEventArgs> Progress;

    /// <summary>
    /// Advances the shared counter and reports its count and progress to subscribers. It is called
    /// once per assembled record, not once per physical line.
    /// </summary>
    private void OnProgress()
    {
        _progressCounter.Update();
        Progress?.Invoke(this, new InterfaceProgressEventArgs(_progressCounter.Count, _progressCounter.Progress));
    }

    public void Import()
    {
        var lineNum = 0;
        var comb = new System.Text.StringBuilder();
        var combining = false;
        foreach (var txt in _lines)
        {
            lineNum++;
            var text = txt;
            // A line counts as complete when its trimmed text ends in a double quote that does not
            // follow a comma; firstChar is that preceding, second-to-last character. For example
            // "A","B" is complete, while "A","B or "A"," is not.
            var lastChar = cCommonMethods.Right(txt.Trim(), 1);
            var firstChar = cCommonMethods.Left(cCommonMethods.Right(txt.Trim(), 2), 1);
            // While combining, pieces are joined with "|" in place of the line break. Joining
            // stops at a complete line or at the final line, so the last line is always processed.
            // Example: "A","B followed by C" yields "A","B|C", numbered with the second line's
            // number.
            if (combining)
            {
                comb.Append($"|{txt}");
                if ((lastChar != "\"" || (lastChar == "\"" && firstChar == ",")) && _lines.Count > lineNum) continue;

                text = comb.ToString();
                comb.Clear();
                combining = false;
            }
            else if (lastChar != "\"" || (lastChar == "\"" && firstChar == ","))
            {
                // An incomplete final line is processed on its own instead of starting a buffer
                // that nothing would flush.
                if (_lines.Count > lineNum)
                {
                    combining = true;
                    comb.Append(txt);
                    continue;
                }
            }

            var rawInput = new TextBasedRawInputData(text, lineNum);
            var transaction = _interchangeLayoutFactory.CreateTransaction(rawInput, LayoutId);

            Execute(transaction.Layout, transaction.Transmission);
            OnProgress();
        }
    }

    /// <summary>
    /// Returns InterchangeResult(0, 0) on every path, and Import ignores the value.
    /// </summary>
    private IInterchangeResult Execute(ILayoutSet layout, ITransmission transmission)
    {
        var bErrorFound = false;
        var sErrorMsg = "";
        LineNumber = transmission.Properties.LineNumber;
        IInterchangeResult result = new InterchangeResult(0, 0);

        if (layout == Layout.Empty)
        {
            _interchangeMessages.LogError($"Could not import: layout not set on line: {LineNumber}", 0,
                "", LineNumber);
            return result;
        }

        if (layout.IsLayoutNotFound)
        {
            _interchangeMessages.LogError($"Could not import (layout not found) on line: {LineNumber}", layout.LayoutId,
                transmission.ToString(), LineNumber);
            return result;
        }

        var chartNumber = layout.VisitLayout.LayoutElements["ChartNumber"].GetValue(transmission);
        var requestLocation = layout.VisitLayout.LayoutElements["LOC_Record.Location"].GetValue(transmission);
        var requestDate = layout.VisitLayout.LayoutElements["LOC_Record.PullDate"].GetValue(transmission);
        var requestTime = layout.VisitLayout.LayoutElements["LOC_Record.PullTime"].GetValue(transmission);
        var listNumber = layout.VisitLayout.LayoutElements["LOC_Record.ListNumber"].GetValue(transmission);
        long iVolumeID = 0;
        long iLocationID = 0;

        // Chart number, location, date and time must all be non-empty, but the list number may be
        // blank. Any missing key skips the lookup and logs one message naming all four values.
        if (chartNumber.Length == 0 || requestLocation.Length == 0 || requestDate.Length == 0 || requestTime.Length == 0)
        {
            sErrorMsg = $@"Could not process record on line: {LineNumber}. Keys missing: Chart Number({chartNumber}), Request Location({requestLocation}), Request Date({requestDate}) and Request Time({requestTime}). ";
            bErrorFound = true;
        }

        if (!bErrorFound)
        {
            using (var ds = cGetVolume.Execute(chartNumber, requestLocation))
            {
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    // Each row gives a volume id in column 0 and a location id in column 1, and
                    // rows are written in order. A location id of 0 stops the loop, so rows
                    // already written stay written and later rows are skipped.
                    for (var i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        iVolumeID = cCommonMethods.ParseLong(ds.Tables[0].Rows[i][0].ToString());
                        iLocationID = cCommonMethods.ParseLong(ds.Tables[0].Rows[i][1].ToString());
                        if (iLocationID == 0)
                        {
                            sErrorMsg = $@"Could not find location on line: {LineNumber}. fields: Location({requestLocation}). ";
                            bErrorFound = true;
                            break;
                        }
                        cUpdatePullList_ObvoVik.Execute(iVolumeID, listNumber, iLocationID, requestDate, requestTime);
                    }
                }
                else
                {
                    // A null dataset or an empty first table means no volume was found for this
                    // chart at the requested location.
                    sErrorMsg = $@"Could not find volume record on line: {LineNumber}. fields: Chart Number({chartNumber}). ";
                    bErrorFound = true;
                }
            }
        }

        // Each error path keeps the following steps from running, so at most one message is logged
        // per record.
        if (bErrorFound)
        {
            _interchangeMessages.LogError(sErrorMsg, layout.LayoutId, transmission.ToString(), LineNumber);
        }

        return result;
    }
}
