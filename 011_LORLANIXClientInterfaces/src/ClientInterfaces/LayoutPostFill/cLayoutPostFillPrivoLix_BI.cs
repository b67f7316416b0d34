using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
	internal class cLayoutPostFillPrivoLix_BI : LayoutPostFill, ILayoutPostFill
	{
		public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			eModuleID moduleID;

			moduleID = layout.ModuleId;

			// Only layout 16630 in these four modules is handled; any other layout is left as
			// filled.
			if ((moduleID == eModuleID.iRec_PNP || moduleID == eModuleID.nRec_PNP || moduleID == eModuleID.PNPerinatal_DataStore || moduleID == eModuleID.ObsRegistry) && layout.LayoutId == 16630)
			{
				Execute_ZENVAFEN_NACRS(layout, record, transmission);
			}

		}

		private void Execute_ZENVAFEN_NACRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			// In occurrence 2 to n of FK32624 we need to copy the new data to the same Qn in FK32628 since being an encounter per birth, in the client 
			// having one Qn would not suit the needs for data entry

			int nPROC_COUNT = record.GetOccurrenceCount("FK32624");

			string sPROCEDURE_DATE = record.GetSystemValue("FK32628", 1);

			// An empty first date leaves every later birth's date untouched rather than blanking
			// it.
			if (sPROCEDURE_DATE.Length > 0)
			{
				// Occurrences are 1-based; the loop starts at 2 because occurrence 1 is the source
				// date. With three procedures, occurrences 2 and 3 receive occurrence 1's date.
				for (int i = 2; i <= nPROC_COUNT; i++)
				{
					// Only births whose FK32624 value parses above zero get the date, so empty or
					// zero occurrences stay blank.
					if (cCommonMethods.ParseLong(record.GetSystemValue("FK32624", i)) > 0)
					{
						record.SetSystemValue("FK32628", i, sPROCEDURE_DATE);
					}
				}
			}

		}
	}
}
