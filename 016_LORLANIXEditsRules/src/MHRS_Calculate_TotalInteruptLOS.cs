/*
 * Recomputes the day count for every service-interruption occurrence, writes each one to FK303306,
 * and writes their sum to FK302407. MHRS_CalculateTotalLOS reads FK302407 as vacation days. It
 * runs only when FK303302 has at least one occurrence and FK303305 of the given occurrence parses
 * to non-zero.
 */
using LORLANIX.ClassInterfaces;

using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_Calculate_TotalInteruptLOS : cFunction
	{
		public MHRS_Calculate_TotalInteruptLOS(IModule module)
			: base(module, "MHRS_Calculate_TotalInteruptLOS")
		{
		}

		public override void Execute(int occurrenceNumber)
		{
			double dblSLOS = 0;
			double dblSLOSTotal = 0;
			double dblVacationDays = 0;

			// The number of FK303302 edits is used as the occurrence count for the loop below.
			int intOccurCount = Module.Fields["FK303302"].FieldEdits().Count;
			int intCheckOT = cCommonMethods.ParseInteger(Module.Fields["FK303305"].FieldElements[occurrenceNumber][eFieldValueKey.System]);
			if (intOccurCount < 1 || intCheckOT == 0)
			{
				return;
			}

			string strSearchDate = Module.ModuleElement.RecordElement.SearchDate.ToString();
			string medRecVacationDays = Module.Fields["FK302407"].FieldElements[1][eFieldValueKey.System];

			// The earlier FK302407 value is kept as a fallback only when it is numeric and the
			// search date passes the DateDiffDays check against the fixed date.
			if (cCommonMethods.DateDiffDays(strSearchDate, "2012/04/01") <= 0 && cCommonMethods.IsNumber(medRecVacationDays))
			{
				dblVacationDays = cCommonMethods.ParseDouble(medRecVacationDays);
			}

			// Here the occurrence indexes start at 1, as with most other fields in these rules.
			for (int i = 1; i <= intOccurCount; i++)
			{
				// Reset on each pass so an invalid pair does not inherit the previous occurrence's
				// days.
				dblSLOS = 0;
				string strMedServiceOTFromDateTime = Module.Fields["FK303303"].FieldElements[i][eFieldValueKey.System];
				string strMedServiceOTToDateTime = Module.Fields["FK303304"].FieldElements[i][eFieldValueKey.System];

				if (cCommonMethods.IsDate(strMedServiceOTFromDateTime) && cCommonMethods.IsDate(strMedServiceOTToDateTime))
				{
					dblSLOS = cCommonMethods.DateDiffDays(strMedServiceOTFromDateTime, strMedServiceOTToDateTime);
				}

				// Invalid dates and same-day pairs both count as 1. For example, occurrences of 3
				// days, invalid and same-day give 3+1+1=5.
				if (dblSLOS == 0)
				{
					dblSLOS = 1;
				}

				Module.Fields["FK303306"].FieldElements[i][eFieldValueKey.System] = dblSLOS.ToString();

				dblSLOSTotal = dblSLOSTotal + dblSLOS;
			}

			// When the loop sums to zero, FK302407 keeps the earlier positive vacation value
			// instead of being overwritten with 0.
			if (cCommonMethods.DateDiffDays(strSearchDate, "2012/04/01") <= 0 && cCommonMethods.ParseInteger(dblVacationDays) > 0 && cCommonMethods.ParseInteger(dblSLOSTotal) == 0)
			{
				dblSLOSTotal = dblVacationDays;
			}

			Module.Fields["FK302407"].FieldElements[1][eFieldValueKey.System] = dblSLOSTotal.ToString();

		}
	}
}
