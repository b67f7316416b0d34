/*
 * Opens the report selection window for the current module, or for none. GetCareType turns the
 * module's runtime class name into a short care-type code, and Execute passes that code to the
 * form. When the module is null, the form gets record key 0 and an empty care-type code.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.WinRecs
{
	//--------------------------------------------------------------------------------
	// Class:			cShowReportViewWindow
	//
	// Description:	This command class allows the display of the report selection window.
	//
	// Notes:		
	//
	//--------------------------------------------------------------------------------
	internal static class cShowReportViewWindow
	{
		public static void Execute(ICoreController coreController, IModule module, string folderName, string fileName)
		{
			// 0 is the record key used when no module is supplied.
			long moduleDataAccessRecordKey = 0;
			if (module != null) {
				 moduleDataAccessRecordKey = module.ModuleDataAccess.RecordKey;
			}

			fReportSelect newReportSelect = new fReportSelect(coreController, module, moduleDataAccessRecordKey, "", GetCareType(module), null);
			// Show opens the form without blocking, so Execute returns while the report window
			// stays open.
			newReportSelect.Show();
		}

		public static string GetCareType(IModule module)
		{
			string card = "";

			// With no module, the empty care type is returned without any lookup.
			if (module == null) { return card; }

			// Matches on the simple class name, without its namespace, uppercased, so the lookup
			// ignores case. For example, a class named ModuleDad becomes "MODULEDAD" and maps to
			// "A". Any name with no case leaves card as "".
			switch (module.GetType().Name.ToUpper())
			{
                case "MODULEVHS":
					card = "VH";
					break;

				case "MODULECCR":
				case "MODULEDAD":
					card = "A";
					break;

				case "MODULESDS":
					card = "D";
					break;

				// All four NACRS variants share the same code "B".
				case "MODULENACRS1":
				case "MODULENACRS2":
				case "MODULENACRS3":
				case "MODULENACRS0":  
					card = "B";
					break;

				case "MODULECJRRH":
				case "MODULECJRRK":
					card = "J";
					break;

				case "MODULECCM":
					card = "CC";
					break;

				case "MODULENRSA":
					card = "R-A";
					break;
                case "MODULENRSD":
					card = "R-D";
					break;

				case "MODULENRSF":
					card = "R-F";
					break;

				case "MODULENRSI":
					card = "R-I";
					break;

				case "MODULENRSP":
					card = "R-P";
					break;

				// The CCRS names fall into groups: 01 to 03 give "L-F", 06 to 08 give "L-D", and
				// 09 and 0A give "L-A".
				case "MODULECCRS01":
				case "MODULECCRS02":
				case "MODULECCRS03":
					card = "L-F";
					break;

				case "MODULECCRS05":
					card = "L-Q";
					break;

				case "MODULECCRS06":
				case "MODULECCRS07":
				case "MODULECCRS08":
					card = "L-D";
					break;

				case "MODULECCRS09":
				case "MODULECCRS0A":
					card = "L-A";
					break;

				case "MODULECCRS17":
					card = "L-U";
					break;

				case "MODULEMHRSA":
					card = "M-A";
					break;

				case "MODULEMHRSS":
					card = "M-S";
					break;

				case "MODULEMHRSQ":
					card = "M-Q";
					break;

				case "MODULEMHRSC":
					card = "M-C";
					break;

				case "MODULEMHRSD":
					card = "M-D";
					break;

				case "MODULEOCANC":
					card = "OCAN_Core";
					break;

				case "MODULEOCANS":
					card = "OCAN_Self";
					break;

				case "MODULEOCANF":
					card = "OCAN_Full";
					break;

				case "MODULEIRRS01":
					card = "I-1";
					break;

				case "MODULEIRRS02":
					card = "I-2";
					break;

				case "MODULEIRRS03":
					card = "I-3";
					break;

				case "MODULEIRRS04":
					card = "I-4";
					break;

				case "MODULEIRRS05":
					card = "I-5";
					break;

				case "MODULEIRRS06":
					card = "I-6";
					break;

				case "MODULEIRRS07":
					card = "I-7";
					break;

				case "MODULEIRRSR":
					card = "I-R";
					break;

				case "MODULECPI":
					card = "CPI";
					break;

				case "MODULEVOL":
					card = "VOL";
					break;

				case "MODULEDEF":
					card = "DEF";
					break;

				case "MODULELOC":
					card = "LOC";
					break;

				case "MODULEROI":
					card = "ROI";
					break;
			}

			return card;
		}

	}
}
