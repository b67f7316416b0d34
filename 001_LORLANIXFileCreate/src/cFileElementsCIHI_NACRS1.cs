/*
 * Picks the file-element set for a fiscal batch year: years before 2013 get null, and each listed
 * year gets the set for the range it falls in.
 */
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
    internal static partial class cFileElementsCIHI_NACRS1
    {
        public static IFileElements Execute(string fiscalBatchYear)
        {
            // Callers must handle the null returned for years before 2013.
            if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2013)
            {
                return null;
            }

            switch (fiscalBatchYear)
            {
                case "2013":
                    return Execute2013();

                case "2014":
                case "2015":

                    return Execute2014();

                case "2016":
                case "2017":

                    return Execute2016();

                case "2018":
                case "2019":
                case "2020":
                case "2021":
                    return Execute2018();
            }

            // Any year string not listed above, such as "2022" or "2030", lands here, so later
            // years use this set.
            return Execute2022();
        }
    }
}
