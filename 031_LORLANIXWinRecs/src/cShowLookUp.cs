/*
 * Looks up a value for a lookup field and returns the chosen result as a string. A field that is
 * not a lookup returns "0".
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs;

internal static class cShowLookUp
{
    public static String Execute(ICoreControlDetail coreControlDetail, IField field, IFieldElement fieldElement, String header, String criteria, Boolean f2)
    {
        if (field.FieldDetail.MainDataType != eMainDataType.LookUp) { return "0"; }

        fLookUpFindResults findWindow = new fLookUpFindResults(coreControlDetail, field, fieldElement, header, criteria, f2);

        Int64 searchCount = findWindow.SearchCount;

        switch (searchCount)
        {
            // A count of -1 or 0 returns "-1" without showing the window.
            case -1:
            case 0:
                {
                    return "-1";
                }
            // A single match is returned directly; when f2 is set the window is still shown first.
            case 1:
                {
                    if (f2) { findWindow.ShowDialog(); }
                    return findWindow.SearchResult;
                }
            default:
                {
                    findWindow.ShowDialog();
                    return findWindow.SearchResult;
                }
        }
    }
}
