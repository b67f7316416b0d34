/*
 * Picks the NACRS file-element layout for a fiscal batch year, returning null for years before
 * 2013 and sending each year range to its own builder method.
 */
#region "Directives"

using LORLANIX.Common;
#endregion

namespace LORLANIX.FileCreate
{
    internal static partial class cFileElementsCIHI_NACRS3
    {
        public static IFileElements Execute(string fiscalBatchYear)
        {
            // This numeric check runs before the string switch so early years such as "2010"
            // return null instead of reaching the default branch.
            if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2013)
            {
                return null;
            }

            switch (fiscalBatchYear)
            {
                case "2013":
                    {
                        return Execute2013();
                    }

                case "2014":
                case "2015":
                case "2016":
                case "2017":
                    {
                        return Execute2014();
                    }

                case "2018":
                case "2019":
                case "2020":
                case "2021":
                    {
                        return Execute2018();
                    }
                // Any later year, for example "2023", uses the 2022 layout.
                default:
                    {
                        return Execute2022();
                    }
            }
        }
    }
}
