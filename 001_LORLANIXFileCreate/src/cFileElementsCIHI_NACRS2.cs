/*
 * Chooses which element set builder to use for a fiscal batch year by grouping listed years into
 * ranges, with every other value from 2013 up handled by the newest builder.
 */
namespace LORLANIX.FileCreate
{
    static partial class cFileElementsCIHI_NACRS2
    {
        public static IFileElements Execute(string fiscalBatchYear)
        {
            // Years below 2013 return null; "2013" passes this check but matches no case, so it
            // falls to Execute2022.
            if (Common.cCommonMethods.ParseInteger(fiscalBatchYear) < 2013) return null;
            switch (fiscalBatchYear)
            {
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
                default:
                    return Execute2022();
            }
        }
    }
}
