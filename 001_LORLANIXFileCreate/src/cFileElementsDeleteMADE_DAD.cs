/*
 * Defines the fixed-length layout of a delete record for batch years from 2015 on. Seven data
 * fields occupy positions 1 to 27, and a filler runs from 28 through 1000. Earlier years get no
 * layout.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate
{
	internal static class cFileElementsDeleteMADE_DAD
	{
		/// <summary>
		/// This method initializes a new factory for File Create Delete file elements.
		/// </summary>
		/// <param name="fiscalBatchYear"></param>
		/// <returns></returns>
		public static IFileElements Execute(string fiscalBatchYear)
		{
			// Returns null below 2015, so cFileLayoutDeleteMADE_DAD stores a null FileElements for
			// such years.
			if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2015) return null;

			return Execute2015();
		}

		/// <summary>
		/// This method initializes a new factory for the 2015+ file create delete file elements.
		/// </summary>
		/// <returns></returns>
		private static IFileElements Execute2015()
		{
			cFixLenElements layouts = new cFixLenElements(1001);
			// Positions are one-based and contiguous: each start equals the previous start plus
			// its length, e.g. 1+5 gives 6 and 6+4 gives 10.
			layouts.Include(new cFixLenElement("0101", "FK10014", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1, 5));
			layouts.Include(new cFixLenElement("0103", "FK10015", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 6, 4));
			layouts.Include(new cFixLenElement("0104", "FK10016", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 10, 2));
			layouts.Include(new cFixLenElement("0105", "FK10017", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 12, 2));
			layouts.Include(new cFixLenElement("0106", "FK10018", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 14, 3));
			// FK10009 is the field cFileLayoutDeleteMADE_DAD sets to D before converting a record,
			// so this one-character element at position 17 carries that value.
			layouts.Include(new cFixLenElement("0107", "FK10009", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 17, 1));
			layouts.Include(new cFixLenElement("0109", "FK10020", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 18, 10));
			layouts.Include(new cFixLenElement("Filler", "FK10010", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 28, 973)); 

			return layouts;
		}
	}
}
