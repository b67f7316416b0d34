/*
 * Builds the fixed-length element layout for a NACRS delete record, chosen by fiscal year. Execute
 * parses the year, gives null for years before 2013 and otherwise returns the eight elements built
 * by Execute2013, listed in column order.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
    /// <summary>
    ///     Class that provides methods for an CIHI_NACRSCS0_Delete file
    /// </summary>
    internal static class cFileElementsDeleteCIHI_NACRS
    {
        #region Methods

        /// <summary>
        ///     Method that executes file element generation logic
        /// </summary>
        /// <param name="fiscalBatchYear">Fiscal year</param>
        /// <returns>File elements</returns>
        public static IFileElements Execute(string fiscalBatchYear)
        {
            if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2013)
            {
                // Years before 2013 have no layout, so callers must handle a null result.
                return null;
            }

            // Both branches call Execute2013, so 2014 and later years reuse the 2013 layout.
            return fiscalBatchYear == "2013" ? Execute2013() : Execute2013();
        }

        /// <summary>
        ///     Method that executes 2013 file element generation logic
        /// </summary>
        /// <returns>File elements</returns>
        private static IFileElements Execute2013()
        {
            var FileElements = new cFixLenElements(41);// as per 2013 version
            // The last two arguments chain as start column and width: 1+1=2, 2+2=4, 4+5=9, 9+4=13,
            // 13+2=15, 15+7=22, 22+10=32, so elements sit back to back with no gaps; changing one
            // width means shifting every later start.
            FileElements.Include(new cFixLenElement("", "FK30009", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1, 1));
            FileElements.Include(new cFixLenElement("00A", "FK30014", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2, 2));
            FileElements.Include(new cFixLenElement("00B", "FK30015", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 4, 5));
            FileElements.Include(new cFixLenElement("00C", "FK30016", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.None, 9, 4));
            FileElements.Include(new cFixLenElement("00D", "FK30017", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 13, 2));
            FileElements.Include(new cFixLenElement("00E", "FK30020", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 15, 7));
            FileElements.Include(new cFixLenElement("01", "FK30022", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 22, 10));
            // The filler starts at column 32 and runs 19 columns, ending the record at column 50.
            FileElements.Include(new cFixLenElement("Filler", "FK10010", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 32, 19));

            return FileElements;
        }


        #endregion Methods
    }
}
