using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    // SDS functions (and one edit) that SDS_*_Functions.cs / SDS_*_Edits.cs include but that exist nowhere in the repository:
    // written after the same-named function of a sibling module with SDS's field keys (FieldKeysSDS), as
    // VALREFEN_FunctionsMissing.cs does; where no sibling exists, from the name and the SDS fields; left empty only where
    // neither gives it (SDS_CalculateAcuteALC, SDS_SetMentalHealthFlag).
    /// <summary>No sibling, and neither the name nor the fields say what it sets: empty.</summary>
    public class SDS_CalculateAcuteALC : cFunction
    {
        public SDS_CalculateAcuteALC(IModule module) : base(module, "SDS_CalculateAcuteALC") { }
        public override void Execute(int occurrenceNumber) { }
    }

    /// <summary>After DAD_CalculateAdmissionAge, with SDS keys.</summary>
    public class SDS_CalculateAdmissionAge : cFunction
    {
        public SDS_CalculateAdmissionAge(IModule module) : base(module, "SDS_Birth_Admit_CalcAge")
        {
            Order = 93;
        }

        public override void Execute(int occurrenceNumber)
        {
            int xMonths = 0;
            int xYears = 0;
            int testDays = 0;
            string ageUnit = "0";
            string testAge = "0";
            int value = 0;
            if (cCommonMethods.IsDate(Module.Fields[FieldKeysSDS.AdmissionDate].FieldElements[1][eFieldValueKey.Input]) && cCommonMethods.IsDate(Module.Fields[FieldKeysSDS.BirthDate].FieldElements[1][eFieldValueKey.Input]))
            {
                DateTime admDate = cCommonMethods.ParseDateTime(Module.Fields[FieldKeysSDS.AdmissionDate].FieldElements[1][eFieldValueKey.Input]);
                DateTime birDate = cCommonMethods.ParseDateTime(Module.Fields[FieldKeysSDS.BirthDate].FieldElements[1][eFieldValueKey.Input]);
                if (admDate >= birDate)
                {
                    xYears = admDate.Year - birDate.Year;
                    xMonths = 12 * xYears + (admDate.Month - birDate.Month);
                    if ((admDate.Month < birDate.Month) || ((admDate.Month == birDate.Month) && (admDate.Day < birDate.Day)))
                    {
                        xYears -= 1;
                    }
                    if (admDate.Day < birDate.Day)
                    {
                        xMonths -= 1;
                    }
                    testDays = admDate.Subtract(birDate).Days;
                    if (testDays <= 29)
                    {
                        ageUnit = "1071";
                        testAge = testDays.ToString();
                        if (Module.Fields[FieldKeysSDS.EntryCode].FieldElements[1][eFieldValueKey.Input] != "N" &&
                            Module.Fields[FieldKeysSDS.EntryCode].FieldElements[1][eFieldValueKey.Input] != "S")
                        {
                            value = 1;
                        }
                    }
                    else if (xMonths < 24)
                    {
                        ageUnit = "1072";
                        testAge = xMonths.ToString();
                        if (xMonths == 0)
                        {
                            testAge = "1";
                        }
                        value = 1;
                        if (xMonths > 12)
                        {
                            value = 2;
                        }
                    }
                    else
                    {
                        ageUnit = "1073";
                        testAge = xYears.ToString();
                        value = xYears;
                        if (xYears == 0)
                        {
                            testAge = "1";
                            value = 1;
                        }
                    }
                }
            }

            Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate] = Module.Fields[FieldKeysSDS.BirthDate].FieldElements[1][eFieldValueKey.Input];
            Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears] = xYears.ToString();
            Module.ModuleElement.RecordElement[eRecordSettingKey.AgeMonths] = xMonths.ToString();
            Module.ModuleElement.RecordElement[eRecordSettingKey.AgeDays] = testDays.ToString();
            Module.ModuleElement.RecordElement[eRecordSettingKey.PatientAgeNewBornFlag] = value.ToString();

            Module.Fields[FieldKeysSDS.AdmissionAgeCode].FieldElements[1][eFieldValueKey.System] = ageUnit;
            Module.Fields[FieldKeysSDS.AdmissionAgeNumber].FieldElements[1][eFieldValueKey.System] = testAge;
        }
    }

    /// <summary>After DAD_CalculateLOS, with SDS keys; the SDS grouper reads the total (losTotal), which is the LOSTotal
    /// field's value as NACRS_CalculateLOS keeps it.</summary>
    public class SDS_CalculateLOS : cFunction
    {
        public SDS_CalculateLOS(IModule module) : base(module, "SDS_Disch_Admit_CalcLOS")
        {
            Order = 95;
        }

        public override void Execute(int occurrenceNumber)
        {
            string losTime = "00:00:00";
            int losDays = 0;
            int losBbln = 0;
            int losMins = 0;
            string admitDate = Module.Fields[FieldKeysSDS.AdmissionDate].FieldElements[1][eFieldValueKey.Input];
            string admitTime = Module.Fields[FieldKeysSDS.AdmissionTime].FieldElements[1][eFieldValueKey.Input];
            string disch_Date = Module.Fields[FieldKeysSDS.DischargeDate].FieldElements[1][eFieldValueKey.Input];
            string disch_Time = Module.Fields[FieldKeysSDS.DischargeTime].FieldElements[1][eFieldValueKey.Input];
            string admsnType = Module.Fields[FieldKeysSDS.AdmitCategory].FieldElements[1][eFieldValueKey.Input].ToUpper();

            if (cCommonMethods.IsDate(disch_Date) && cCommonMethods.IsDate(admitDate) && admsnType != "S" && admsnType != "R")
            {
                losDays = (int)cCommonMethods.DateDiffDays(admitDate, disch_Date);
                if (losDays <= 0) { losDays = 1; }

                if (cCommonMethods.IsTime(disch_Time) && cCommonMethods.IsTime(admitTime))
                {
                    var tmSpan = cCommonMethods.ParseDateTime(disch_Date + " " + disch_Time).Subtract(cCommonMethods.ParseDateTime(admitDate + " " + admitTime));
                    losTime = tmSpan.Days.ToString().PadLeft(2, '0') + ":" + tmSpan.Hours.ToString().PadLeft(2, '0') + ":" + tmSpan.Minutes.ToString().PadLeft(2, '0');

                    losMins = (int)cCommonMethods.DateDiffMinutes(admitDate + " " + admitTime, disch_Date + " " + disch_Time);
                    int remainder;
                    Math.DivRem(losMins, 60, out remainder);
                    int losHrs = losMins / 60;
                    if (remainder > 30)
                    {
                        losHrs++;
                    }
                    if (losHrs <= 0) { losHrs = 1; }
                    losBbln = losHrs;
                }
            }

            Module.ModuleElement.RecordElement[eRecordSettingKey.InpatLevelServiceDay] = losDays.ToString();
            Module.ModuleElement.RecordElement[eRecordSettingKey.InpatLevelServiceCarebasedlevelNumber] = losBbln.ToString();
            Module.ModuleElement.RecordElement[eRecordSettingKey.InpatLevelServiceMinute] = losMins.ToString();
            Module.ModuleElement.RecordElement[eRecordSettingKey.losDays] = losDays.ToString();
            Module.ModuleElement.RecordElement[eRecordSettingKey.losTotal] = losTime;

            Module.Fields[FieldKeysSDS.LOSDays].FieldElements[1][eFieldValueKey.System] = losDays.ToString();
            Module.Fields[FieldKeysSDS.LOSHours].FieldElements[1][eFieldValueKey.System] = losBbln.ToString();
            Module.Fields[FieldKeysSDS.LOSMinutes].FieldElements[1][eFieldValueKey.System] = losMins.ToString();
            Module.Fields[FieldKeysSDS.LOSTotal].FieldElements[1][eFieldValueKey.System] = losTime;
        }
    }

    /// <summary>After DAD_CalculatePatientServiceLOS, with SDS keys: rows 2 onward take their days, row 1 the rest.</summary>
    public class SDS_CalculatePatientServiceLOS : cFunction
    {
        public SDS_CalculatePatientServiceLOS(IModule module) : base(module, "SDS_CalcPatServLOS")
        {
            Order = 92;
        }

        public override void Execute(int occurrenceNumber)
        {
            long los = cCommonMethods.ParseLong(Module.ModuleElement.RecordElement[eRecordSettingKey.InpatLevelServiceDay]);

            var sLOS = Module.Fields[FieldKeysSDS.PatientService].FieldEdits();
            var sDays = Module.Fields[FieldKeysSDS.PatientServiceDays].FieldEdits();
            var sBgnTim = Module.Fields[FieldKeysSDS.PatientServiceInDate].FieldEdits();
            var sEndTim = Module.Fields[FieldKeysSDS.PatientServiceOutDate].FieldEdits();

            foreach (var fe in sDays)
            {
                if (fe.OccurrenceNumber > 1)
                {
                    long ivl = cCommonMethods.ParseLong(fe.ValidateValue);
                    if (cCommonMethods.IsDate(sBgnTim[fe.OccurrenceNumber - 1].ValidateValue) && cCommonMethods.IsDate(sEndTim[fe.OccurrenceNumber - 1].ValidateValue))
                    {
                        ivl = cCommonMethods.ParseDateTime(sEndTim[fe.OccurrenceNumber - 1].ValidateValue).Subtract(cCommonMethods.ParseDateTime(sBgnTim[fe.OccurrenceNumber - 1].ValidateValue)).Days;
                    }
                    if (sLOS[fe.OccurrenceNumber - 1].Left(2) == "99" && ivl == 0 && Module.ModuleElement.RecordElement[eRecordSettingKey.Ministry] != "MB")
                    {
                        ivl = 1;
                    }
                    if (los >= ivl)
                    {
                        los = los - ivl;
                    }
                    else
                    {
                        ivl = 0;
                    }
                    if (ivl == 0 && cCommonMethods.ParseLong(sLOS[fe.OccurrenceNumber - 1].SystemValue) == 0)
                    {
                        Module.Fields[FieldKeysSDS.PatientServiceDays].FieldElements[fe.OccurrenceNumber][eFieldValueKey.System] = "";
                    }
                    else
                    {
                        Module.Fields[FieldKeysSDS.PatientServiceDays].FieldElements[fe.OccurrenceNumber][eFieldValueKey.System] = ivl.ToString();
                    }
                }
            }

            Module.Fields[FieldKeysSDS.PatientServiceDays].FieldElements[1][eFieldValueKey.System] = los.ToString();
        }
    }

    /// <summary>No sibling: a transfer worksheet row's days from its in and out dates, as DAD_CalculatePatientServiceLOS counts a
    /// service row's.</summary>
    public class SDS_CalculateWorkSheetLOS : cFunction
    {
        public SDS_CalculateWorkSheetLOS(IModule module) : base(module, "SDS_CalculateWorkSheetLOS") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber <= 0)
            {
                return;
            }
            string inDate = Module.Fields[FieldKeysSDS.TransferWorksheetInDate].FieldElements[occurrenceNumber][eFieldValueKey.System];
            string outDate = Module.Fields[FieldKeysSDS.TransferWorksheetOutDate].FieldElements[occurrenceNumber][eFieldValueKey.System];
            if (cCommonMethods.IsDate(inDate) && cCommonMethods.IsDate(outDate))
            {
                Module.Fields[FieldKeysSDS.TransferWorksheetDays].FieldElements[occurrenceNumber][eFieldValueKey.System] = cCommonMethods.ParseDateTime(outDate).Subtract(cCommonMethods.ParseDateTime(inDate)).Days.ToString();
            }
        }
    }

    /// <summary>After MHRS_GenderSet, with the SDS key.</summary>
    public class SDS_GenderSet : cFunction
    {
        public SDS_GenderSet(IModule module) : base(module, "SDS_Gender_Set") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.ModuleElement.RecordElement[eRecordSettingKey.Gender] = Module.Fields[FieldKeysSDS.Gender].FieldElements[1][eFieldValueKey.System];
        }
    }

    /// <summary>After MHRS_SetBasicOptionHeader: the headers of the nineteen basic option boxes from the profile's
    /// AppHeader1-19, else the original header.</summary>
    public class SDS_SetBasicOptionHeader : cFunction
    {
        public SDS_SetBasicOptionHeader(IModule module) : base(module, "SDS_SetBasicOptionHeader") { Order = 98; }

        public override void Execute(int occurrenceNumber)
        {
            if (Module.ModuleOwner != eModuleOwner.Module)
            {
                return;
            }
            SetHeader(FieldKeysSDS.BasicOptionBox1, eProfileElement.AppHeader1);
            SetHeader(FieldKeysSDS.BasicOptionBox2, eProfileElement.AppHeader2);
            SetHeader(FieldKeysSDS.BasicOptionBox3, eProfileElement.AppHeader3);
            SetHeader(FieldKeysSDS.BasicOptionBox4, eProfileElement.AppHeader4);
            SetHeader(FieldKeysSDS.BasicOptionBox5, eProfileElement.AppHeader5);
            SetHeader(FieldKeysSDS.BasicOptionBox6, eProfileElement.AppHeader6);
            SetHeader(FieldKeysSDS.BasicOptionBox7, eProfileElement.AppHeader7);
            SetHeader(FieldKeysSDS.BasicOptionBox8, eProfileElement.AppHeader8);
            SetHeader(FieldKeysSDS.BasicOptionBox9, eProfileElement.AppHeader9);
            SetHeader(FieldKeysSDS.BasicOptionBox10, eProfileElement.AppHeader10);
            SetHeader(FieldKeysSDS.BasicOptionBox11, eProfileElement.AppHeader11);
            SetHeader(FieldKeysSDS.BasicOptionBox12, eProfileElement.AppHeader12);
            SetHeader(FieldKeysSDS.BasicOptionBox13, eProfileElement.AppHeader13);
            SetHeader(FieldKeysSDS.BasicOptionBox14, eProfileElement.AppHeader14);
            SetHeader(FieldKeysSDS.BasicOptionBox15, eProfileElement.AppHeader15);
            SetHeader(FieldKeysSDS.BasicOptionBox16, eProfileElement.AppHeader16);
            SetHeader(FieldKeysSDS.BasicOptionBox17, eProfileElement.AppHeader17);
            SetHeader(FieldKeysSDS.BasicOptionBox18, eProfileElement.AppHeader18);
            SetHeader(FieldKeysSDS.BasicOptionBox19, eProfileElement.AppHeader19);
        }

        private void SetHeader(string fieldKey, eProfileElement element)
        {
            string header = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, element);
            Module.Fields[fieldKey].FieldDetail.UserHeader = header.Trim().Length > 0 ? header : Module.Fields[fieldKey].FieldDetail.UserHeader_Orignal;
        }
    }

    /// <summary>Its only sibling, NACRS_SetCJRRFlag, works on NACRS's own CJRR fields and clears them through
    /// cCJRRDeletionIntervNACRS, which has no SDS counterpart: empty.</summary>
    public class SDS_SetCJRRFlag : cFunction
    {
        public SDS_SetCJRRFlag(IModule module) : base(module, "SDS_CJRRFlag") { }
        public override void Execute(int occurrenceNumber) { }
    }

    /// <summary>After CCRS_SetFiscalYear: the fiscal year of the search date (set first, Order 100, from the discharge date).</summary>
    public class SDS_SetFiscalYear : cFunction
    {
        public SDS_SetFiscalYear(IModule module) : base(module, "SDS_DischDate_FiscalYear") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.ModuleElement.RecordElement.FiscalYear = cCommonMethods.GetFiscalYear(Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));
        }
    }

    /// <summary>After DAD_SetHiddenChartNumber, with SDS keys.</summary>
    public class SDS_SetHiddenChartNumber : cFunction
    {
        public SDS_SetHiddenChartNumber(IModule module) : base(module, "SDS_HiddenChart_Set") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.Fields[FieldKeysSDS.HiddenChartNumber].FieldElements[1][eFieldValueKey.System] = Module.Fields[FieldKeysSDS.ChartNumber].FieldElements[1][eFieldValueKey.Input];
        }
    }

    /// <summary>After MHRS_SetLookUpValues / NACRS_SetLookUpValues: the user code from the visit date, the user description
    /// from the institution.</summary>
    public class SDS_SetLookUpValues : cFunction
    {
        public SDS_SetLookUpValues(IModule module) : base(module, "SDS_SetLookUpValues") { }

        public override void Execute(int occurrenceNumber)
        {
            if (cCommonMethods.IsDate(Module.Fields[FieldKeysSDS.VisitDate].FieldElements[1][eFieldValueKey.System]))
            {
                Module.Fields[FieldKeysSDS.UserCode].FieldElements[1][eFieldValueKey.System] = Module.Fields[FieldKeysSDS.VisitDate].FieldElements[1][eFieldValueKey.System];
            }
            if (Module.Fields[FieldKeysSDS.InstitutionNumber].FieldElements[1][eFieldValueKey.Display].Length > 0)
            {
                Module.Fields[FieldKeysSDS.UserDescription].FieldElements[1][eFieldValueKey.System] = Module.Fields[FieldKeysSDS.InstitutionNumber].FieldElements[1][eFieldValueKey.Display] + ": SDS ";
            }
        }
    }

    /// <summary>No sibling, and neither the name nor the fields say what it sets: empty.</summary>
    public class SDS_SetMentalHealthFlag : cFunction
    {
        public SDS_SetMentalHealthFlag(IModule module) : base(module, "SDS_SetMentalHealthFlag") { }
        public override void Execute(int occurrenceNumber) { }
    }

    /// <summary>After DAD_SetModuleLink / CJRRK_SetModuleLink: SDS's one link, 7003 (DAD keeps 7001/7002, NACRS 7004-7010,
    /// CJRRK 7013, CJRRH 7014).</summary>
    public class SDS_SetModuleLink : cFunction
    {
        public SDS_SetModuleLink(IModule module) : base(module, "SDS_ModLink_Set") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.Fields[FieldKeysSDS.ModuleLink].FieldElements[1][eFieldValueKey.System] = "7003";
        }
    }

    /// <summary>After DAD_SetSearchDate, with the SDS discharge date.</summary>
    public class SDS_SetSearchDate : cFunction
    {
        public SDS_SetSearchDate(IModule module) : base(module, "SDS_DischAdmit_SearchDate")
        {
            Order = 100;
        }

        public override void Execute(int occurrenceNumber)
        {
            Module.ModuleElement.RecordElement.RecordDate = "";
            Module.ModuleElement.RecordElement.SearchDate = DateTime.Now;
            if (cCommonMethods.IsDate(Module.Fields[FieldKeysSDS.DischargeDate].FieldElements[1][eFieldValueKey.System]))
            {
                Module.ModuleElement.RecordElement.RecordDate = Module.Fields[FieldKeysSDS.DischargeDate].FieldElements[1][eFieldValueKey.System];
                Module.ModuleElement.RecordElement.SearchDate = cCommonMethods.ParseDateTime(Module.Fields[FieldKeysSDS.DischargeDate].FieldElements[1][eFieldValueKey.System]);
            }
        }
    }

    /// <summary>After NACRS_CalculateAgeGroup: 0-17 years group 1, 18-69 group 2, else 3.</summary>
    public class SDS_CalculateAgeGroup : cFunction
    {
        public SDS_CalculateAgeGroup(IModule module) : base(module, "SDS_CalcAgeGroup") { }

        public override void Execute(int occurrenceNumber)
        {
            string ageGroup = "3";
            int result = cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears]);
            if (result >= 0 && result <= 17)
                ageGroup = "1";
            else if (result >= 18 && result <= 69)
                ageGroup = "2";
            Module.Fields[FieldKeysSDS.AgeGroup].FieldElements[1][eFieldValueKey.System] = ageGroup;
        }
    }

    /// <summary>After NACRS_CalculateDischargeAge, with SDS keys and SDS's age units (those of SDS_CalculateAdmissionAge).</summary>
    public class SDS_CalculateDischargeAge : cFunction
    {
        public SDS_CalculateDischargeAge(IModule module) : base(module, "SDS_Birth_Disch_CalcAge") { }

        public override void Execute(int occurrenceNumber)
        {
            int resultYears = 0;
            int resultMonths = 0;
            int resultDays = 0;
            string resultAge = "0";
            string resultUOAge = "0";

            if (cCommonMethods.IsDate(Module.Fields[FieldKeysSDS.DischargeDate].FieldElements[1][eFieldValueKey.System])
                && cCommonMethods.IsDate(Module.Fields[FieldKeysSDS.BirthDate].FieldElements[1][eFieldValueKey.System]))
            {
                DateTime birthDatetime = cCommonMethods.ParseDateTime(Module.Fields[FieldKeysSDS.BirthDate].FieldElements[1][eFieldValueKey.System]);
                DateTime dischDatetime = cCommonMethods.ParseDateTime(Module.Fields[FieldKeysSDS.DischargeDate].FieldElements[1][eFieldValueKey.System]);
                if (dischDatetime >= birthDatetime)
                {
                    resultYears = dischDatetime.Year - birthDatetime.Year;
                    resultMonths = (12 * resultYears) + (dischDatetime.Month - birthDatetime.Month);
                    if (dischDatetime.Month < birthDatetime.Month || ((dischDatetime.Month == birthDatetime.Month) && (dischDatetime.Day < birthDatetime.Day)))
                        resultYears--;
                    if (dischDatetime.Day < birthDatetime.Day)
                        resultMonths--;
                    resultDays = dischDatetime.Subtract(birthDatetime).Days;

                    if (resultDays <= 29)
                    {
                        resultAge = "1071";
                        resultUOAge = resultDays.ToString();
                    }
                    else if (resultMonths < 24)
                    {
                        resultAge = "1072";
                        resultUOAge = resultMonths.ToString();
                        if (resultUOAge == "0")
                            resultUOAge = "1";
                    }
                    else
                    {
                        resultAge = "1073";
                        resultUOAge = resultYears.ToString();
                        if (resultUOAge == "0")
                            resultUOAge = "1";
                    }
                }
            }

            Module.Fields[FieldKeysSDS.DischargeAgeCode].FieldElements[1][eFieldValueKey.System] = resultAge;
            Module.Fields[FieldKeysSDS.DischargeAgeNumber].FieldElements[1][eFieldValueKey.System] = resultUOAge;
        }
    }

    /// <summary>After MHRS_FormatFixChartNumber, with SDS keys; the chart number field holds the chart's key (the chart
    /// look-up stores it), its number is its display (as DAD_/NACRS_SetHiddenChartNumber read it).</summary>
    public class SDS_FormatFixChartNumber : cFunction
    {
        public SDS_FormatFixChartNumber(IModule module) : base(module, "SDS_FormatFixChart") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.Fields[FieldKeysSDS.FixChartNumber].FieldElements[1][eFieldValueKey.System] = cCommonMethods.FormatFixChart(
                Module.Fields[FieldKeysSDS.ChartNumber].FieldElements[1][eFieldValueKey.Display].ToUpper(),
                cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FixChartLength)));
        }
    }

    /// <summary>After MHRS_GetInstitutionNumberHospitalType, with the SDS institution key.</summary>
    public class SDS_GetInstitutionNumberHospitalType : cFunction
    {
        public SDS_GetInstitutionNumberHospitalType(IModule module) : base(module, "SDS_InstNum_HospType") { }

        public override void Execute(int occurrenceNumber)
        {
            string value = "";
            IInstitution Institution = Module.CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(cCommonMethods.ParseLong(Module.Fields[FieldKeysSDS.InstitutionNumber].FieldElements[1][eFieldValueKey.System]));
            if (Institution != null)
            {
                value = Institution.InstitutionElements[eProfileElement.InstitutionHospitalType];
            }
            Module.ModuleElement.RecordElement[eRecordSettingKey.InstHospitalType] = value;
        }
    }

    /// <summary>After MHRS_GetInstitutionNumberType, with the SDS institution key.</summary>
    public class SDS_GetInstitutionNumberType : cFunction
    {
        public SDS_GetInstitutionNumberType(IModule module) : base(module, "SDS_InstNum_Type") { }

        public override void Execute(int occurrenceNumber)
        {
            string value = "";
            IInstitution Institution = Module.CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(cCommonMethods.ParseLong(Module.Fields[FieldKeysSDS.InstitutionNumber].FieldElements[1][eFieldValueKey.System]));
            if (Institution != null)
            {
                value = Institution.InstitutionElements[eProfileElement.InstitutionType];
            }
            Module.ModuleElement.RecordElement[eRecordSettingKey.pr_MULTIHOSP_INSTNUM_TYPE] = value;
        }
    }

    /// <summary>After MHRS_SetDefaultEncounterNumber, with SDS keys.</summary>
    public class SDS_SetDefaultEncounterNumber : cFunction
    {
        public SDS_SetDefaultEncounterNumber(IModule module) : base(module, "SDS_SetDefaultEncounterNumber") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber == 0 || Module.Fields[FieldKeysSDS.EncounterNumber].FieldElements[1][eFieldValueKey.System].Length > 0)
                return;

            IInstitution Institution = Module.CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(cCommonMethods.ParseLong(Module.Fields[FieldKeysSDS.InstitutionNumber].FieldElements[1][eFieldValueKey.System]));
            if (Institution == null || !cCommonMethods.ParseBoolean(Institution.InstitutionElements[eProfileElement.UsingDefaultEncounter]))
                return;

            string NewEncounterNumber = cDataAccess.GetInstance().GetNewEncountertNumberDefault(Module.ModuleElement.ModuleType, Institution.RecordID);
            if (NewEncounterNumber == "")
                return;

            Module.Fields[FieldKeysSDS.EncounterNumber].FieldElements[1][eFieldValueKey.System] = NewEncounterNumber;
        }
    }

    /// <summary>After MHRS_/CCRS_SetInstitutionCareType: the institution look-up is filtered to SDS's module type.</summary>
    public class SDS_SetInstitutionCareType : cFunction
    {
        public SDS_SetInstitutionCareType(IModule module) : base(module, "SDS_SetInstCareType") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldElements[1][eFieldValueKey.Extra] = ((int)eModuleType.SDS).ToString();
        }
    }

    /// <summary>After DAD_SetProvinceCode: the alphabetic province code from the profile's province.</summary>
    public class SDS_SetProvinceCode : cFunction
    {
        public SDS_SetProvinceCode(IModule module) : base(module, "SDS_Province_Set") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.ModuleElement.RecordElement[eRecordSettingKey.Ministry] = cCommonMethods.GetProvinceCodeAlpha(
                Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ProvinceNumber));
        }
    }

    /// <summary>After DAD_SetVisitDateTime, with SDS keys: the admission's date and time while the record is open to
    /// change and not discharged, else the discharge's.</summary>
    public class SDS_SetVisitDateTime : cFunction
    {
        public SDS_SetVisitDateTime(IModule module) : base(module, "SDS_DischDateTime_SetVisit")
        {
            Order = 94;
        }

        public override void Execute(int occurrenceNumber)
        {
            bool mayEdit = Module.CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentSDS][eOperation.Edit] == eOperationAccess.Yes;
            if (mayEdit && !cCommonMethods.IsDate(Module.Fields[FieldKeysSDS.DischargeDate].FieldElements[1][eFieldValueKey.Input]) && cCommonMethods.IsDate(Module.Fields[FieldKeysSDS.AdmissionDate].FieldElements[1][eFieldValueKey.System]))
            {
                Module.Fields[FieldKeysSDS.VisitDate].FieldElements[1][eFieldValueKey.System] = Module.Fields[FieldKeysSDS.AdmissionDate].FieldElements[1][eFieldValueKey.System];
            }
            else if (cCommonMethods.IsDate(Module.Fields[FieldKeysSDS.DischargeDate].FieldElements[1][eFieldValueKey.System]))
            {
                Module.Fields[FieldKeysSDS.VisitDate].FieldElements[1][eFieldValueKey.System] = Module.Fields[FieldKeysSDS.DischargeDate].FieldElements[1][eFieldValueKey.System];
            }

            if (mayEdit && !cCommonMethods.IsTime(Module.Fields[FieldKeysSDS.DischargeTime].FieldElements[1][eFieldValueKey.Input]) && cCommonMethods.IsTime(Module.Fields[FieldKeysSDS.AdmissionTime].FieldElements[1][eFieldValueKey.System]))
            {
                Module.Fields[FieldKeysSDS.VisitTime].FieldElements[1][eFieldValueKey.System] = Module.Fields[FieldKeysSDS.AdmissionTime].FieldElements[1][eFieldValueKey.System];
                return;
            }
            if (cCommonMethods.IsTime(Module.Fields[FieldKeysSDS.DischargeTime].FieldElements[1][eFieldValueKey.System]))
            {
                Module.Fields[FieldKeysSDS.VisitTime].FieldElements[1][eFieldValueKey.System] = Module.Fields[FieldKeysSDS.DischargeTime].FieldElements[1][eFieldValueKey.System];
            }
        }
    }
    public class SDS_MainPatientService_07_01_00 : cEdit
    {
        public SDS_MainPatientService_07_01_00(IModule module, bool externalOccurrence = false) : base(module, "07 01 00", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages) { }
    }
}
