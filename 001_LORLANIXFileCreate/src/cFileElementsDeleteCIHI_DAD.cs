/*
 * Chooses the fixed-length field layout for a DAD delete record from the fiscal batch year string.
 * The three layouts list the same eight leading fields at the same positions. They differ only in
 * the size passed to cFixLenElements and in the filler element's last argument. Years below 2013
 * get null, and cFileLayoutDeleteCIHI_DAD stores that result directly as its FileElements.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate
{
	internal static class cFileElementsDeleteCIHI_DAD
	{
		public static IFileElements Execute(string fiscalBatchYear)
		{
			// The year is parsed numerically for this cutoff but matched as a raw string below.
			if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2013)
				return null;

			// Only the exact strings "2013" through "2017" are listed. Any other year string that
			// passed the cutoff, such as "2019" or "2030", falls to the 2018 layout.
			switch (fiscalBatchYear)
			{
				case "2013":
					return Execute2013();
				case "2014":
				case "2015":
				case "2016":
				case "2017":
					return Execute2014();
				default:
					return Execute2018();
			}
		}

		/// <summary>
		/// In each element the last two numbers chain with no gaps: 1+5=6, 6+4=10, 10+2=12,
		/// 12+2=14, 14+3=17, 17+1=18, 18+2=20, and 20+10=30, where the filler begins.
		/// </summary>
		static IFileElements Execute2018()
		{
			cFixLenElements fixLenElements = new cFixLenElements(20999);
			// FK10014 fills the first five characters, zero-filled and right-justified.
			// cFileLayoutDeleteCIHI_DAD checks the first character of this field's value to decide
			// whether to purge a record.
			fixLenElements.Include(new cFixLenElement("0101", "FK10014", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1, 5));
			fixLenElements.Include(new cFixLenElement("0103", "FK10015", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 6, 4));
			fixLenElements.Include(new cFixLenElement("0104", "FK10016", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 10, 2));
			fixLenElements.Include(new cFixLenElement("0105", "FK10017", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 12, 2));
			fixLenElements.Include(new cFixLenElement("0106", "FK10018", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 14, 3));
			// FK10009 is the single character at position 17. cFileLayoutDeleteCIHI_DAD sets its
			// validate value to "D" just before converting each record.
			fixLenElements.Include(new cFixLenElement("0107", "FK10009", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 17, 1));
			fixLenElements.Include(new cFixLenElement("0108", "FK10019", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 18, 2));
			fixLenElements.Include(new cFixLenElement("0109", "FK10020", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 20, 10));
			// The filler starts at position 30 and uses the same number, 20999, that is passed to
			// the cFixLenElements constructor above.
			fixLenElements.Include(new cFixLenElement("Filler", "FK10010", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 30, 20999));
			return fixLenElements;
		}

		/// <summary>
		/// Used for the year strings "2014" through "2017". Its fields match the other layouts, and
		/// only the filler's last argument, 3425, differs.
		/// </summary>
		static IFileElements Execute2014()
		{
			cFixLenElements fixLenElements = new cFixLenElements(2800);
			fixLenElements.Include(new cFixLenElement("0101", "FK10014", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1, 5));
			fixLenElements.Include(new cFixLenElement("0103", "FK10015", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 6, 4));
			fixLenElements.Include(new cFixLenElement("0104", "FK10016", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 10, 2));
			fixLenElements.Include(new cFixLenElement("0105", "FK10017", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 12, 2));
			fixLenElements.Include(new cFixLenElement("0106", "FK10018", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 14, 3));
			fixLenElements.Include(new cFixLenElement("0107", "FK10009", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 17, 1));
			fixLenElements.Include(new cFixLenElement("0108", "FK10019", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 18, 2));
			fixLenElements.Include(new cFixLenElement("0109", "FK10020", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 20, 10));
			fixLenElements.Include(new cFixLenElement("Filler", "FK10010", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 30, 3425));
			return fixLenElements;
		}

		static IFileElements Execute2013()
		{
			// Used only for "2013".
			cFixLenElements fixLenElements = new cFixLenElements(2800);
			fixLenElements.Include(new cFixLenElement("0101", "FK10014", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1, 5));
			fixLenElements.Include(new cFixLenElement("0103", "FK10015", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 6, 4));
			fixLenElements.Include(new cFixLenElement("0104", "FK10016", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 10, 2));
			fixLenElements.Include(new cFixLenElement("0105", "FK10017", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 12, 2));
			fixLenElements.Include(new cFixLenElement("0106", "FK10018", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 14, 3));
			fixLenElements.Include(new cFixLenElement("0107", "FK10009", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 17, 1));
			fixLenElements.Include(new cFixLenElement("0108", "FK10019", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 18, 2));
			fixLenElements.Include(new cFixLenElement("0109", "FK10020", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 20, 10));
			// Here the filler's 2771 plus the 29 characters before it gives exactly the 2800
			// passed to cFixLenElements.
			fixLenElements.Include(new cFixLenElement("Filler", "FK10010", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 30, 2771));
			return fixLenElements;
		}
	}
}
