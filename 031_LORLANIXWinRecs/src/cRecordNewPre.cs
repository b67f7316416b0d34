/*
 * Runs the checks before a new record is created and collects the outcome as string entries keyed
 * by eNewRecordValueKey. Pass starts as "True" and is set to "False" when access is denied or when
 * a required default chart or link lookup gives no patient id. The id entries are written only
 * when selectChart is true and the matching flag is set.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs;

internal static class cRecordNewPre
{
    public static cNewRecordElements Execute(ICoreController coreController, IModule module, Boolean selectChart)
    {
        if (module == null)
        {
            return null;
        }

        cNewRecordElements newRecordElements = new cNewRecordElements();

        // Pass defaults to "True", so a module whose PreNew sets no flags passes with no id
        // entries.
        newRecordElements[eNewRecordValueKey.Pass] = true.ToString();

        IOperationElement operationElement = module.PreNew();

        // An access failure returns at once, so no chart or link lookup runs.
        if (operationElement[eOperationElement.InvalidOperationAccess]) { cInvalidOperationAccess.Execute(); newRecordElements[eNewRecordValueKey.Pass] = false.ToString(); return newRecordElements; }

        if (selectChart == true && operationElement[eOperationElement.NeedDefaultChart])
        {
            cSearchResult initialValues = cGetDefaultChartNumber.Execute(coreController, module);

            long patientID = 0;
            long linkID = 0;
            long enctrID = 0;

            // The keys are copied before the search result is disposed; a null result leaves all
            // three ids at 0.
            if (initialValues != null) { patientID = initialValues.RecordKey; linkID = initialValues.LinkKey; enctrID = initialValues.EnctrKey; initialValues.Dispose(); }

            // A patient id below 1, such as the 0 from a null result, fails the check, but the ids
            // are still written.
            if (patientID < 1) { newRecordElements[eNewRecordValueKey.Pass] = false.ToString(); }

            newRecordElements[eNewRecordValueKey.PatientID] = patientID.ToString();
            newRecordElements[eNewRecordValueKey.LinkID] = linkID.ToString();
            newRecordElements[eNewRecordValueKey.EnctrID] = enctrID.ToString();

        }
        // When both the chart and the link flags are set, this block runs second and overwrites
        // the three id entries, while a Pass of "False" from the chart lookup stays "False".
        if (selectChart == true && operationElement[eOperationElement.NeedDefaultLink])
        {
            cSearchResult initialValues = cGetDefaultChartLink.Execute(coreController, module);

            long patientID = 0;
            long linkID = 0;
            long enctrID = 0;

            if (initialValues != null) { patientID = initialValues.RecordKey; linkID = initialValues.LinkKey; enctrID = initialValues.EnctrKey; initialValues.Dispose(); }

            if (patientID < 1) { newRecordElements[eNewRecordValueKey.Pass] = false.ToString(); }

            newRecordElements[eNewRecordValueKey.PatientID] = patientID.ToString();
            newRecordElements[eNewRecordValueKey.LinkID] = linkID.ToString();
            newRecordElements[eNewRecordValueKey.EnctrID] = enctrID.ToString();
        }

        return newRecordElements;
    }
}
