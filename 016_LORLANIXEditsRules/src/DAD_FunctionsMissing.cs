using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    // DAD functions (and one edit) that DAD_FunctionsManagers.cs / DAD_*_Functions.cs / DAD_PatientService_Edits.cs include but that exist
    // nowhere in the repository: written after the same-named function of a sibling module with DAD's field keys (FieldKeysDAD), as
    // VALREFEN_FunctionsMissing.cs does, or, with no sibling, from the name and the DAD fields; left empty only where neither gives
    // it (DAD_AutoFillProject12, DAD_CalculateAcuteALC, DAD_CalculateComorbidity, DAD_SetMentalHealthFlag).
    /// <summary>No sibling, and neither the name nor the fields say what it sets: empty.</summary>
    public class DAD_AutoFillProject12 : cFunction
    {
        public DAD_AutoFillProject12(IModule module) : base(module, "DAD_AutoFillProject12") { }
        public override void Execute(int occurrenceNumber) { }
    }
    /// <summary>No sibling, and neither the name nor the fields say what it sets: empty.</summary>
    public class DAD_CalculateAcuteALC : cFunction
    {
        public DAD_CalculateAcuteALC(IModule module) : base(module, "DAD_CalculateAcuteALC") { }
        public override void Execute(int occurrenceNumber) { }
    }
    /// <summary>After NACRS_CalculateAgeGroup: 0-17 years group 1, 18-69 group 2, else 3.</summary>
    public class DAD_CalculateAgeGroup : cFunction
    {
        public DAD_CalculateAgeGroup(IModule module) : base(module, "DAD_CalcAgeGroup") { }

        public override void Execute(int occurrenceNumber)
        {
            string ageGroup = "3";
            int result = cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears]);
            if (result >= 0 && result <= 17)
                ageGroup = "1";
            else if (result >= 18 && result <= 69)
                ageGroup = "2";
            Module.Fields[FieldKeysDAD.AgeGroup].FieldElements[1][eFieldValueKey.System] = ageGroup;
        }
    }
    /// <summary>No sibling, and neither the name nor the fields say what it sets: empty.</summary>
    public class DAD_CalculateComorbidity : cFunction
    {
        public DAD_CalculateComorbidity(IModule module) : base(module, "DAD_CalculateComorbidity") { }
        public override void Execute(int occurrenceNumber) { }
    }
    /// <summary>After NACRS_CalculateDischargeAge, with DAD keys and DAD's age units (those of DAD_CalculateAdmissionAge).</summary>
    public class DAD_CalculateDischargeAge : cFunction
    {
        public DAD_CalculateDischargeAge(IModule module) : base(module, "DAD_Birth_Disch_CalcAge") { }

        public override void Execute(int occurrenceNumber)
        {
            int resultYears = 0;
            int resultMonths = 0;
            int resultDays = 0;
            string resultAge = "0";
            string resultUOAge = "0";

            if (cCommonMethods.IsDate(Module.Fields[FieldKeysDAD.DischargeDate].FieldElements[1][eFieldValueKey.System])
                && cCommonMethods.IsDate(Module.Fields[FieldKeysDAD.BirthDate].FieldElements[1][eFieldValueKey.System]))
            {
                DateTime birthDatetime = cCommonMethods.ParseDateTime(Module.Fields[FieldKeysDAD.BirthDate].FieldElements[1][eFieldValueKey.System]);
                DateTime dischDatetime = cCommonMethods.ParseDateTime(Module.Fields[FieldKeysDAD.DischargeDate].FieldElements[1][eFieldValueKey.System]);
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

            Module.Fields[FieldKeysDAD.DischargeAgeCode].FieldElements[1][eFieldValueKey.System] = resultAge;
            Module.Fields[FieldKeysDAD.DischargeAgeNumber].FieldElements[1][eFieldValueKey.System] = resultUOAge;
        }
    }
    /// <summary>After SDS_CalculateInterventionDuration, with DAD keys.</summary>
    public class DAD_CalculateInterventionDuration : cFunction
    {
        public DAD_CalculateInterventionDuration(IModule module)
            : base(module, "DAD_CalcIntervLOS")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            List<IFieldEdit> forCalc = Module.Fields[FieldKeysDAD.IntervEpisodeDuration].FieldEdits();
            List<IFieldEdit> patients = Module.Fields[FieldKeysDAD.IntervEpisodeStartDate].FieldEdits();
            List<IFieldEdit> patientsTime = Module.Fields[FieldKeysDAD.IntervEpisodeStartTime].FieldEdits();
            List<IFieldEdit> ends = Module.Fields[FieldKeysDAD.IntervEpisodeEndDate].FieldEdits();
            List<IFieldEdit> endsTime = Module.Fields[FieldKeysDAD.IntervEpisodeEndTime].FieldEdits();
            foreach (IFieldEdit birth in forCalc)
            {
                string diffMinutes = birth.ValidateValue;
                if (cCommonMethods.IsDate( patients[birth.OccurrenceNumber - 1].ValidateValue))
                {
                    if (cCommonMethods.IsTime(patientsTime[birth.OccurrenceNumber - 1].ValidateValue)
                        && cCommonMethods.IsDate(ends[birth.OccurrenceNumber - 1].ValidateValue)
                        && cCommonMethods.IsTime(endsTime[birth.OccurrenceNumber - 1].ValidateValue))
                    {
                        diffMinutes = cCommonMethods.DateDiffMinutes(
                            patients[birth.OccurrenceNumber - 1].ValidateValue + " " + patientsTime[birth.OccurrenceNumber - 1].ValidateValue,
                            ends[birth.OccurrenceNumber - 1].ValidateValue + " " + endsTime[birth.OccurrenceNumber - 1].ValidateValue).ToString();

                    }
                    else if (cCommonMethods.IsDate(ends[birth.OccurrenceNumber - 1].ValidateValue) )
                    {
                        diffMinutes = "";
                    }
                }
                if (cCommonMethods.ParseLong(diffMinutes) == 0)
                {
                    diffMinutes = "";
                }
                Module.Fields[FieldKeysDAD.IntervEpisodeDuration].FieldElements[birth.OccurrenceNumber][eFieldValueKey.Validate] = diffMinutes;
            }
        }
    }
    /// <summary>After SDS_CalculatePostOpDays, with DAD keys.</summary>
    public class DAD_CalculatePostOpDays : cFunction
    {
        public DAD_CalculatePostOpDays(IModule module)
            : base(module, "DAD_CalcPostOpDay")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            bool haveSurgery = false;
            int postOpDay = 0;
            string surgeryDate = "";
            List<IFieldEdit> codes = Module.Fields[FieldKeysDAD.InterventionCode].FieldEdits();
            List<IFieldEdit> interventions = Module.Fields[FieldKeysDAD.IntervEpisodeStartDate].FieldEdits();
            foreach (IFieldEdit code in codes)
            {
                if (CheckInterventionOperative.Execute(code.ValidateValue))
                {
                    haveSurgery = true;
                    if (!cCommonMethods.IsDate(surgeryDate)
                        && cCommonMethods.IsDate(interventions[code.OccurrenceNumber - 1].SystemValue))
                    {
                        surgeryDate = interventions[code.OccurrenceNumber - 1].ValidateValue;
                    }
                    else if (cCommonMethods.IsDate(surgeryDate)
                        && cCommonMethods.IsDate(interventions[code.OccurrenceNumber - 1].SystemValue)
                        && (DateTime.Compare(cCommonMethods.ParseDateTime(surgeryDate),
                        cCommonMethods.ParseDateTime(interventions[code.OccurrenceNumber - 1].SystemValue)) < 0))
                    {
                        surgeryDate = interventions[code.OccurrenceNumber - 1].SystemValue;
                    }

                }
            }
            if (cCommonMethods.IsDate(surgeryDate)
                && cCommonMethods.IsDate(Module.Fields[FieldKeysDAD.DischargeDate].FieldElements[1][eFieldValueKey.Validate]))
            {
                TimeSpan diff = cCommonMethods.ParseDateTime(Module.Fields[FieldKeysDAD.DischargeDate].FieldElements[1][eFieldValueKey.Validate]).Subtract(
                    cCommonMethods.ParseDateTime(surgeryDate));
                postOpDay = diff.Days;
            }
            if (haveSurgery && postOpDay > 0)
            {
                Module.Fields[FieldKeysDAD.PostOpDays].FieldElements[1][eFieldValueKey.Validate] = postOpDay.ToString();
            }
            else
            {
                Module.Fields[FieldKeysDAD.PostOpDays].FieldElements[1][eFieldValueKey.Validate] = "";
            }
        }
    }
    /// <summary>After SDS_CalculatePreOpDays, with DAD keys.</summary>
    public class DAD_CalculatePreOpDays : cFunction
    {
        public DAD_CalculatePreOpDays(IModule module)
            : base(module, "DAD_CalcPreOpDay")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            bool haveSurgery = false;
            int preOpDay = 0;
            string surgeryDate = "";
            List<IFieldEdit> codes = Module.Fields[FieldKeysDAD.InterventionCode].FieldEdits();
            List<IFieldEdit> interventions = Module.Fields[FieldKeysDAD.IntervEpisodeStartDate].FieldEdits();
            foreach (IFieldEdit code in codes)
            {
                if (CheckInterventionOperative.Execute(code.ValidateValue))
                {
                    haveSurgery = true;
                    if (!cCommonMethods.IsDate(surgeryDate) 
                        && cCommonMethods.IsDate(interventions[code.OccurrenceNumber - 1].SystemValue)  )
                    {
                        surgeryDate = interventions[code.OccurrenceNumber - 1].ValidateValue;
                    }
                    else if ( cCommonMethods.IsDate(surgeryDate)
                        && cCommonMethods.IsDate(interventions[code.OccurrenceNumber - 1].SystemValue)
                        && (DateTime.Compare(cCommonMethods.ParseDateTime( surgeryDate),
                        cCommonMethods.ParseDateTime(interventions[code.OccurrenceNumber - 1].SystemValue) ) >0 ) )
                    {
                        surgeryDate = interventions[code.OccurrenceNumber - 1].SystemValue;
                    }

                }
            }
            if( cCommonMethods.IsDate(surgeryDate)
                && cCommonMethods.IsDate(Module.Fields[FieldKeysDAD.AdmissionDate].FieldElements[1][eFieldValueKey.Validate]) )
            {
                TimeSpan diff = cCommonMethods.ParseDateTime(surgeryDate).Subtract(
                    cCommonMethods.ParseDateTime(Module.Fields[FieldKeysDAD.AdmissionDate].FieldElements[1][eFieldValueKey.Validate] ) );
                preOpDay = diff.Days;
            }
            if (haveSurgery && preOpDay > 0 )
            {
                Module.Fields[FieldKeysDAD.PreOpDays].FieldElements[1][eFieldValueKey.Validate] = preOpDay.ToString();
            }
            else
            {
                Module.Fields[FieldKeysDAD.PreOpDays].FieldElements[1][eFieldValueKey.Validate] = "";
            }
        }
    }
    /// <summary>No sibling: the special care unit row's length of stay in days, from its admit and discharge dates and
    /// times, counted as DAD_CalculateLOS counts the stay's.</summary>
    public class DAD_CalculateSCU_LOS_Days : cFunction
    {
        public DAD_CalculateSCU_LOS_Days(IModule module) : base(module, "DAD_CalculateSCU_LOS_Days") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber <= 0)
            {
                return;
            }
            string admitDate = Module.Fields[FieldKeysDAD.SCUAdmitDate].FieldElements[occurrenceNumber][eFieldValueKey.System];
            string dischDate = Module.Fields[FieldKeysDAD.SCUDischargeDate].FieldElements[occurrenceNumber][eFieldValueKey.System];
            string losDays = "";
            if (cCommonMethods.IsDate(admitDate) && cCommonMethods.IsDate(dischDate))
            {
                losDays = ((int)cCommonMethods.DateDiffDays(admitDate, dischDate)).ToString();
            }
            Module.Fields[FieldKeysDAD.SCULOSDays].FieldElements[occurrenceNumber][eFieldValueKey.System] = losDays;
        }
    }
    /// <summary>No sibling: the special care unit row's length of stay in hours, from its admit and discharge dates and
    /// times, counted as DAD_CalculateLOS counts the stay's.</summary>
    public class DAD_CalculateSCU_LOS_Hours : cFunction
    {
        public DAD_CalculateSCU_LOS_Hours(IModule module) : base(module, "DAD_CalculateSCU_LOS_Hours") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber <= 0)
            {
                return;
            }
            string admitDate = Module.Fields[FieldKeysDAD.SCUAdmitDate].FieldElements[occurrenceNumber][eFieldValueKey.System];
            string dischDate = Module.Fields[FieldKeysDAD.SCUDischargeDate].FieldElements[occurrenceNumber][eFieldValueKey.System];
            string admitTime = Module.Fields[FieldKeysDAD.SCUAdmitTime].FieldElements[occurrenceNumber][eFieldValueKey.System];
            string dischTime = Module.Fields[FieldKeysDAD.SCUDischargeTime].FieldElements[occurrenceNumber][eFieldValueKey.System];
            string losHours = "";
            if (cCommonMethods.IsDate(admitDate) && cCommonMethods.IsDate(dischDate) && cCommonMethods.IsTime(admitTime) && cCommonMethods.IsTime(dischTime))
            {
                int losMins = (int)cCommonMethods.DateDiffMinutes(admitDate + " " + admitTime, dischDate + " " + dischTime);
                int losHrs = losMins / 60;
                if (losMins % 60 > 30)
                {
                    losHrs++;
                }
                if (losHrs <= 0) { losHrs = 1; }
                losHours = losHrs.ToString();
            }
            Module.Fields[FieldKeysDAD.SCULOSHours].FieldElements[occurrenceNumber][eFieldValueKey.System] = losHours;
        }
    }
    /// <summary>No sibling: a transfer worksheet row's days from its in and out dates, as DAD_CalculatePatientServiceLOS counts a
    /// service row's.</summary>
    public class DAD_CalculateWorkSheetLOS : cFunction
    {
        public DAD_CalculateWorkSheetLOS(IModule module) : base(module, "DAD_CalculateWorkSheetLOS") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber <= 0)
            {
                return;
            }
            string inDate = Module.Fields[FieldKeysDAD.TransferWorksheetInDate].FieldElements[occurrenceNumber][eFieldValueKey.System];
            string outDate = Module.Fields[FieldKeysDAD.TransferWorksheetOutDate].FieldElements[occurrenceNumber][eFieldValueKey.System];
            if (cCommonMethods.IsDate(inDate) && cCommonMethods.IsDate(outDate))
            {
                Module.Fields[FieldKeysDAD.TransferWorksheetDays].FieldElements[occurrenceNumber][eFieldValueKey.System] = cCommonMethods.ParseDateTime(outDate).Subtract(cCommonMethods.ParseDateTime(inDate)).Days.ToString();
            }
        }
    }
    /// <summary>No sibling: a newborn's admission (admit category N) defaults its entry code to N (newborn), whose functions
    /// (DAD_DefaultEntryCodeNewborn) then default the birth date and service as SDS_DefaultEntryCodeNewborn does.</summary>
    public class DAD_DefaultAdmitCategotyNewborn : cFunction
    {
        public DAD_DefaultAdmitCategotyNewborn(IModule module) : base(module, "DAD_DefaultAdmitCategotyNewborn") { }

        public override void Execute(int occurrenceNumber)
        {
            if (Module.Fields[FieldKeysDAD.AdmitCategory].FieldElements[1][eFieldValueKey.System] == "N"
                && Module.Fields[FieldKeysDAD.EntryCode].FieldElements[1][eFieldValueKey.System].Length == 0)
            {
                Module.Fields[FieldKeysDAD.EntryCode].FieldElements[1][eFieldValueKey.System] = "N";
            }
        }
    }
    /// <summary>After MHRS_DefaultDateTimeAdmit, with the DAD date key.</summary>
    public class DAD_DefaultDateTimeAdmit : cFunction
    {
        public DAD_DefaultDateTimeAdmit(IModule module) : base(module, "DAD_DefaultDateTimeAdmit") { }

        public override void Execute(int occurrenceNumber)
        {
            Execute(occurrenceNumber, eVerifyLevel.Load);
        }

        public override void Execute(int occurrenceNumber, eVerifyLevel verifyLevel)
        {
            if (verifyLevel == eVerifyLevel.Full || (occurrenceNumber > 0 && (Module.ModuleElement.RecordElement.RecordState == eRecordState.New || Module.GetUserSaved() == eUserSavedStatus.Unknown)))
            {
                Module.Fields.DefaultDateTimeAdmit(Module.Fields[FieldKeysDAD.AdmissionDate].FieldElements[occurrenceNumber][eFieldValueKey.System], null);
            }
        }
    }
    /// <summary>After MHRS_DefaultDateTimeDisch, with the DAD date key.</summary>
    public class DAD_DefaultDateTimeDisch : cFunction
    {
        public DAD_DefaultDateTimeDisch(IModule module) : base(module, "DAD_DefaultDateTimeDisch") { }

        public override void Execute(int occurrenceNumber)
        {
            Execute(occurrenceNumber, eVerifyLevel.Load);
        }

        public override void Execute(int occurrenceNumber, eVerifyLevel verifyLevel)
        {
            if (verifyLevel == eVerifyLevel.Full || (occurrenceNumber > 0 && (Module.ModuleElement.RecordElement.RecordState == eRecordState.New || Module.GetUserSaved() == eUserSavedStatus.Unknown)))
            {
                Module.Fields.DefaultDateTimeDisch(Module.Fields[FieldKeysDAD.DischargeDate].FieldElements[occurrenceNumber][eFieldValueKey.System], null);
            }
        }
    }
    /// <summary>After SDS_DefaultEntryCodeNewborn, with DAD keys.</summary>
    public class DAD_DefaultEntryCodeNewborn : cFunction
    {
        public DAD_DefaultEntryCodeNewborn(IModule module)
            : base(module, "DAD_DefEntry_N")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (Module.Fields[FieldKeysDAD.EntryCode].FieldElements[1][eFieldValueKey.System] == "N")
            {
                if (cCommonMethods.IsDate(Module.Fields[FieldKeysDAD.AdmissionDate].FieldElements[occurrenceNumber][eFieldValueKey.Validate])
                    && (Module.Fields[FieldKeysDAD.BirthDate].FieldElements[occurrenceNumber][eFieldValueKey.Validate]
                        != Module.Fields[FieldKeysDAD.AdmissionDate].FieldElements[occurrenceNumber][eFieldValueKey.Validate]))
                {
                    Module.Fields[FieldKeysDAD.BirthDate].FieldElements[occurrenceNumber][eFieldValueKey.Validate]
                        = Module.Fields[FieldKeysDAD.AdmissionDate].FieldElements[occurrenceNumber][eFieldValueKey.Validate];
                }
                IFieldElement refEntry = Module.Fields[FieldKeysDAD.PatientService].FieldElements[1];
                if (cCommonMethods.Left(refEntry[eFieldValueKey.System], 2) != "54")
                {
                    string filter = "54";
                    DataAccess.Cache.LookUps.CachedQuery query = new DataAccess.Cache.LookUps.CachedQueryFactory().CreateQuery(refEntry, filter);
                    DataAccess.Cache.LookUps.ICachedLookUpRow foundRow = LORLANIX.DataAccess.Cache.LookUps.CachedLookUps.GetInstance().FindByValidationCode(query);
                    refEntry[eFieldValueKey.Validate] = ((DataAccess.Cache.LookUps.ICachedRecordIdRow)foundRow).RecordId.ToString();
                }
            }
        }
    }
    /// <summary>After NACRS_DefaultInstitutionTo, with DAD keys and DAD's default (cDefaultInstitutionToDAD).</summary>
    public class DAD_DefaultInstitutionTo : cFunction
    {
        public DAD_DefaultInstitutionTo(IModule module) : base(module, "DAD_InstTo_Default") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                if (cCommonMethods.ParseLong(Module.Fields[FieldKeysDAD.InstitutionTo].FieldElements[1][eFieldValueKey.System]) == 0)
                {
                    Module.Fields[FieldKeysDAD.InstitutionTo].FieldElements[1][eFieldValueKey.System] =
                        cDefaultInstitutionToDAD.Execute(cCommonMethods.ParseLong(Module.Fields[FieldKeysDAD.InstitutionFrom].FieldElements[1][eFieldValueKey.System]),
                        Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd")).ToString();
                }
            }
        }
    }
    /// <summary>After SDS_DefaultResidenceCode, with DAD keys.</summary>
    public class DAD_DefaultResidenceCode : cFunction
    {
        public DAD_DefaultResidenceCode(IModule module)
            : base(module, "DAD_ResCode_Default")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                long rescode;
                rescode = cDefaultResidenceCode.Execute(Module.Fields[FieldKeysDAD.PostalCode].FieldElements[occurrenceNumber][eFieldValueKey.System],
                    Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));
                if (rescode > 0 && Module.Fields[FieldKeysDAD.ResidenceCode].FieldElements[occurrenceNumber][eFieldValueKey.Validate] != rescode.ToString())
                {
                    Module.Fields[FieldKeysDAD.ResidenceCode].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = rescode.ToString();
                }
            }
        }
    }
    /// <summary>After MHRS_FormatFixChartNumber, with DAD keys; the chart number field holds the chart's key (the chart
    /// look-up stores it), its number is its display (as NACRS_SetHiddenChartNumber reads it).</summary>
    public class DAD_FormatFixChartNumber : cFunction
    {
        public DAD_FormatFixChartNumber(IModule module) : base(module, "DAD_FormatFixChart") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.Fields[FieldKeysDAD.FixChartNumber].FieldElements[1][eFieldValueKey.System] = cCommonMethods.FormatFixChart(
                Module.Fields[FieldKeysDAD.ChartNumber].FieldElements[1][eFieldValueKey.Display].ToUpper(),
                cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FixChartLength)));
        }
    }
    /// <summary>After MHRS_GenderSet, with the DAD key.</summary>
    public class DAD_GenderSet : cFunction
    {
        public DAD_GenderSet(IModule module) : base(module, "DAD_Gender_Set") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.ModuleElement.RecordElement[eRecordSettingKey.Gender] = Module.Fields[FieldKeysDAD.Gender].FieldElements[1][eFieldValueKey.System];
        }
    }
    /// <summary>After MHRS_GetInstitutionNumberHospitalType, with the DAD institution key.</summary>
    public class DAD_GetInstitutionNumberHospitalType : cFunction
    {
        public DAD_GetInstitutionNumberHospitalType(IModule module) : base(module, "DAD_InstNum_HospType") { }

        public override void Execute(int occurrenceNumber)
        {
            string value = "";
            IInstitution Institution = Module.CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(cCommonMethods.ParseLong(Module.Fields[FieldKeysDAD.InstitutionNumber].FieldElements[1][eFieldValueKey.System]));
            if (Institution != null)
            {
                value = Institution.InstitutionElements[eProfileElement.InstitutionHospitalType];
            }
            Module.ModuleElement.RecordElement[eRecordSettingKey.InstHospitalType] = value;
        }
    }
    /// <summary>After MHRS_GetInstitutionNumberType, with the DAD institution key.</summary>
    public class DAD_GetInstitutionNumberType : cFunction
    {
        public DAD_GetInstitutionNumberType(IModule module) : base(module, "DAD_InstNum_Type") { }

        public override void Execute(int occurrenceNumber)
        {
            string value = "";
            IInstitution Institution = Module.CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(cCommonMethods.ParseLong(Module.Fields[FieldKeysDAD.InstitutionNumber].FieldElements[1][eFieldValueKey.System]));
            if (Institution != null)
            {
                value = Institution.InstitutionElements[eProfileElement.InstitutionType];
            }
            Module.ModuleElement.RecordElement[eRecordSettingKey.pr_MULTIHOSP_INSTNUM_TYPE] = value;
        }
    }
    /// <summary>After SDS_InstitutionFromGetType, with DAD keys.</summary>
    public class DAD_InstitutionFromGetType : cFunction
    {
        public DAD_InstitutionFromGetType(IModule module)
            : base(module, "DAD_InstFrom_Type")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            string typeString = "";
            int currentRow = cCommonMethods.ParseInteger(Module.Fields[FieldKeysDAD.InstitutionFrom].FieldElements[1][eFieldValueKey.Validate]);
            if (currentRow > 0)
            {
                LORLANIX.DataAccess.Cache.LookUps.LookUpInstitutionsRow? lookupRow = (LORLANIX.DataAccess.Cache.LookUps.LookUpInstitutionsRow?)LORLANIX.DataAccess.Cache.LookUps.CachedLookUps.GetInstance().LookUpInstitutionsTable.FindByRecordId(currentRow);
                if (lookupRow is not null)
                {
                    typeString = lookupRow.InstitutionType.ToString();
                }
            }
            Module.ModuleElement.RecordElement[eRecordSettingKey.InstType1] = typeString;

            string cihi;
            cihi = cGetCIHIInstitutionType.Execute(typeString);
            if (Module.Fields[FieldKeysDAD.InstitutionFromType].FieldElements[1][eFieldValueKey.Validate] != cihi)
            {
                Module.Fields[FieldKeysDAD.InstitutionFromType].FieldElements[1][eFieldValueKey.Validate] = cihi;
            }
        }
    }
    /// <summary>After SDS_InstitutionToGetType, with DAD keys.</summary>
    public class DAD_InstitutionToGetType : cFunction
    {
        public DAD_InstitutionToGetType(IModule module)
            : base(module, "DAD_InstTo_Type")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            string typeString = "";
            int currentRow = cCommonMethods.ParseInteger(Module.Fields[FieldKeysDAD.InstitutionTo].FieldElements[1][eFieldValueKey.Validate]);
            if (currentRow > 0)
            {
                LORLANIX.DataAccess.Cache.LookUps.LookUpInstitutionsRow? lookupRow = (LORLANIX.DataAccess.Cache.LookUps.LookUpInstitutionsRow?)LORLANIX.DataAccess.Cache.LookUps.CachedLookUps.GetInstance().LookUpInstitutionsTable.FindByRecordId(currentRow);
                if (lookupRow is not null)
                {
                    typeString = lookupRow.InstitutionType.ToString();
                }
            }
            Module.ModuleElement.RecordElement[eRecordSettingKey.InstType2] = typeString;

            string cihi;
            cihi = cGetCIHIInstitutionType.Execute(typeString);
            if (Module.Fields[FieldKeysDAD.InstitutionToType].FieldElements[1][eFieldValueKey.Validate] != cihi)
            {
                Module.Fields[FieldKeysDAD.InstitutionToType].FieldElements[1][eFieldValueKey.Validate] = cihi;
            }
        }
    }
    public class DAD_MainPatientService_07_01_00 : cEdit
    {
        public DAD_MainPatientService_07_01_00(IModule module, bool externalOccurrence = false) : base(module, "07 01 00", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages) { }
    }
    /// <summary>After MHRS_SetBasicOptionHeader: the headers of the nineteen basic option boxes from the profile's
    /// AppHeader1-19, else the original header.</summary>
    public class DAD_SetBasicOptionHeader : cFunction
    {
        public DAD_SetBasicOptionHeader(IModule module) : base(module, "DAD_SetBasicOptionHeader") { Order = 98; }

        public override void Execute(int occurrenceNumber)
        {
            if (Module.ModuleOwner != eModuleOwner.Module)
            {
                return;
            }
            SetHeader(FieldKeysDAD.BasicOptionBox1, eProfileElement.AppHeader1);
            SetHeader(FieldKeysDAD.BasicOptionBox2, eProfileElement.AppHeader2);
            SetHeader(FieldKeysDAD.BasicOptionBox3, eProfileElement.AppHeader3);
            SetHeader(FieldKeysDAD.BasicOptionBox4, eProfileElement.AppHeader4);
            SetHeader(FieldKeysDAD.BasicOptionBox5, eProfileElement.AppHeader5);
            SetHeader(FieldKeysDAD.BasicOptionBox6, eProfileElement.AppHeader6);
            SetHeader(FieldKeysDAD.BasicOptionBox7, eProfileElement.AppHeader7);
            SetHeader(FieldKeysDAD.BasicOptionBox8, eProfileElement.AppHeader8);
            SetHeader(FieldKeysDAD.BasicOptionBox9, eProfileElement.AppHeader9);
            SetHeader(FieldKeysDAD.BasicOptionBox10, eProfileElement.AppHeader10);
            SetHeader(FieldKeysDAD.BasicOptionBox11, eProfileElement.AppHeader11);
            SetHeader(FieldKeysDAD.BasicOptionBox12, eProfileElement.AppHeader12);
            SetHeader(FieldKeysDAD.BasicOptionBox13, eProfileElement.AppHeader13);
            SetHeader(FieldKeysDAD.BasicOptionBox14, eProfileElement.AppHeader14);
            SetHeader(FieldKeysDAD.BasicOptionBox15, eProfileElement.AppHeader15);
            SetHeader(FieldKeysDAD.BasicOptionBox16, eProfileElement.AppHeader16);
            SetHeader(FieldKeysDAD.BasicOptionBox17, eProfileElement.AppHeader17);
            SetHeader(FieldKeysDAD.BasicOptionBox18, eProfileElement.AppHeader18);
            SetHeader(FieldKeysDAD.BasicOptionBox19, eProfileElement.AppHeader19);
        }

        private void SetHeader(string fieldKey, eProfileElement element)
        {
            string header = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, element);
            Module.Fields[fieldKey].FieldDetail.UserHeader = header.Trim().Length > 0 ? header : Module.Fields[fieldKey].FieldDetail.UserHeader_Orignal;
        }
    }
    /// <summary>Its only sibling, NACRS_SetCJRRFlag, works on NACRS's own CJRR fields and clears them through
    /// cCJRRDeletionIntervNACRS, which has no DAD counterpart: empty.</summary>
    public class DAD_SetCJRRFlag : cFunction
    {
        public DAD_SetCJRRFlag(IModule module) : base(module, "DAD_CJRRFlag") { }
        public override void Execute(int occurrenceNumber) { }
    }
    /// <summary>After MHRS_SetDefaultEncounterNumber, with DAD keys.</summary>
    public class DAD_SetDefaultEncounterNumber : cFunction
    {
        public DAD_SetDefaultEncounterNumber(IModule module) : base(module, "DAD_SetDefaultEncounterNumber") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber == 0 || Module.Fields[FieldKeysDAD.EncounterNumber].FieldElements[1][eFieldValueKey.System].Length > 0)
                return;

            IInstitution Institution = Module.CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(cCommonMethods.ParseLong(Module.Fields[FieldKeysDAD.InstitutionNumber].FieldElements[1][eFieldValueKey.System]));
            if (Institution == null || !cCommonMethods.ParseBoolean(Institution.InstitutionElements[eProfileElement.UsingDefaultEncounter]))
                return;

            string NewEncounterNumber = cDataAccess.GetInstance().GetNewEncountertNumberDefault(Module.ModuleElement.ModuleType, Institution.RecordID);
            if (NewEncounterNumber == "")
                return;

            Module.Fields[FieldKeysDAD.EncounterNumber].FieldElements[1][eFieldValueKey.System] = NewEncounterNumber;
        }
    }
    public class DAD_SetFiscalYear : cFunction
    {
        public DAD_SetFiscalYear(IModule module) : base(module, "DAD_SetFiscalYear") { }
        // The record's fiscal year (read by the CMG grouper) is that of its discharge date, as NACRS_SetFiscalYear takes its date's.
        public override void Execute(int occurrenceNumber) { Module.ModuleElement.RecordElement.FiscalYear = LORLANIX.Common.cCommonMethods.GetFiscalYear(Module.Fields["FK10402"].FieldElements[1][eFieldValueKey.System]); }
    }
    /// <summary>After MHRS_/CCRS_SetInstitutionCareType: the institution look-up is filtered to DAD's module type.</summary>
    public class DAD_SetInstitutionCareType : cFunction
    {
        public DAD_SetInstitutionCareType(IModule module) : base(module, "DAD_SetInstCareType") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.Fields[FieldKeysDAD.InstitutionNumber].FieldElements[1][eFieldValueKey.Extra] = ((int)eModuleType.DAD).ToString();
        }
    }
    /// <summary>After MHRS_SetLookUpValues / NACRS_SetLookUpValues: the user code from the visit date, the user description
    /// from the institution.</summary>
    public class DAD_SetLookUpValues : cFunction
    {
        public DAD_SetLookUpValues(IModule module) : base(module, "DAD_SetLookUpValues") { }

        public override void Execute(int occurrenceNumber)
        {
            if (cCommonMethods.IsDate(Module.Fields[FieldKeysDAD.VisitDate].FieldElements[1][eFieldValueKey.System]))
            {
                Module.Fields[FieldKeysDAD.UserCode].FieldElements[1][eFieldValueKey.System] = Module.Fields[FieldKeysDAD.VisitDate].FieldElements[1][eFieldValueKey.System];
            }
            if (Module.Fields[FieldKeysDAD.InstitutionNumber].FieldElements[1][eFieldValueKey.Display].Length > 0)
            {
                Module.Fields[FieldKeysDAD.UserDescription].FieldElements[1][eFieldValueKey.System] = Module.Fields[FieldKeysDAD.InstitutionNumber].FieldElements[1][eFieldValueKey.Display] + ": DAD ";
            }
        }
    }
    /// <summary>No sibling, and neither the name nor the fields say what it sets: empty.</summary>
    public class DAD_SetMentalHealthFlag : cFunction
    {
        public DAD_SetMentalHealthFlag(IModule module) : base(module, "DAD_SetMentalHealthFlag") { }
        public override void Execute(int occurrenceNumber) { }
    }
    /// <summary>After SDS_SetReproductiveCareFlag, with DAD keys.</summary>
    public class DAD_SetReproductiveCareFlag : cFunction
    {
        public DAD_SetReproductiveCareFlag(IModule module)
            : base(module, "DAD_ReprodFlag")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            Module.ModuleElement.RecordElement[eRecordSettingKey.ReproductiveCare] = "0";
            if (CheckNewbornNeonate())
            {
                Module.ModuleElement.RecordElement[eRecordSettingKey.ReproductiveCare] = "1";
            }
            else if (CheckObstetricsUndelivered())
            {
                Module.ModuleElement.RecordElement[eRecordSettingKey.ReproductiveCare] = "5";
            }
            else if (CheckObstetricsDelivered())
            {
                Module.ModuleElement.RecordElement[eRecordSettingKey.ReproductiveCare] = "3";
            }
            else if (CheckLactatingMom())
            {
                Module.ModuleElement.RecordElement[eRecordSettingKey.ReproductiveCare] = "2";
            }
            else if (CheckTherapeuticAbortion())
            {
                Module.ModuleElement.RecordElement[eRecordSettingKey.ReproductiveCare] = "4";
            }

            else if (Module.ModuleElement.RecordElement.FiscalYear >= 2018
                && CheckStillbornCase())
            {
                Module.ModuleElement.RecordElement[eRecordSettingKey.ReproductiveCare] = "7";
            }
        }
        private bool CheckTherapeuticAbortion()
        {
            List<IFieldEdit> diagnoses = Module.Fields[FieldKeysDAD.DiagnosisCode].FieldEdits();
            List<IFieldEdit> so = Module.Fields[FieldKeysDAD.DiagnosisType].FieldEdits();
            List<IFieldEdit> ops = Module.Fields[FieldKeysDAD.InterventionCode].FieldEdits();
            List<IFieldEdit> crp = Module.Fields[FieldKeysDAD.IntervOOHIndicator].FieldEdits();
            foreach (IFieldEdit diag in diagnoses)
            {
                string soVal = so[diag.OccurrenceNumber - 1].ValidateValue.ToUpper();
                if (diag.Left(3) == "O04")
                {
                    if (soVal.ToUpper() == "M" || soVal.ToUpper() == "1" || soVal.ToUpper() == "2"
                        || soVal.ToUpper() == "W" || soVal.ToUpper() == "X" || soVal.ToUpper() == "Y")
                    {
                        foreach (IFieldEdit op in ops)
                        {
                            if (crp[op.OccurrenceNumber - 1].ValidateValue.ToUpper() != "Y")
                            {
                                if (op.Left(5) == "5CA88" || op.Left(5) == "5CA89")
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        private bool CheckObstetricsDelivered()
        {
            List<IFieldEdit> diagnoses = Module.Fields[FieldKeysDAD.DiagnosisCode].FieldEdits();
            List<IFieldEdit> so = Module.Fields[FieldKeysDAD.DiagnosisType].FieldEdits();
            foreach (IFieldEdit diag in diagnoses)
            {
                string soVal = so[diag.OccurrenceNumber - 1].ValidateValue.ToUpper();
                if (((diag.Left(3) == "Z37") && (soVal.ToUpper() == "M" || soVal.ToUpper() == "W"
                    || soVal.ToUpper() == "X" || soVal.ToUpper() == "Y")) || (diag.Left(1) == "O"
                    && (diag.SubString(5, 1) == "1" || diag.SubString(5, 1) == "2")))
                {
                    return true;
                }

            }
            return false;
        }
        private bool CheckObstetricsUndelivered()
        {
            if ((Module.Fields[FieldKeysDAD.DiagnosisCode].FieldEdit(1).Left(1) == "O" && Module.Fields[FieldKeysDAD.DiagnosisCode].FieldEdit(1).SubString(5, 1) == "3")
                || (Module.Fields[FieldKeysDAD.DiagnosisCode].FieldEdit(1).Left(3) == "Z34"
                    || Module.Fields[FieldKeysDAD.DiagnosisCode].FieldEdit(1).Left(3) == "Z35"))
            {
                return true;
            }
            return false;
        }
        private bool CheckNewbornNeonate()
        {
            if (Module.Fields[FieldKeysDAD.EntryCode].FieldEdit(1).ValidateValue.ToUpper() == "N"
                || (cCommonMethods.ParseLong(Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears]) < 29
                    && Module.Fields[FieldKeysDAD.EntryCode].FieldEdit(1).ValidateValue.ToUpper() != "S"
                    && (cCommonMethods.IsDate(Module.Fields[FieldKeysDAD.BirthDate].FieldEdit(1).ValidateValue))))
            {
                return true;
            }
            return false;
        }
        private bool CheckLactatingMom()
        {
            List<IFieldEdit> diagnoses = Module.Fields[FieldKeysDAD.DiagnosisCode].FieldEdits();
            List<IFieldEdit> so = Module.Fields[FieldKeysDAD.DiagnosisType].FieldEdits();
            foreach (IFieldEdit diag in diagnoses)
            {
                string soVal = so[diag.OccurrenceNumber - 1].ValidateValue.ToUpper();
                if (diag.Left(4) == "Z390" || diag.Left(4) == "Z391")
                {
                    if (soVal == "M" || soVal == "3")
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        private bool CheckObstetricsCaseMB()
        {
            if (Module.Fields[FieldKeysDAD.MADE_AbstractType].FieldEdit(1).ValidateValue == "3"
                && Module.Fields[FieldKeysDAD.Gender].FieldEdit(1).ValidateValue.ToUpper() == "F"
                && Module.ModuleElement.RecordElement[eRecordSettingKey.Dataset] == "MB")
            {
                return true;
            }
            return false;
        }
        private bool CheckStillbornCase()
        {
            if (Module.Fields[FieldKeysDAD.AdmitCategory].FieldEdit(1).ValidateValue.ToUpper() == "S"
                && Module.Fields[FieldKeysDAD.EntryCode].FieldEdit(1).ValidateValue.ToUpper() == "S")
            {
                return true;
            }
            return false;
        }
    }
}
