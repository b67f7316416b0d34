/*
 * Supplies the fixed-width element layout that turns each record of a delete batch into one file
 * line, chosen by batch year. Execute maps "2013" to Execute2013, "2014" through "2017" to
 * Execute2014, and every other year from 2013 on to Execute2018. Years that parse below 2013 yield
 * null, which leaves the delete layout with no elements. The three layouts share the same eight
 * data fields and differ only in the record length argument and the filler length.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
	internal static class cFileElementsDeleteCIHI_SDS
	{
		public static IFileElements Execute(string fiscalBatchYear)
		{
			if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2013)
				return null;

			// Matching is on the exact year text, so for example "2020" lands in default and gets
			// the 2018 layout, the same as "2018".
			switch (fiscalBatchYear)
			{
				case "2013":
					return Execute2013();

				case "2014":
				case "2015":
				case "2016":
				case "2017":
					return Execute2014();

				case "2018":
				default:
					return Execute2018();
			}
		}


		private static IFileElements Execute2018()
		{
			// The record length passed here, 20999, equals the filler length of the last element
			// below.
			cFixLenElements fileElements = new cFixLenElements(20999);
			// Read as a start position and a width, the last two arguments chain without gaps:
			// 1+5=6, 6+4=10, 10+2=12, 12+2=14, 14+3=17, 17+1=18, 18+2=20 and 20+10=30, so the
			// filler starts right after the ten-character provider number. The second argument is
			// the module field key. FK20014 is also the field that cFileLayoutDeleteCIHI_SDS
			// checks for a leading "6" before purging.
			fileElements.Include(new cFixLenElement("0101", "FK20014", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1, 5));   // Discharge /transfer – institution number
			fileElements.Include(new cFixLenElement("0103", "FK20015", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 6, 4));   			 // Year
			fileElements.Include(new cFixLenElement("0104", "FK20016", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 10, 2)); 			 // Period
			fileElements.Include(new cFixLenElement("0105", "FK20017", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 12, 2)); 			 // Batch number
			fileElements.Include(new cFixLenElement("0106", "FK20018", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 14, 3)); 			 // Sequence number
			// FK20009 is the field that cFileLayoutDeleteCIHI_SDS.CheckBatchRecordLine sets to "D"
			// under its Validate value just before ConvertRecord runs.
			fileElements.Include(new cFixLenElement("0107", "FK20009", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 17, 1)); 			 // Transaction type
			// Trial site and institution number are alphanumeric but zero-formatted and
			// right-justified, while the provider number is space-formatted.
			fileElements.Include(new cFixLenElement("0108", "FK20019", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 18, 2)); 	 // Trial Site Number
			fileElements.Include(new cFixLenElement("0109", "FK20020", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 20, 10)); // Referring HCP Issued Provider Number
			// The filler covers the record from position 30 with spaces, and its length matches
			// the trailing spaces of the separation header for the same years.
			fileElements.Include(new cFixLenElement("Filler", "FK20010", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 30, 20999));			 // FILLER

			return fileElements;
		}


		/// <summary>
		/// Used for 2014 to 2017. It is identical to Execute2018 except for the record length
		/// argument 2800 and the filler length 3425.
		/// </summary>
		private static IFileElements Execute2014()
		{
			cFixLenElements fileElements = new cFixLenElements(2800);
			fileElements.Include(new cFixLenElement("0101", "FK20014", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1, 5));   // Discharge /transfer – institution number
			fileElements.Include(new cFixLenElement("0103", "FK20015", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 6, 4));   			 // Year
			fileElements.Include(new cFixLenElement("0104", "FK20016", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 10, 2)); 			 // Period
			fileElements.Include(new cFixLenElement("0105", "FK20017", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 12, 2)); 			 // Batch number
			fileElements.Include(new cFixLenElement("0106", "FK20018", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 14, 3)); 			 // Sequence number
			fileElements.Include(new cFixLenElement("0107", "FK20009", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 17, 1)); 			 // Transaction type
			fileElements.Include(new cFixLenElement("0108", "FK20019", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 18, 2)); 	 // Trial Site Number
			fileElements.Include(new cFixLenElement("0109", "FK20020", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 20, 10)); // Referring HCP Issued Provider Number
			fileElements.Include(new cFixLenElement("Filler", "FK20010", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 30, 3425));			 // FILLER

			return fileElements;
		}


		/// <summary>
		/// Used only for "2013". It has the same 2800 record length argument as Execute2014 and
		/// differs only in its 2771 filler.
		/// </summary>
		private static IFileElements Execute2013()
		{
			cFixLenElements fileElements = new cFixLenElements(2800);
			fileElements.Include(new cFixLenElement("0101", "FK20014", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1, 5));   // Discharge /transfer – institution number
			fileElements.Include(new cFixLenElement("0103", "FK20015", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 6, 4));   			 // Year
			fileElements.Include(new cFixLenElement("0104", "FK20016", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 10, 2)); 			 // Period
			fileElements.Include(new cFixLenElement("0105", "FK20017", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 12, 2)); 			 // Batch number
			fileElements.Include(new cFixLenElement("0106", "FK20018", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 14, 3)); 			 // Sequence number
			fileElements.Include(new cFixLenElement("0107", "FK20009", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 17, 1)); 			 // Transaction type
			fileElements.Include(new cFixLenElement("0108", "FK20019", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 18, 2)); 	 // Trial Site Number
			fileElements.Include(new cFixLenElement("0109", "FK20020", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 20, 10)); // Referring HCP Issued Provider Number
			fileElements.Include(new cFixLenElement("Filler", "FK20010", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 30, 2771));			 // FILLER

			return fileElements;
		}
	}
}
