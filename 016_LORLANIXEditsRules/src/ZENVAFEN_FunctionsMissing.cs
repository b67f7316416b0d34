using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    // ZENVAFEN functions that ZENVAFEN_Stage.cs / ZENVAFEN_PostalCode_Functions.cs include but that exist nowhere in the repository:
    // written after the same-named function of a sibling module with ZENVAFEN's field keys (FieldKeysZENVAFEN), as
    // VALREFEN_FunctionsMissing.cs does. ZENVAFEN's admission is its registration date (FK400202), whose functions set the visit
    // date, fiscal year and search date.
    /// <summary>After MHRS_DefaultDateTimeAdmit, with the ZENVAFEN date key.</summary>
    public class ZENVAFEN_DefaultDateTimeAdmit : cFunction
    {
        public ZENVAFEN_DefaultDateTimeAdmit(IModule module) : base(module, "ZENVAFEN_DefaultDateTimeAdmit") { }

        public override void Execute(int occurrenceNumber)
        {
            Execute(occurrenceNumber, eVerifyLevel.Load);
        }

        public override void Execute(int occurrenceNumber, eVerifyLevel verifyLevel)
        {
            if (verifyLevel == eVerifyLevel.Full || (occurrenceNumber > 0 && (Module.ModuleElement.RecordElement.RecordState == eRecordState.New || Module.GetUserSaved() == eUserSavedStatus.Unknown)))
            {
                Module.Fields.DefaultDateTimeAdmit(Module.Fields[FieldKeysZENVAFEN.RegistrationDate].FieldElements[occurrenceNumber][eFieldValueKey.System], null);
            }
        }
    }
    /// <summary>After MHRS_DefaultDateTimeDisch, with the ZENVAFEN date key.</summary>
    public class ZENVAFEN_DefaultDateTimeDisch : cFunction
    {
        public ZENVAFEN_DefaultDateTimeDisch(IModule module) : base(module, "ZENVAFEN_DefaultDateTimeDisch") { }

        public override void Execute(int occurrenceNumber)
        {
            Execute(occurrenceNumber, eVerifyLevel.Load);
        }

        public override void Execute(int occurrenceNumber, eVerifyLevel verifyLevel)
        {
            if (verifyLevel == eVerifyLevel.Full || (occurrenceNumber > 0 && (Module.ModuleElement.RecordElement.RecordState == eRecordState.New || Module.GetUserSaved() == eUserSavedStatus.Unknown)))
            {
                Module.Fields.DefaultDateTimeDisch(Module.Fields[FieldKeysZENVAFEN.DischargeDate].FieldElements[occurrenceNumber][eFieldValueKey.System], null);
            }
        }
    }

    /// <summary>No-op, as its MHRS/NACRS siblings (and VALREFEN_DefaultResidenceCode).</summary>
    public class ZENVAFEN_DefaultResidenceCode : cFunction
    {
        public ZENVAFEN_DefaultResidenceCode(IModule module) : base(module, "ZENVAFEN_DefaultResidenceCode") { }
        public override void Execute(int occurrenceNumber) { }
    }

    /// <summary>After MHRS_FormatFixChartNumber, with ZENVAFEN keys; the chart number field holds the chart's key, its number
    /// is its display.</summary>
    public class ZENVAFEN_FormatFixChartNumber : cFunction
    {
        public ZENVAFEN_FormatFixChartNumber(IModule module) : base(module, "ZENVAFEN_FormatFixChart") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.Fields[FieldKeysZENVAFEN.FixChartNumber].FieldElements[1][eFieldValueKey.System] = cCommonMethods.FormatFixChart(
                Module.Fields[FieldKeysZENVAFEN.ChartNumber].FieldElements[1][eFieldValueKey.Display].ToUpper(),
                cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FixChartLength)));
        }
    }

    /// <summary>After MHRS_GenderSet, with the ZENVAFEN key.</summary>
    public class ZENVAFEN_GenderSet : cFunction
    {
        public ZENVAFEN_GenderSet(IModule module) : base(module, "ZENVAFEN_Gender_Set") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.ModuleElement.RecordElement[eRecordSettingKey.Gender] = Module.Fields[FieldKeysZENVAFEN.Gender].FieldElements[1][eFieldValueKey.System];
        }
    }

    /// <summary>After CCRS_SetFiscalYear: the fiscal year of the search date (set first, Order 100).</summary>
    public class ZENVAFEN_SetFiscalYear : cFunction
    {
        public ZENVAFEN_SetFiscalYear(IModule module) : base(module, "ZENVAFEN_FiscalYear") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.ModuleElement.RecordElement.FiscalYear = cCommonMethods.GetFiscalYear(Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));
        }
    }

    /// <summary>After DAD_SetHiddenChartNumber, with ZENVAFEN keys.</summary>
    public class ZENVAFEN_SetHiddenChartNumber : cFunction
    {
        public ZENVAFEN_SetHiddenChartNumber(IModule module) : base(module, "ZENVAFEN_HiddenChart_Set") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.Fields[FieldKeysZENVAFEN.HiddenChartNumber].FieldElements[1][eFieldValueKey.System] = Module.Fields[FieldKeysZENVAFEN.ChartNumber].FieldElements[1][eFieldValueKey.Input];
        }
    }

    /// <summary>After MHRS_/CCRS_SetInstitutionCareType: the institution look-up is filtered to ZENVAFEN's module type.</summary>
    public class ZENVAFEN_SetInstitutionCareType : cFunction
    {
        public ZENVAFEN_SetInstitutionCareType(IModule module) : base(module, "ZENVAFEN_SetInstCareType") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.Fields[FieldKeysZENVAFEN.InstitutionNumber].FieldElements[1][eFieldValueKey.Extra] = ((int)eModuleType.ZENVAFEN).ToString();
        }
    }

    /// <summary>After MHRS_SetLookUpValues / NACRS_SetLookUpValues: the user code from the visit date, the user description
    /// from the institution.</summary>
    public class ZENVAFEN_SetLookUpValues : cFunction
    {
        public ZENVAFEN_SetLookUpValues(IModule module) : base(module, "ZENVAFEN_SetLookUpValues") { }

        public override void Execute(int occurrenceNumber)
        {
            if (cCommonMethods.IsDate(Module.Fields[FieldKeysZENVAFEN.VisitDate].FieldElements[1][eFieldValueKey.System]))
            {
                Module.Fields[FieldKeysZENVAFEN.UserCode].FieldElements[1][eFieldValueKey.System] = Module.Fields[FieldKeysZENVAFEN.VisitDate].FieldElements[1][eFieldValueKey.System];
            }
            if (Module.Fields[FieldKeysZENVAFEN.InstitutionNumber].FieldElements[1][eFieldValueKey.Display].Length > 0)
            {
                Module.Fields[FieldKeysZENVAFEN.UserDescription].FieldElements[1][eFieldValueKey.System] = Module.Fields[FieldKeysZENVAFEN.InstitutionNumber].FieldElements[1][eFieldValueKey.Display] + ": ZENVAFEN ";
            }
        }
    }

    /// <summary>After CJRRK_SetModuleLink: ZENVAFEN's one link, 7041 (as ModuleZENVAFEN sets it on a new record).</summary>
    public class ZENVAFEN_SetModuleLink : cFunction
    {
        public ZENVAFEN_SetModuleLink(IModule module) : base(module, "ZENVAFEN_ModLink_Set") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.Fields[FieldKeysZENVAFEN.ModuleLink].FieldElements[1][eFieldValueKey.System] = "7041";
        }
    }

    /// <summary>After DAD_SetProvinceCode: the alphabetic province code from the profile's province.</summary>
    public class ZENVAFEN_SetProvinceCode : cFunction
    {
        public ZENVAFEN_SetProvinceCode(IModule module) : base(module, "ZENVAFEN_Province_Set") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.ModuleElement.RecordElement[eRecordSettingKey.Ministry] = cCommonMethods.GetProvinceCodeAlpha(
                Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ProvinceNumber));
        }
    }

    /// <summary>After DAD_SetSearchDate, with the ZENVAFEN registration date.</summary>
    public class ZENVAFEN_SetSearchDate : cFunction
    {
        public ZENVAFEN_SetSearchDate(IModule module) : base(module, "ZENVAFEN_SearchDate")
        {
            Order = 100;
        }

        public override void Execute(int occurrenceNumber)
        {
            Module.ModuleElement.RecordElement.RecordDate = "";
            Module.ModuleElement.RecordElement.SearchDate = System.DateTime.Now;
            if (cCommonMethods.IsDate(Module.Fields[FieldKeysZENVAFEN.RegistrationDate].FieldElements[1][eFieldValueKey.System]))
            {
                Module.ModuleElement.RecordElement.RecordDate = Module.Fields[FieldKeysZENVAFEN.RegistrationDate].FieldElements[1][eFieldValueKey.System];
                Module.ModuleElement.RecordElement.SearchDate = cCommonMethods.ParseDateTime(Module.Fields[FieldKeysZENVAFEN.RegistrationDate].FieldElements[1][eFieldValueKey.System]);
            }
        }
    }

    /// <summary>After NACRS_SetVisitDate: the visit date is the registration date once it is a date.</summary>
    public class ZENVAFEN_SetVisitDate : cFunction
    {
        public ZENVAFEN_SetVisitDate(IModule module) : base(module, "ZENVAFEN_RegDate_SetVisit")
        {
            Order = 9;
        }

        public override void Execute(int occurrenceNumber)
        {
            if (cCommonMethods.IsDate(Module.Fields[FieldKeysZENVAFEN.RegistrationDate].FieldElements[1][eFieldValueKey.System]))
            {
                Module.Fields[FieldKeysZENVAFEN.VisitDate].FieldElements[1][eFieldValueKey.System] = Module.Fields[FieldKeysZENVAFEN.RegistrationDate].FieldElements[1][eFieldValueKey.System];
            }
        }
    }

    /// <summary>After DAD_SetVisitDiagnosisCode, with ZENVAFEN keys: the first diagnosis is the visit's.</summary>
    public class ZENVAFEN_SetVisitDiagnosisCode : cFunction
    {
        public ZENVAFEN_SetVisitDiagnosisCode(IModule module) : base(module, "ZENVAFEN_SetVisitDiagnosisCode") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber <= 1)
            {
                Module.Fields[FieldKeysZENVAFEN.VisitDiagnosisCode].FieldElements[1][eFieldValueKey.Validate] = Module.Fields[FieldKeysZENVAFEN.DiagnosisCode].FieldElements[1][eFieldValueKey.Validate];
            }
        }
    }

    // State that ZENVAFEN_InitialDiagnosisDate_States / ZENVAFEN_ModuleType_States include but that exists nowhere: written after its
    // siblings in ZENVAFEN_States.cs (field FK400209, the key its States set runs on), calling the declared rule of its name with the
    // profile element that rule's parameter names (reginalCancerCentres -> eProfileElement.RegionalCancerCentres).
    public class ZENVAFEN_InitialDiagnosisDate : cState
    {
        public ZENVAFEN_InitialDiagnosisDate(IModule module, bool externalOccurrence) : base(module, "FK400209", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_InitialDiagnosisDate(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.RegionalCancerCentres)));
        }
    }

    // ZENVAFEN_RuleSetFactory creates a ZENVAFEN_EditsFactory, which exists nowhere; no ZENVAFEN edit set (cEdits) exists in the
    // repository either, so no field key has ZENVAFEN edits: every key yields null ("no edits for this field", as the other
    // families' factories answer for unlisted keys). The catalog (EMT) edits still run through cRuleSet.
    public class ZENVAFEN_EditsFactory : IEditsFactory
    {
        public ZENVAFEN_EditsFactory(IModule module)
        {
            Module = module;
        }

        private IModule Module { get; set; }

        public IEdits Create(string fieldKey)
        {
            return null;
        }
    }
}
