/*
 * Works out the age at admission from the date in FK300401 and the birth date in FK300303,
 * choosing days, months or years as the unit. It writes the result to the record settings and to
 * FK302711 (value) and FK302712 (unit code). If either date fails IsDate, or the birth date is
 * after the admission date, the ages stay 0 and both fields get "0". Order is set to 92.
 */
using System;
using LORLANIX.ClassInterfaces;

using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
	public class MHRS_CalculateAdmissionAge : cFunction
	{
		public MHRS_CalculateAdmissionAge(IModule module)
			: base(module, "MHRS_Birth_Admit_CalcAge")
		{
			Order = 92;
		}

		public override void Execute(int occurrenceNumber)
		{
			int intAgeDescriptor = 0;
			int intYears = 0;
			int intMonths = 0;
			int intDays = 0;

			string strAgeDescriptorCode = "0";
			string strAgeInputValue = "0";

			if (cCommonMethods.IsDate(Module.Fields["FK300401"].FieldElements[1][eFieldValueKey.System]) && cCommonMethods.IsDate(Module.Fields["FK300303"].FieldElements[1][eFieldValueKey.System]))
			{
				DateTime dtAdmitDateTime = cCommonMethods.ParseDateTime(Module.Fields["FK300401"].FieldElements[1][eFieldValueKey.System]);
				DateTime dtBirthDob = cCommonMethods.ParseDateTime(Module.Fields["FK300303"].FieldElements[1][eFieldValueKey.System]);

				if (dtAdmitDateTime >= dtBirthDob)
				{
					// Example: birth 2020-03-15, admit 2021-02-10 gives years 1 and months
					// 12+(2-3)=11. The earlier month drops years to 0, and the earlier day drops
					// months to 10; days is 332.
					intYears = dtAdmitDateTime.Year - dtBirthDob.Year;
					intMonths = 12 * intYears + (dtAdmitDateTime.Month - dtBirthDob.Month);
					if (dtAdmitDateTime.Month < dtBirthDob.Month || (dtAdmitDateTime.Month == dtBirthDob.Month && dtAdmitDateTime.Day < dtBirthDob.Day))
					{
						intYears -= 1;
					}
					//If we have a birthday in the future, subtract a month
					if (dtAdmitDateTime.Day < dtBirthDob.Day)
					{
						intMonths -= 1;
					}

					// Subtract(...).Days counts whole days only, so a partial last day is dropped.
					intDays = dtAdmitDateTime.Subtract(dtBirthDob).Days;

					// Up to 29 days is reported in days, under 24 months in months, and anything
					// older in years. Each branch reads a different counter computed above.
					if (intDays <= 29)
					{
						strAgeDescriptorCode = "312751"; //Days
						strAgeInputValue = intDays.ToString();
						intAgeDescriptor = 1;
					}
					else if (intMonths < 24)
					{
						strAgeDescriptorCode = "312752"; //Months
						strAgeInputValue = intMonths.ToString();
						// A stay at least 30 days old with no completed month (for example 30 days
						// inside one month) would show 0, so it is reported as "1".
						if (intMonths == 0)
						{
							strAgeInputValue = "1";
						}
						intAgeDescriptor = 1;
						// The age descriptor is 1 for up to 12 months and 2 for 13 to 23 months.
						if (intMonths > 12)
						{
							intAgeDescriptor = 2;
						}
					}
					else
					{
						strAgeDescriptorCode = "312753"; //Years
						strAgeInputValue = intYears.ToString();
						intAgeDescriptor = intYears;
						if (intYears == 0)
						{
							strAgeInputValue = "1";
							intAgeDescriptor = 1;
						}

					}
				}

			}
			// These settings are written even when the dates were invalid, so later rules see
			// zeros rather than stale ages.
			Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate] = Module.Fields["FK300303"].FieldElements[1][eFieldValueKey.System];
			Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears] = intYears.ToString();
			Module.ModuleElement.RecordElement[eRecordSettingKey.AgeMonths] = intMonths.ToString();
			Module.ModuleElement.RecordElement[eRecordSettingKey.AgeDays] = intDays.ToString();
			Module.ModuleElement.RecordElement[eRecordSettingKey.EREC_SETTING_CalculateAge_AgeDescriptor] = intAgeDescriptor.ToString();

			Module.Fields["FK302712"].FieldElements[1][eFieldValueKey.System] = strAgeDescriptorCode;
			Module.Fields["FK302711"].FieldElements[1][eFieldValueKey.System] = strAgeInputValue;
		}
	}
}
