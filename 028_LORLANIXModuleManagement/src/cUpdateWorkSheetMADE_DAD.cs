/*
 * Summarizes the FK10803 lines into up to four fixed rows of the worksheet fields FK10903 to
 * FK10907. Nothing happens unless the UseWorkSheet profile element is "1" and the first FK10803
 * line is non-empty. Each line is put in one of four buckets by its validated FK10804 value, and
 * its FK10805 days are added to that bucket. When its validated FK10806 value is non-empty, the
 * line's FK10803, FK10807 and FK10808 become the bucket's printed values. Only if some line was
 * flagged is the worksheet cleared and rewritten through WorksheetService_Add.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
	internal static class cUpdateWorkSheetMADE_DAD
	{
//--------------------------------------------------------
		public	static void Execute(IModule module)
		{
			IFieldGroup					coderWorksheetFieldGroup;
			string						madeParentCode;
			int							madeDays;
			string						madeManualPrinted;
			string						madeManualTypeCode;
			string						madeCodeComplicationsPrinted;
			string						madeManualComplicationsPrinted;
			string						madeManualComplicationsTypeCode;
			int							madeDaysTotalComplications;
			string						stayCodePrinted;
			string						stayManualPrinted;
			string						stayManualTypeCode;
			int							stayDaysTotal;
			string						stayCodeComplicationsPrinted;
			string						stayManualComplicationsPrinted;
			string						stayManualComplicationsTypeCode;
			int							stayDaysTotalComplications;
			string						mdcCode;
			string						mdcManualPrinted;
			string						mdcManualTypeCode;
			int							mdcDaysTotal;
			bool						anyMADE;

			if (module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks,eProfileElement.UseWorkSheet) != "1")
				return;
			if (module.Fields["FK10803"].FieldElements[1][eFieldValueKey.System].Length == 0)
				return;

			madeParentCode = "";
			madeDays = 0;
			madeManualPrinted = "";
			madeManualTypeCode = "";
			madeCodeComplicationsPrinted = "";
			madeManualComplicationsPrinted = "";
			madeManualComplicationsTypeCode = "";
			madeDaysTotalComplications = 0;
			stayCodePrinted = "";
			stayManualPrinted = "";
			stayManualTypeCode = "";
			stayDaysTotal = 0;
			stayCodeComplicationsPrinted = "";
			stayManualComplicationsPrinted = "";
			stayManualComplicationsTypeCode = "";
			stayDaysTotalComplications = 0;
			mdcCode = "";
			mdcManualPrinted = "";
			mdcManualTypeCode = "";
			mdcDaysTotal = 0;
			anyMADE = false;
			// "W" feeds row 2, "X" feeds row 3, "Y" feeds row 4 and any other value feeds row 1.
			// Days count for every line in a bucket, but the printed code, manual and type come
			// from the last flagged line. For example, two "W" lines of 3 and 4 days with only the
			// second flagged give row 2 that line's code and 7 days.
			foreach (IFieldElement line in module.Fields["FK10803"].FieldElements)
			{
				// madeDays and the three made* strings are overwritten for each line and only
				// carry the current line's values into the switch.
				madeDays = cCommonMethods.ParseInteger(cCommonMethods.GetFieldElementSystem(module.Fields["FK10805"],line.OccurrenceNumber));
				madeParentCode = cCommonMethods.GetFieldElementSystem(module.Fields["FK10803"],line.OccurrenceNumber);
				madeManualPrinted = cCommonMethods.GetFieldElementSystem(module.Fields["FK10807"],line.OccurrenceNumber);
				madeManualTypeCode = cCommonMethods.GetFieldElementSystem(module.Fields["FK10808"],line.OccurrenceNumber);
				switch (cCommonMethods.GetFieldElementValidate(module.Fields["FK10804"],line.OccurrenceNumber))
				{
					case "W":
						stayDaysTotal = stayDaysTotal + madeDays;
						if (cCommonMethods.GetFieldElementValidate(module.Fields["FK10806"],line.OccurrenceNumber).Length > 0)
						{
							stayCodePrinted = madeParentCode;
							stayManualPrinted = madeManualPrinted;
							stayManualTypeCode = madeManualTypeCode;
							anyMADE = true;
						}
						break;

					case "X":
						madeDaysTotalComplications = madeDaysTotalComplications + madeDays;
						if (cCommonMethods.GetFieldElementValidate(module.Fields["FK10806"],line.OccurrenceNumber).Length > 0)
						{
							madeCodeComplicationsPrinted = madeParentCode;
							madeManualComplicationsPrinted = madeManualPrinted;
							madeManualComplicationsTypeCode = madeManualTypeCode;
							anyMADE = true;
						}
						break;

					case "Y":
						mdcDaysTotal = mdcDaysTotal + madeDays;
						if (cCommonMethods.GetFieldElementValidate(module.Fields["FK10806"],line.OccurrenceNumber).Length > 0)
						{
							mdcCode = madeParentCode;
							mdcManualPrinted = madeManualPrinted;
							mdcManualTypeCode = madeManualTypeCode;
							anyMADE = true;
						}
						break;

					default:
						stayDaysTotalComplications = stayDaysTotalComplications + madeDays;
						if (cCommonMethods.GetFieldElementValidate(module.Fields["FK10806"],line.OccurrenceNumber).Length > 0)
						{
							stayCodeComplicationsPrinted = madeParentCode;
							stayManualComplicationsPrinted = madeManualPrinted;
							stayManualComplicationsTypeCode = madeManualTypeCode;
							anyMADE = true;
						}
						break;
				}
			}
			// With no flagged line the worksheet is left exactly as it was, including its old
			// rows.
			if (!anyMADE) return;

			// FK10902 is handed to cClearFieldValues before any row is written, and its GroupID
			// locates the field group whose occurrences WorksheetService_Add creates.
			cClearFieldValues.Execute(module,"FK10902");
			coderWorksheetFieldGroup = module.Fields.GetFieldGroup((long) module.Fields["FK10902"].FieldDetail.GroupID);

			// Each row is written only when its bucket has a printed code, at a fixed occurrence
			// with a fixed type string. A bucket whose lines had days but no flagged line writes
			// nothing, and its days are dropped.
			if (stayCodeComplicationsPrinted.Length > 0)
				WorksheetService_Add(module,coderWorksheetFieldGroup,1,stayCodeComplicationsPrinted,"1291",stayDaysTotalComplications,stayManualComplicationsPrinted,stayManualComplicationsTypeCode);
			if (stayCodePrinted.Length > 0)
				WorksheetService_Add(module,coderWorksheetFieldGroup,2,stayCodePrinted,"1292",stayDaysTotal,stayManualPrinted,stayManualTypeCode);
			if (madeCodeComplicationsPrinted.Length > 0)
				WorksheetService_Add(module,coderWorksheetFieldGroup,3,madeCodeComplicationsPrinted,"1293",madeDaysTotalComplications,madeManualComplicationsPrinted,madeManualComplicationsTypeCode);
			if (mdcCode.Length > 0)
				WorksheetService_Add(module,coderWorksheetFieldGroup,4,mdcCode,"1294",mdcDaysTotal,mdcManualPrinted,mdcManualTypeCode);
		}

//---------------------------------------------------------
		private static void WorksheetService_Add(IModule module,IFieldGroup fieldGroup,int occurrence,string service,string type,int days,string nurseArea,string nurseUnits)
		{
			// Creates occurrences until FK10903 has at least the requested one, so writing row 3
			// alone also creates rows 1 and 2, whose values this method leaves untouched. The loop
			// ends only if CreateOccurrence on this group raises FK10903's count, so FK10903 must
			// belong to that group.
			while (module.Fields["FK10903"].FieldElements.Count < occurrence)
				fieldGroup.CreateOccurrence();
			module.Fields["FK10903"].FieldElements[occurrence][eFieldValueKey.System] = service;
			module.Fields["FK10904"].FieldElements[occurrence][eFieldValueKey.System] = type;
			module.Fields["FK10905"].FieldElements[occurrence][eFieldValueKey.System] = days.ToString();
			module.Fields["FK10906"].FieldElements[occurrence][eFieldValueKey.System] = nurseArea;
			module.Fields["FK10907"].FieldElements[occurrence][eFieldValueKey.System] = nurseUnits;
		}
//--------------------------------------------------------
	}
}
