using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    // VALREFEN functions that the VALREFEN *_Functions sets include and that exist nowhere: written after the
    // same-named function of a sibling family with VALREFEN's field keys (FieldKeysVALREFEN); where no sibling
    // has logic, a no-op (lead decision). The functions factory (VALREFEN2A_FunctionsFactory) hands out only the module ID's set.
    /// <summary>
    /// Keeps the diagnosis header count in step with its rows (as MHRS_/DAD_ siblings, with VALREFEN keys).
    /// </summary>
    public class VALREFEN_SetDiagnosticOccCount : cFunction
    {
        public VALREFEN_SetDiagnosticOccCount(IModule module) : base(module, "VALREFEN_SetDiagnosticOccCount") { }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, FieldKeysVALREFEN.DiagCode, FieldKeysVALREFEN.DiagOccurrence, FieldKeysVALREFEN.DiagCount);
        }
    }

    /// <summary>
    /// Keeps the intervention header count in step with its rows (as MHRS_/DAD_ siblings, with VALREFEN keys).
    /// </summary>
    public class VALREFEN_SetIntervOccCount : cFunction
    {
        public VALREFEN_SetIntervOccCount(IModule module) : base(module, "VALREFEN_SetIntervOccCount") { }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, FieldKeysVALREFEN.IntervCode, FieldKeysVALREFEN.IntervOccurrence, FieldKeysVALREFEN.IntervCount);
        }
    }

    /// <summary>
    /// Keeps the provider header count in step with its rows (as MHRS_/DAD_ siblings, with VALREFEN keys).
    /// </summary>
    public class VALREFEN_SetProviderOccCount : cFunction
    {
        public VALREFEN_SetProviderOccCount(IModule module) : base(module, "VALREFEN_SetProviderOccCount") { }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, FieldKeysVALREFEN.ProviderNumber, FieldKeysVALREFEN.ProviderOccurrence, FieldKeysVALREFEN.ProviderCount);
        }
    }

    /// <summary>
    /// Keeps the project header count in step with its rows (as MHRS_/DAD_ siblings, with VALREFEN keys).
    /// </summary>
    public class VALREFEN_SetProjectOccCount : cFunction
    {
        public VALREFEN_SetProjectOccCount(IModule module) : base(module, "VALREFEN_SetProjectOccCount") { }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, FieldKeysVALREFEN.ProjectNumber, FieldKeysVALREFEN.ProjectOccurrence, FieldKeysVALREFEN.ProjectCount);
        }
    }

    /// <summary>
    /// Keeps the service interruption header count in step with its rows (as MHRS_/DAD_ siblings, with VALREFEN keys).
    /// </summary>
    public class VALREFEN_SetServInterruptOccCount : cFunction
    {
        public VALREFEN_SetServInterruptOccCount(IModule module) : base(module, "VALREFEN_SetServInterruptOccCount") { }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, FieldKeysVALREFEN.ServInterReason, FieldKeysVALREFEN.ServInterOccurrence, FieldKeysVALREFEN.ServInterCount);
        }
    }

    /// <summary>
    /// After MHRS_ClearIntervAttributes, with VALREFEN keys.
    /// </summary>
    public class VALREFEN_ClearIntervAttributes : cFunction
    {
        public VALREFEN_ClearIntervAttributes(IModule module) : base(module, "VALREFEN_ClearIntervAttributes") { }

        public override void Execute(int occurrenceNumber)
        {
            // Resets the three intervention attributes to "0" only for the current occurrence row.
            if (occurrenceNumber > 0)
            {
                Module.Fields[FieldKeysVALREFEN.LocationAttribute].FieldElements[occurrenceNumber][eFieldValueKey.System] = "0";
                Module.Fields[FieldKeysVALREFEN.ExtentAttribute].FieldElements[occurrenceNumber][eFieldValueKey.System] = "0";
                Module.Fields[FieldKeysVALREFEN.StatusAttribute].FieldElements[occurrenceNumber][eFieldValueKey.System] = "0";
            }
        }
    }

    /// <summary>
    /// After MHRS_DefaultDateTimeAdmit, with the VALREFEN date key.
    /// </summary>
    public class VALREFEN_DefaultDateTimeAdmit : cFunction
    {
        public VALREFEN_DefaultDateTimeAdmit(IModule module) : base(module, "VALREFEN_DefaultDateTimeAdmit") { }

        public override void Execute(int occurrenceNumber)
        {
            Execute(occurrenceNumber, eVerifyLevel.Load);
        }

        public override void Execute(int occurrenceNumber, eVerifyLevel verifyLevel)
        {
            if (verifyLevel == eVerifyLevel.Full || (occurrenceNumber > 0 && (Module.ModuleElement.RecordElement.RecordState == eRecordState.New || Module.GetUserSaved() == eUserSavedStatus.Unknown)))
            {
                Module.Fields.DefaultDateTimeAdmit(Module.Fields[FieldKeysVALREFEN.AdmitDate].FieldElements[occurrenceNumber][eFieldValueKey.System], null);
            }
        }
    }

    /// <summary>
    /// After MHRS_DefaultDateTimeDisch, with the VALREFEN date key.
    /// </summary>
    public class VALREFEN_DefaultDateTimeDisch : cFunction
    {
        public VALREFEN_DefaultDateTimeDisch(IModule module) : base(module, "VALREFEN_DefaultDateTimeDisch") { }

        public override void Execute(int occurrenceNumber)
        {
            Execute(occurrenceNumber, eVerifyLevel.Load);
        }

        public override void Execute(int occurrenceNumber, eVerifyLevel verifyLevel)
        {
            if (verifyLevel == eVerifyLevel.Full || (occurrenceNumber > 0 && (Module.ModuleElement.RecordElement.RecordState == eRecordState.New || Module.GetUserSaved() == eUserSavedStatus.Unknown)))
            {
                Module.Fields.DefaultDateTimeDisch(Module.Fields[FieldKeysVALREFEN.DischargeDate].FieldElements[occurrenceNumber][eFieldValueKey.System], null);
            }
        }
    }

    /// <summary>
    /// After DAD_DefaultDiagnosisType, with VALREFEN keys.
    /// </summary>
    public class VALREFEN_DefaultDiagnosisType : cFunction
    {
        public VALREFEN_DefaultDiagnosisType(IModule module) : base(module, "VALREFEN_DiagCode_DefaultType") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                // Default is driven by the diagnosis code value in the same occurrence.
                cDefaultDiagnosisType.Execute(Module.Fields[FieldKeysVALREFEN.DiagType].FieldElements[occurrenceNumber],
                    Module.Fields[FieldKeysVALREFEN.DiagCode].FieldElements[occurrenceNumber][eFieldValueKey.Validate]);
            }
        }
    }

    /// <summary>
    /// After MHRS_DefaultProjectDataFields, with the VALREFEN project keys (DataField1-24).
    /// </summary>
    public class VALREFEN_DefaultProjectDataFields : cFunction
    {
        public VALREFEN_DefaultProjectDataFields(IModule module) : base(module, "VALREFEN_ProjNum_DefaultFlds") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                int ProjectRecordID = cCommonMethods.ParseInteger(Module.Fields[FieldKeysVALREFEN.ProjectNumber].FieldElements[occurrenceNumber][eFieldValueKey.System]);

                if (ProjectRecordID > 0)
                {
                    Module.Fields.SuspendChecks(eSuspendLevel.Disable);

                    LookUpProjectsRow Row = CachedLookUps.GetInstance().LookUpProjectsTable.FindByRecordId(ProjectRecordID);
                    if (Row == null)
                    {
                        Module.Fields.SuspendChecks(eSuspendLevel.Off);
                        return;
                    }
                    Module.Fields[FieldKeysVALREFEN.DataField1].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault1.ToString();
                    Module.Fields[FieldKeysVALREFEN.DataField2].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault2.ToString();
                    Module.Fields[FieldKeysVALREFEN.DataField3].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault3.ToString();
                    Module.Fields[FieldKeysVALREFEN.DataField4].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault4.ToString();
                    Module.Fields[FieldKeysVALREFEN.DataField5].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault5.ToString();
                    Module.Fields[FieldKeysVALREFEN.DataField6].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault6.ToString();
                    Module.Fields[FieldKeysVALREFEN.DataField7].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault7.ToString();
                    Module.Fields[FieldKeysVALREFEN.DataField8].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault8.ToString();
                    Module.Fields[FieldKeysVALREFEN.DataField9].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault9.ToString();
                    Module.Fields[FieldKeysVALREFEN.DataField10].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault10.ToString();
                    Module.Fields[FieldKeysVALREFEN.DataField11].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault11.ToString();
                    Module.Fields[FieldKeysVALREFEN.DataField12].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault12.ToString();
                    Module.Fields[FieldKeysVALREFEN.DataField13].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault13.ToString();
                    Module.Fields[FieldKeysVALREFEN.DataField14].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault14;
                    Module.Fields[FieldKeysVALREFEN.DataField15].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault15;
                    Module.Fields[FieldKeysVALREFEN.DataField16].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault16;
                    Module.Fields[FieldKeysVALREFEN.DataField17].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault17;
                    Module.Fields[FieldKeysVALREFEN.DataField18].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault18;
                    Module.Fields[FieldKeysVALREFEN.DataField19].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault19;
                    Module.Fields[FieldKeysVALREFEN.DataField20].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault20;
                    Module.Fields[FieldKeysVALREFEN.DataField21].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault21;
                    Module.Fields[FieldKeysVALREFEN.DataField22].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault22;
                    Module.Fields[FieldKeysVALREFEN.DataField23].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault23;
                    Module.Fields[FieldKeysVALREFEN.DataField24].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault24;

                    Module.Fields.SuspendChecks(eSuspendLevel.Off);
                }
            }
        }
    }

    /// <summary>
    /// After MHRS_FormatFixChartNumber, with VALREFEN keys.
    /// </summary>
    public class VALREFEN_FormatFixChartNumber : cFunction
    {
        public VALREFEN_FormatFixChartNumber(IModule module) : base(module, "VALREFEN_FormatFixChart") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.Fields[FieldKeysVALREFEN.FixChartNumber].FieldElements[1][eFieldValueKey.System] = cCommonMethods.FormatFixChart(
                Module.Fields[FieldKeysVALREFEN.ChartNumber].FieldElements[1][eFieldValueKey.System].ToUpper(),
                cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FixChartLength)));
        }
    }

    /// <summary>
    /// After MHRS_GenderSet, with the VALREFEN key.
    /// </summary>
    public class VALREFEN_GenderSet : cFunction
    {
        public VALREFEN_GenderSet(IModule module) : base(module, "VALREFEN_Gender_Set") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.ModuleElement.RecordElement[eRecordSettingKey.Gender] = Module.Fields[FieldKeysVALREFEN.Gender].FieldElements[1][eFieldValueKey.System];
        }
    }

    /// <summary>
    /// After MHRS_GetInstitutionNumberHospitalType, with the VALREFEN institution key.
    /// </summary>
    public class VALREFEN_GetInstitutionNumberHospitalType : cFunction
    {
        public VALREFEN_GetInstitutionNumberHospitalType(IModule module) : base(module, "VALREFEN_GetInstitutionNumberHospitalType") { }

        public override void Execute(int occurrenceNumber)
        {
            string value = "";
            IInstitution Institution = Module.CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(cCommonMethods.ParseLong(Module.Fields[FieldKeysVALREFEN.InstitutionNumber].FieldElements[1][eFieldValueKey.System]));

            if (Institution != null)
            {
                value = Institution.InstitutionElements[eProfileElement.InstitutionHospitalType];
            }
            Module.ModuleElement.RecordElement[eRecordSettingKey.InstHospitalType] = value;
        }
    }

    /// <summary>
    /// After MHRS_GetInstitutionNumberType, with the VALREFEN institution key.
    /// </summary>
    public class VALREFEN_GetInstitutionNumberType : cFunction
    {
        public VALREFEN_GetInstitutionNumberType(IModule module) : base(module, "VALREFEN_GetInstitutionNumberType") { }

        public override void Execute(int occurrenceNumber)
        {
            string value = "";
            IInstitution Institution = Module.CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(cCommonMethods.ParseLong(Module.Fields[FieldKeysVALREFEN.InstitutionNumber].FieldElements[1][eFieldValueKey.System]));

            if (Institution != null)
            {
                value = Institution.InstitutionElements[eProfileElement.InstitutionType];
            }
            Module.ModuleElement.RecordElement[eRecordSettingKey.pr_MULTIHOSP_INSTNUM_TYPE] = value;
        }
    }

    /// <summary>
    /// After MHRS_SetDefaultEncounterNumber, with VALREFEN keys.
    /// </summary>
    public class VALREFEN_SetDefaultEncounterNumber : cFunction
    {
        public VALREFEN_SetDefaultEncounterNumber(IModule module) : base(module, "VALREFEN_SetDefaultEncounterNumber") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber == 0 || Module.Fields[FieldKeysVALREFEN.EncounterNumber].FieldElements[1][eFieldValueKey.System].Length > 0)
                return;

            IInstitution Institution = Module.CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(cCommonMethods.ParseLong(Module.Fields[FieldKeysVALREFEN.InstitutionNumber].FieldElements[1][eFieldValueKey.System]));
            if (Institution == null || !cCommonMethods.ParseBoolean(Institution.InstitutionElements[eProfileElement.UsingDefaultEncounter]))
                return;

            string NewEncounterNumber = cDataAccess.GetInstance().GetNewEncountertNumberDefault(Module.ModuleElement.ModuleType, Institution.RecordID);
            if (NewEncounterNumber == "")
                return;

            Module.Fields[FieldKeysVALREFEN.EncounterNumber].FieldElements[1][eFieldValueKey.System] = NewEncounterNumber;
        }
    }

    /// <summary>
    /// After MHRS_SetBasicOptionHeader: the headers of the nineteen basic option fields
    /// (BasicOption1-19) from the profile's AppHeader1-19, else the original header.
    /// </summary>
    public class VALREFEN_SetBasicOptionHeader : cFunction
    {
        public VALREFEN_SetBasicOptionHeader(IModule module) : base(module, "VALREFEN_SetBasicOptionHeader") { Order = 98; }

        public override void Execute(int occurrenceNumber)
        {
            if (Module.ModuleOwner != eModuleOwner.Module)
            {
                return;
            }
            SetHeader(FieldKeysVALREFEN.BasicOption1, eProfileElement.AppHeader1);
            SetHeader(FieldKeysVALREFEN.BasicOption2, eProfileElement.AppHeader2);
            SetHeader(FieldKeysVALREFEN.BasicOption3, eProfileElement.AppHeader3);
            SetHeader(FieldKeysVALREFEN.BasicOption4, eProfileElement.AppHeader4);
            SetHeader(FieldKeysVALREFEN.BasicOption5, eProfileElement.AppHeader5);
            SetHeader(FieldKeysVALREFEN.BasicOption6, eProfileElement.AppHeader6);
            SetHeader(FieldKeysVALREFEN.BasicOption7, eProfileElement.AppHeader7);
            SetHeader(FieldKeysVALREFEN.BasicOption8, eProfileElement.AppHeader8);
            SetHeader(FieldKeysVALREFEN.BasicOption9, eProfileElement.AppHeader9);
            SetHeader(FieldKeysVALREFEN.BasicOption10, eProfileElement.AppHeader10);
            SetHeader(FieldKeysVALREFEN.BasicOption11, eProfileElement.AppHeader11);
            SetHeader(FieldKeysVALREFEN.BasicOption12, eProfileElement.AppHeader12);
            SetHeader(FieldKeysVALREFEN.BasicOption13, eProfileElement.AppHeader13);
            SetHeader(FieldKeysVALREFEN.BasicOption14, eProfileElement.AppHeader14);
            SetHeader(FieldKeysVALREFEN.BasicOption15, eProfileElement.AppHeader15);
            SetHeader(FieldKeysVALREFEN.BasicOption16, eProfileElement.AppHeader16);
            SetHeader(FieldKeysVALREFEN.BasicOption17, eProfileElement.AppHeader17);
            SetHeader(FieldKeysVALREFEN.BasicOption18, eProfileElement.AppHeader18);
            SetHeader(FieldKeysVALREFEN.BasicOption19, eProfileElement.AppHeader19);
        }

        private void SetHeader(string fieldKey, eProfileElement element)
        {
            string header = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, element);
            Module.Fields[fieldKey].FieldDetail.UserHeader = header.Trim().Length > 0 ? header : Module.Fields[fieldKey].FieldDetail.UserHeader_Orignal;
        }
    }

    /// <summary>
    /// No-op, as its MHRS/NACRS siblings
    /// </summary>
    public class VALREFEN_DefaultResidenceCode : cFunction
    {
        public VALREFEN_DefaultResidenceCode(IModule module) : base(module, "VALREFEN_DefaultResidenceCode") { }

        public override void Execute(int occurrenceNumber)
        {

        }
    }

    /// <summary>
    /// No-op, as CCRS_FormatWeight
    /// </summary>
    public class VALREFEN_FormatWeight : cFunction
    {
        public VALREFEN_FormatWeight(IModule module) : base(module, "VALREFEN_FormatWeight") { }

        public override void Execute(int occurrenceNumber)
        {

        }
    }

    /// <summary>
    /// No sibling has this function: no-op (lead decision)
    /// </summary>
    public class VALREFEN_FormatHeight : cFunction
    {
        public VALREFEN_FormatHeight(IModule module) : base(module, "VALREFEN_FormatHeight") { }

        public override void Execute(int occurrenceNumber)
        {

        }
    }

    /// <summary>
    /// The MHRS sibling copies into user-code/description fields VALREFEN does not have: no-op (lead decision)
    /// </summary>
    public class VALREFEN_SetLookUpValues : cFunction
    {
        public VALREFEN_SetLookUpValues(IModule module) : base(module, "VALREFEN_SetLookUpValues") { }

        public override void Execute(int occurrenceNumber)
        {

        }
    }

    /// <summary>
    /// The MHRS/CCRS siblings switch on their own modules and assessment keys; no VALREFEN rule for the interval exists: no-op (lead decision)
    /// </summary>
    public class VALREFEN_Default_NextAssessmentDate : cFunction
    {
        public VALREFEN_Default_NextAssessmentDate(IModule module) : base(module, "VALREFEN_Default_NextAssessmentDate") { }

        public override void Execute(int occurrenceNumber)
        {

        }
    }

    /// <summary>
    /// No sibling has this function: no-op (lead decision)
    /// </summary>
    public class VALREFEN_DefaultLivingSetting : cFunction
    {
        public VALREFEN_DefaultLivingSetting(IModule module) : base(module, "VALREFEN_DefaultLivingSetting") { }

        public override void Execute(int occurrenceNumber)
        {

        }
    }

    /// <summary>
    /// No sibling has this function: no-op (lead decision)
    /// </summary>
    public class VALREFEN_Default_RP_ProvincePlan : cFunction
    {
        public VALREFEN_Default_RP_ProvincePlan(IModule module) : base(module, "VALREFEN_Default_RP_ProvincePlan") { }

        public override void Execute(int occurrenceNumber)
        {

        }
    }

    /// <summary>
    /// No sibling has this function: no-op (lead decision)
    /// </summary>
    public class VALREFEN_Default_RP_PELRARO_WSIB : cFunction
    {
        public VALREFEN_Default_RP_PELRARO_WSIB(IModule module) : base(module, "VALREFEN_Default_RP_PELRARO_WSIB") { }

        public override void Execute(int occurrenceNumber)
        {

        }
    }

    /// <summary>
    /// No sibling has this function: no-op (lead decision)
    /// </summary>
    public class VALREFEN_Default_RP_OtherProvince : cFunction
    {
        public VALREFEN_Default_RP_OtherProvince(IModule module) : base(module, "VALREFEN_Default_RP_OtherProvince") { }

        public override void Execute(int occurrenceNumber)
        {

        }
    }

    /// <summary>
    /// No sibling has this function: no-op (lead decision)
    /// </summary>
    public class VALREFEN_Default_RP_Fed_DVA : cFunction
    {
        public VALREFEN_Default_RP_Fed_DVA(IModule module) : base(module, "VALREFEN_Default_RP_Fed_DVA") { }

        public override void Execute(int occurrenceNumber)
        {

        }
    }

    /// <summary>
    /// No sibling has this function: no-op (lead decision)
    /// </summary>
    public class VALREFEN_Default_RP_Fed_FNIHB : cFunction
    {
        public VALREFEN_Default_RP_Fed_FNIHB(IModule module) : base(module, "VALREFEN_Default_RP_Fed_FNIHB") { }

        public override void Execute(int occurrenceNumber)
        {

        }
    }

    /// <summary>
    /// No sibling has this function: no-op (lead decision)
    /// </summary>
    public class VALREFEN_Default_RP_Fed_Other : cFunction
    {
        public VALREFEN_Default_RP_Fed_Other(IModule module) : base(module, "VALREFEN_Default_RP_Fed_Other") { }

        public override void Execute(int occurrenceNumber)
        {

        }
    }

    /// <summary>
    /// No sibling has this function: no-op (lead decision)
    /// </summary>
    public class VALREFEN_Default_RP_CanadaSelf : cFunction
    {
        public VALREFEN_Default_RP_CanadaSelf(IModule module) : base(module, "VALREFEN_Default_RP_CanadaSelf") { }

        public override void Execute(int occurrenceNumber)
        {

        }
    }

    /// <summary>
    /// No sibling has this function: no-op (lead decision)
    /// </summary>
    public class VALREFEN_Default_RP_CanadaInsure : cFunction
    {
        public VALREFEN_Default_RP_CanadaInsure(IModule module) : base(module, "VALREFEN_Default_RP_CanadaInsure") { }

        public override void Execute(int occurrenceNumber)
        {

        }
    }

    /// <summary>
    /// No sibling has this function: no-op (lead decision)
    /// </summary>
    public class VALREFEN_Default_RP_OtherSelf : cFunction
    {
        public VALREFEN_Default_RP_OtherSelf(IModule module) : base(module, "VALREFEN_Default_RP_OtherSelf") { }

        public override void Execute(int occurrenceNumber)
        {

        }
    }

    /// <summary>
    /// No sibling has this function: no-op (lead decision)
    /// </summary>
    public class VALREFEN_Default_RP_ProvinceDefinition : cFunction
    {
        public VALREFEN_Default_RP_ProvinceDefinition(IModule module) : base(module, "VALREFEN_Default_RP_ProvinceDefinition") { }

        public override void Execute(int occurrenceNumber)
        {

        }
    }
}
