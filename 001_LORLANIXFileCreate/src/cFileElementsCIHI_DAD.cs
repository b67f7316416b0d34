/*
 * Chooses a file-element layout by fiscal batch year, returning null before 2013 and otherwise
 * delegating to one of four year-range builders.
 */
using System.Data.Common;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate;
internal static partial class cFileElementsCIHI_DAD
{
    public static IFileElements Execute(string institutionNumber, string fiscalBatchYear)
    {
        // Years below 2013 have no layout, so callers must handle null.
        if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2013)
            return null;
        switch (fiscalBatchYear)
        {
            case "2013":
                return Execute2013(institutionNumber);
            case "2014":
            case "2015":
            case "2016":
            case "2017":
                return Execute2014(institutionNumber);
            case "2018":
            case "2019":
            case "2020":
            case "2021":
                return Execute2018(institutionNumber);
            // Any other string passing the 2013 check lands here, e.g. "2030" goes to Execute2022.
            default:  // for all version higher than 2021-2022,2022-2023 and future
                return Execute2022(institutionNumber);
        }
    }
}
