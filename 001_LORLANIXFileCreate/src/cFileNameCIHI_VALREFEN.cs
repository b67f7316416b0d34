/*
 * Builds the output file name for this file layout from the batch settings, choosing the naming
 * format by fiscal batch year.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.FileCreate
{
    internal static class cFileNameCIHI_VALREFEN
    {
        public static string Execute(string fiscalBatchYear, IFileSettings fileSettings)
        {
            // A year that parses below 2018 gives an empty name.
            if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2018)
            {
                return ("");
            }
            if (fiscalBatchYear == "2018")
            {
                return (Execute2018(fileSettings));
            }

            // Years after 2018 also use the 2018 format.
            return (Execute2018(fileSettings));
        }

        /// <summary>
        /// Joins the settings with no separators or padding: year "2018", period "Q1", province
        /// "XY" and institution number "1234" give VALREFEN2018Q1XY1234.txt.
        /// </summary>
        private static string Execute2018(IFileSettings fileSettings)
        {
            //VALREFEN<Fiscal Batch Year><Fiscal Batch Period><State/Territory/Province><Institution No>.txt

            string fileName = "VALREFEN" +
                              fileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.BatchYear] +
                              fileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.BatchPeriod] +
                              fileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.Province] +
                              fileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.InstitutionNumber] +
                              ".txt";

            return (fileName);
        }
    }
}
