using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    // State rules and state groups that the IRRS states factory and groups create but that exist nowhere:
    // written after their siblings (IRRS_LTC_EditCode.cs, IRRS_States.cs). Each rule asks the year's
    // IRRS_LTC_StateMethodsBase for its item's state, as the siblings do.
    public class IRRS_LTC_AcidReflux: cState
    {
        public IRRS_LTC_AcidReflux(IModule module, bool externalOccurrence) : base(module,"FK702352", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ2m_AcidReflux(Module));
        }
    }

    public class IRRS_LTC_AcuteEpisodeOrFlareUp: cState
    {
        public IRRS_LTC_AcuteEpisodeOrFlareUp(IModule module, bool externalOccurrence) : base(module,"FK702423", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ6b_AcuteEpisodeOrFlareUp(Module));
        }
    }

    public class IRRS_LTC_AdmittedFromFacilityNum: cState
    {
        public IRRS_LTC_AdmittedFromFacilityNum(IModule module, bool externalOccurrence) : base(module,"FK700703", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_caA11c_AdmittedFromFacilityNum(Module));
        }
    }

    public class IRRS_LTC_AdvanceDir_DoNotHospitalize: cState
    {
        public IRRS_LTC_AdvanceDir_DoNotHospitalize(IModule module, bool externalOccurrence) : base(module,"FK703233", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iO2c_AdvanceDir_DoNotHospitalize(Module));
        }
    }

    public class IRRS_LTC_AdvanceDir_DoNotResuscitate: cState
    {
        public IRRS_LTC_AdvanceDir_DoNotResuscitate(IModule module, bool externalOccurrence) : base(module,"FK703232", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iO2a_AdvanceDir_DoNotResuscitate(Module));
        }
    }

    public class IRRS_LTC_Alcohol: cState
    {
        public IRRS_LTC_Alcohol(IModule module, bool externalOccurrence) : base(module,"FK702453", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ8b_Alcohol(Module));
        }
    }

    public class IRRS_LTC_Aphasia: cState
    {
        public IRRS_LTC_Aphasia(IModule module, bool externalOccurrence) : base(module,"FK702342", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ2j_Aphasia(Module));
        }
    }

    public class IRRS_LTC_Aspiration: cState
    {
        public IRRS_LTC_Aspiration(IModule module, bool externalOccurrence) : base(module,"FK702372", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ2t_Aspiration(Module));
        }
    }

    public class IRRS_LTC_AssessRefDate: cState
    {
        public IRRS_LTC_AssessRefDate(IModule module, bool externalOccurrence) : base(module,"FK700113", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iA9_AssessRefDate(Module));
        }
    }

    public class IRRS_LTC_AssessmentType: cState
    {
        public IRRS_LTC_AssessmentType(IModule module, bool externalOccurrence) : base(module,"FK700110", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_AssessmentType(Module));
        }
    }

    public class IRRS_LTC_AteOneOrFewerMeals: cState
    {
        public IRRS_LTC_AteOneOrFewerMeals(IModule module, bool externalOccurrence) : base(module,"FK702517", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iK2e_AteOneOrFewerMeals(Module));
        }
    }

    public class IRRS_LTC_BedType: cState
    {
        public IRRS_LTC_BedType(IModule module, bool externalOccurrence) : base(module,"FK700503", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_cihiAD2_BedType(Module));
        }
    }

    public class IRRS_LTC_BirthDate: cState
    {
        public IRRS_LTC_BirthDate(IModule module, bool externalOccurrence) : base(module,"FK700252", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iA3_Birthdate(Module));
        }
    }

    public class IRRS_LTC_BrokenTeeth: cState
    {
        public IRRS_LTC_BrokenTeeth(IModule module, bool externalOccurrence) : base(module,"FK702543", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iK4b_BrokenTeeth(Module));
        }
    }

    public class IRRS_LTC_CaseRecordNum: cState
    {
        public IRRS_LTC_CaseRecordNum(IModule module, bool externalOccurrence) : base(module,"FK700305", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iA5d_CaseRecordNum(Module));
        }
    }

    public class IRRS_LTC_ChairPreventsRising: cState
    {
        public IRRS_LTC_ChairPreventsRising(IModule module, bool externalOccurrence) : base(module,"FK703184", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN6c_ChairPreventsRising(Module));
        }
    }

    public class IRRS_LTC_Cond_Dx_Unstable: cState
    {
        public IRRS_LTC_Cond_Dx_Unstable(IModule module, bool externalOccurrence) : base(module,"FK702422", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ6a_Cond_Dx_Unstable(Module));
        }
    }

    public class IRRS_LTC_Constipation: cState
    {
        public IRRS_LTC_Constipation(IModule module, bool externalOccurrence) : base(module,"FK702353", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ2k_Constipation(Module));
        }
    }

    public class IRRS_LTC_ControlOverMoveToLTC: cState
    {
        public IRRS_LTC_ControlOverMoveToLTC(IModule module, bool externalOccurrence) : base(module,"FK700602", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iB6_ControlOverMoveToLTC(Module));
        }
    }

    public class IRRS_LTC_DateStayBegan: cState
    {
        public IRRS_LTC_DateStayBegan(IModule module, bool externalOccurrence) : base(module,"FK700603", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iB2_DateStayBegan(Module));
        }
    }

    public class IRRS_LTC_DecisionMaker_Care: cState
    {
        public IRRS_LTC_DecisionMaker_Care(IModule module, bool externalOccurrence) : base(module,"FK703202", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_caO1i_DecisionMaker_Care(Module));
        }
    }

    public class IRRS_LTC_DecisionMaker_Property: cState
    {
        public IRRS_LTC_DecisionMaker_Property(IModule module, bool externalOccurrence) : base(module,"FK703203", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_caO1j_DecisionMaker_Property(Module));
        }
    }

    public class IRRS_LTC_DecreaseInFoodOrFluid: cState
    {
        public IRRS_LTC_DecreaseInFoodOrFluid(IModule module, bool externalOccurrence) : base(module,"FK702516", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iK2g_DecreaseInFoodOrFluid(Module));
        }
    }

    public class IRRS_LTC_Dehydrated: cState
    {
        public IRRS_LTC_Dehydrated(IModule module, bool externalOccurrence) : base(module,"FK702513", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iK2c_Dehydrated(Module));
        }
    }

    public class IRRS_LTC_Delusions: cState
    {
        public IRRS_LTC_Delusions(IModule module, bool externalOccurrence) : base(module,"FK702333", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ2h_Delusions(Module));
        }
    }

    public class IRRS_LTC_Diarrhea: cState
    {
        public IRRS_LTC_Diarrhea(IModule module, bool externalOccurrence) : base(module,"FK702354", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ2l_Diarrhea(Module));
        }
    }

    public class IRRS_LTC_Difficulty_Sleep: cState
    {
        public IRRS_LTC_Difficulty_Sleep(IModule module, bool externalOccurrence) : base(module,"FK702362", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ2o_Difficulty_Sleep(Module));
        }
    }

    public class IRRS_LTC_DischAssessType: cState
    {
        public IRRS_LTC_DischAssessType(IModule module, bool externalOccurrence) : base(module,"FK700114", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_DischAssessType(Module));
        }
    }

    public class IRRS_LTC_DischTrackType: cState
    {
        public IRRS_LTC_DischTrackType(IModule module, bool externalOccurrence) : base(module,"FK700115", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_DischTrackType(Module));
        }
    }

    public class IRRS_LTC_DischargeToFacilityNumber: cState
    {
        public IRRS_LTC_DischargeToFacilityNumber(IModule module, bool externalOccurrence) : base(module,"FK703405", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_caT16_DischargeToFacilityNumber(Module));
        }
    }

    public class IRRS_LTC_DiseaseName: cState
    {
        public IRRS_LTC_DiseaseName(IModule module, bool externalOccurrence) : base(module,"FK702156", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_DiseaseName(Module));
        }
    }

    public class IRRS_LTC_Dyspnea: cState
    {
        public IRRS_LTC_Dyspnea(IModule module, bool externalOccurrence) : base(module,"FK702402", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ3_Dyspnea(Module));
        }
    }

    public class IRRS_LTC_ER_Visit: cState
    {
        public IRRS_LTC_ER_Visit(IModule module, bool externalOccurrence) : base(module,"FK703153", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN5b_ER_Visit(Module));
        }
    }

    public class IRRS_LTC_EndStageDisease: cState
    {
        public IRRS_LTC_EndStageDisease(IModule module, bool externalOccurrence) : base(module,"FK702424", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ6c_EndStageDisease(Module));
        }
    }

    public class IRRS_LTC_ExpectedLengthOfStay: cState
    {
        public IRRS_LTC_ExpectedLengthOfStay(IModule module, bool externalOccurrence) : base(module,"FK703332", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iR7_ExpectedLengthOfStay(Module));
        }
    }

    public class IRRS_LTC_ExpressedGoalsOfCare_Text: cState
    {
        public IRRS_LTC_ExpressedGoalsOfCare_Text(IModule module, bool externalOccurrence) : base(module,"FK700403", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iB1a_ExpressedGoalsOfCare_Text(Module));
        }
    }

    public class IRRS_LTC_Fatigue: cState
    {
        public IRRS_LTC_Fatigue(IModule module, bool externalOccurrence) : base(module,"FK702403", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ4_Fatigue(Module));
        }
    }

    public class IRRS_LTC_Fever: cState
    {
        public IRRS_LTC_Fever(IModule module, bool externalOccurrence) : base(module,"FK702373", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ2q_Fever(Module));
        }
    }

    public class IRRS_LTC_FirstNations: cState
    {
        public IRRS_LTC_FirstNations(IModule module, bool externalOccurrence) : base(module,"FK700652", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iB3h_FirstNations(Module));
        }
    }

    public class IRRS_LTC_FluidIntake: cState
    {
        public IRRS_LTC_FluidIntake(IModule module, bool externalOccurrence) : base(module,"FK702514", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iK2b_FluidIntake(Module));
        }
    }

    public class IRRS_LTC_FluidOutput: cState
    {
        public IRRS_LTC_FluidOutput(IModule module, bool externalOccurrence) : base(module,"FK702515", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iK2h_FluidOutput(Module));
        }
    }

    public class IRRS_LTC_FootProblems: cState
    {
        public IRRS_LTC_FootProblems(IModule module, bool externalOccurrence) : base(module,"FK702608", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iL7_FootProblems(Module));
        }
    }

    public class IRRS_LTC_FullBedRails: cState
    {
        public IRRS_LTC_FullBedRails(IModule module, bool externalOccurrence) : base(module,"FK703182", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN6a_FullBedRails(Module));
        }
    }

    public class IRRS_LTC_FuncRehab_Days: cState
    {
        public IRRS_LTC_FuncRehab_Days(IModule module, bool externalOccurrence) : base(module,"FK703115", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN3ja_FuncRehab_Days(Module));
        }
    }

    public class IRRS_LTC_FuncRehab_Minutes: cState
    {
        public IRRS_LTC_FuncRehab_Minutes(IModule module, bool externalOccurrence) : base(module,"FK703116", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN3jb_FuncRehab_Minutes(Module));
        }
    }

    public class IRRS_LTC_FuncRehab_Sched: cState
    {
        public IRRS_LTC_FuncRehab_Sched(IModule module, bool externalOccurrence) : base(module,"FK703114", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN3jc_FuncRehab_Sched(Module));
        }
    }

    public class IRRS_LTC_GI_or_GU_Bleeding: cState
    {
        public IRRS_LTC_GI_or_GU_Bleeding(IModule module, bool externalOccurrence) : base(module,"FK702374", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ2r_GI_or_GU_Bleeding(Module));
        }
    }

    public class IRRS_LTC_GenderID_Text: cState
    {
        public IRRS_LTC_GenderID_Text(IModule module, bool externalOccurrence) : base(module,"FK700204", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_cihiA2c_GenderID_Text(Module));
        }
    }

    public class IRRS_LTC_GenderId: cState
    {
        public IRRS_LTC_GenderId(IModule module, bool externalOccurrence) : base(module,"FK700203", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iA2_GenderIdentity(Module));
        }
    }

    public class IRRS_LTC_GoalsOfCarePrimary: cState
    {
        public IRRS_LTC_GoalsOfCarePrimary(IModule module, bool externalOccurrence) : base(module,"FK700402", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iB1_GoalsOfCarePrimary(Module));
        }
    }

    public class IRRS_LTC_GumInflammation: cState
    {
        public IRRS_LTC_GumInflammation(IModule module, bool externalOccurrence) : base(module,"FK702547", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iK4f_GumInflammation(Module));
        }
    }

    public class IRRS_LTC_Hallucinations: cState
    {
        public IRRS_LTC_Hallucinations(IModule module, bool externalOccurrence) : base(module,"FK702334", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ2i_Hallucinations(Module));
        }
    }

    public class IRRS_LTC_HealthCareNumber: cState
    {
        public IRRS_LTC_HealthCareNumber(IModule module, bool externalOccurrence) : base(module,"FK700302", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iA5a_HealthIDNum(Module));
        }
    }

    public class IRRS_LTC_Height_Cm: cState
    {
        public IRRS_LTC_Height_Cm(IModule module, bool externalOccurrence) : base(module,"FK702502", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iK1ab_Height_Cm(Module));
        }
    }

    public class IRRS_LTC_HospitalLink: cState
    {
        public IRRS_LTC_HospitalLink(IModule module, bool externalOccurrence) : base(module,"FK700105", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_HospitalID(Module));
        }
    }

    public class IRRS_LTC_HousingAvailable_Community: cState
    {
        public IRRS_LTC_HousingAvailable_Community(IModule module, bool externalOccurrence) : base(module,"FK703304", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iR6c_HousingAvailable_Community(Module));
        }
    }

    public class IRRS_LTC_InpatientAcuteCare_Overnight: cState
    {
        public IRRS_LTC_InpatientAcuteCare_Overnight(IModule module, bool externalOccurrence) : base(module,"FK703152", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN5a_InpatientAcuteCare_Overnight(Module));
        }
    }

    public class IRRS_LTC_InstitutionNumber: cState
    {
        public IRRS_LTC_InstitutionNumber(IModule module, bool externalOccurrence) : base(module,"FK700111", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iA6a_InstitutionNumber(Module));
        }
    }

    public class IRRS_LTC_Inuit: cState
    {
        public IRRS_LTC_Inuit(IModule module, bool externalOccurrence) : base(module,"FK700654", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iB3j_Inuit(Module));
        }
    }

    public class IRRS_LTC_LastDayOfStay: cState
    {
        public IRRS_LTC_LastDayOfStay(IModule module, bool externalOccurrence) : base(module,"FK703402", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iT1_LastDayOfStay(Module));
        }
    }

    public class IRRS_LTC_MajorSkinProblems: cState
    {
        public IRRS_LTC_MajorSkinProblems(IModule module, bool externalOccurrence) : base(module,"FK702605", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iL4_MajorSkinProblems(Module));
        }
    }

    public class IRRS_LTC_MaritalStatus: cState
    {
        public IRRS_LTC_MaritalStatus(IModule module, bool externalOccurrence) : base(module,"FK700254", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iA4_MaritalStatus(Module));
        }
    }

    public class IRRS_LTC_ModeOfNutritionalIntake: cState
    {
        public IRRS_LTC_ModeOfNutritionalIntake(IModule module, bool externalOccurrence) : base(module,"FK702532", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iK3_ModeOfNutritionalIntake(Module));
        }
    }

    public class IRRS_LTC_MostSeverePressureUlcer: cState
    {
        public IRRS_LTC_MostSeverePressureUlcer(IModule module, bool externalOccurrence) : base(module,"FK702602", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iL1_MostSeverePressureUlcer(Module));
        }
    }

    public class IRRS_LTC_Métis: cState
    {
        public IRRS_LTC_Métis(IModule module, bool externalOccurrence) : base(module,"FK700653", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iB3i_Métis(Module));
        }
    }

    public class IRRS_LTC_NumberDaysPhysicianOrders: cState
    {
        public IRRS_LTC_NumberDaysPhysicianOrders(IModule module, bool externalOccurrence) : base(module,"FK703173", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN8_NumberDaysPhysicianOrders(Module));
        }
    }

    public class IRRS_LTC_NumberDaysPhysicianVisits: cState
    {
        public IRRS_LTC_NumberDaysPhysicianVisits(IModule module, bool externalOccurrence) : base(module,"FK703172", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN7_NumberDaysPhysicianVisits(Module));
        }
    }

    public class IRRS_LTC_OT_Days: cState
    {
        public IRRS_LTC_OT_Days(IModule module, bool externalOccurrence) : base(module,"FK703106", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN3fa_OT_Days(Module));
        }
    }

    public class IRRS_LTC_OT_Minutes: cState
    {
        public IRRS_LTC_OT_Minutes(IModule module, bool externalOccurrence) : base(module,"FK703107", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN3fb_OT_Minutes(Module));
        }
    }

    public class IRRS_LTC_OtherSkinCondition: cState
    {
        public IRRS_LTC_OtherSkinCondition(IModule module, bool externalOccurrence) : base(module,"FK702607", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iL6_OtherSkinCondition(Module));
        }
    }

    public class IRRS_LTC_OtherSkinUlcer: cState
    {
        public IRRS_LTC_OtherSkinUlcer(IModule module, bool externalOccurrence) : base(module,"FK702604", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iL3_OtherSkinUlcer(Module));
        }
    }

    public class IRRS_LTC_Pain_Breakthrough: cState
    {
        public IRRS_LTC_Pain_Breakthrough(IModule module, bool externalOccurrence) : base(module,"FK702415", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ5d_Pain_Breakthrough(Module));
        }
    }

    public class IRRS_LTC_Pain_Consistency: cState
    {
        public IRRS_LTC_Pain_Consistency(IModule module, bool externalOccurrence) : base(module,"FK702414", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ5c_Pain_Consistency(Module));
        }
    }

    public class IRRS_LTC_Pain_Control: cState
    {
        public IRRS_LTC_Pain_Control(IModule module, bool externalOccurrence) : base(module,"FK702416", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ5e_Pain_Control(Module));
        }
    }

    public class IRRS_LTC_Pain_Frequency: cState
    {
        public IRRS_LTC_Pain_Frequency(IModule module, bool externalOccurrence) : base(module,"FK702412", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ5a_Pain_Frequency(Module));
        }
    }

    public class IRRS_LTC_Pain_Intensity: cState
    {
        public IRRS_LTC_Pain_Intensity(IModule module, bool externalOccurrence) : base(module,"FK702413", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ5b_Pain_Intensity(Module));
        }
    }

    public class IRRS_LTC_PalliativeCare: cState
    {
        public IRRS_LTC_PalliativeCare(IModule module, bool externalOccurrence) : base(module,"FK703053", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN2m_PalliativeCare(Module));
        }
    }

    public class IRRS_LTC_ParenteralIntake: cState
    {
        public IRRS_LTC_ParenteralIntake(IModule module, bool externalOccurrence) : base(module,"FK702533", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iK5_ParenteralIntake(Module));
        }
    }

    public class IRRS_LTC_PeripheralEdema: cState
    {
        public IRRS_LTC_PeripheralEdema(IModule module, bool externalOccurrence) : base(module,"FK702376", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ2s_PeripheralEdema(Module));
        }
    }

    public class IRRS_LTC_PhysTherapy_Days: cState
    {
        public IRRS_LTC_PhysTherapy_Days(IModule module, bool externalOccurrence) : base(module,"FK703103", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN3ea_PhysTherapy_Days(Module));
        }
    }

    public class IRRS_LTC_PhysTherapy_Minutes: cState
    {
        public IRRS_LTC_PhysTherapy_Minutes(IModule module, bool externalOccurrence) : base(module,"FK703104", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN3eb_PhysTherapy_Minutes(Module));
        }
    }

    public class IRRS_LTC_PhysTherapy_Sched: cState
    {
        public IRRS_LTC_PhysTherapy_Sched(IModule module, bool externalOccurrence) : base(module,"FK703102", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN3ec_PhysTherapy_Sched(Module));
        }
    }

    public class IRRS_LTC_PoorHygiene: cState
    {
        public IRRS_LTC_PoorHygiene(IModule module, bool externalOccurrence) : base(module,"FK702375", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ2mm_PoorHygiene(Module));
        }
    }

    public class IRRS_LTC_PostalCode: cState
    {
        public IRRS_LTC_PostalCode(IModule module, bool externalOccurrence) : base(module,"FK700752", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iA10_PostalCode(Module));
        }
    }

    public class IRRS_LTC_Pref_ReturnToCommunity: cState
    {
        public IRRS_LTC_Pref_ReturnToCommunity(IModule module, bool externalOccurrence) : base(module,"FK703302", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iR6a_Pref_ReturnToCommunity(Module));
        }
    }

    public class IRRS_LTC_PrimaryLanguage: cState
    {
        public IRRS_LTC_PrimaryLanguage(IModule module, bool externalOccurrence) : base(module,"FK700604", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iB4_PrimaryLanguage(Module));
        }
    }

    public class IRRS_LTC_PriorLivingArr: cState
    {
        public IRRS_LTC_PriorLivingArr(IModule module, bool externalOccurrence) : base(module,"FK700754", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iA12a_PriorLivingArr(Module));
        }
    }

    public class IRRS_LTC_PriorPressureUlcer: cState
    {
        public IRRS_LTC_PriorPressureUlcer(IModule module, bool externalOccurrence) : base(module,"FK702603", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iL2_PriorPressureUlcer(Module));
        }
    }

    public class IRRS_LTC_PrivatePayFlag: cState
    {
        public IRRS_LTC_PrivatePayFlag(IModule module, bool externalOccurrence) : base(module,"FK700502", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_cihiAD1_PrivatePayFlag(Module));
        }
    }

    public class IRRS_LTC_ProgramEndDate: cState
    {
        public IRRS_LTC_ProgramEndDate(IModule module, bool externalOccurrence) : base(module,"FK700507", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_cihiAD4c_ProgramEndDate(Module));
        }
    }

    public class IRRS_LTC_ProgramStartDate: cState
    {
        public IRRS_LTC_ProgramStartDate(IModule module, bool externalOccurrence) : base(module,"FK700506", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_cihiAD4b_ProgramStartDate(Module));
        }
    }

    public class IRRS_LTC_ProgramType: cState
    {
        public IRRS_LTC_ProgramType(IModule module, bool externalOccurrence) : base(module,"FK700505", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_cihiAD4a_ProgramType(Module));
        }
    }

    public class IRRS_LTC_ProvIssuingHCN: cState
    {
        public IRRS_LTC_ProvIssuingHCN(IModule module, bool externalOccurrence) : base(module,"FK700304", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iA6d_ProvIssuingHCN(Module));
        }
    }

    public class IRRS_LTC_PsychTherapy_Days: cState
    {
        public IRRS_LTC_PsychTherapy_Days(IModule module, bool externalOccurrence) : base(module,"FK703118", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN3ha_PyschTherapy_Days(Module));
        }
    }

    public class IRRS_LTC_PsychTherapy_Minutes: cState
    {
        public IRRS_LTC_PsychTherapy_Minutes(IModule module, bool externalOccurrence) : base(module,"FK703119", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN3hb_PyschTherapy_Minutes(Module));
        }
    }

    public class IRRS_LTC_PsychTherapy_Sched: cState
    {
        public IRRS_LTC_PsychTherapy_Sched(IModule module, bool externalOccurrence) : base(module,"FK703117", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN3hc_PyschTherapy_Sched(Module));
        }
    }

    public class IRRS_LTC_RFP_CanRes_InsurPay: cState
    {
        public IRRS_LTC_RFP_CanRes_InsurPay(IModule module, bool externalOccurrence) : base(module,"FK700358", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iA7e_RFP_CanRes_InsurPay(Module));
        }
    }

    public class IRRS_LTC_RFP_CanRes_PublicTrustee: cState
    {
        public IRRS_LTC_RFP_CanRes_PublicTrustee(IModule module, bool externalOccurrence) : base(module,"FK700359", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iA7l_RFP_CanRes_PublicTrustee(Module));
        }
    }

    public class IRRS_LTC_RFP_CanRes_SelfPay: cState
    {
        public IRRS_LTC_RFP_CanRes_SelfPay(IModule module, bool externalOccurrence) : base(module,"FK700360", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iA7f_RFP_CanRes_SelfPay(Module));
        }
    }

    public class IRRS_LTC_RFP_Fed_FNIHB: cState
    {
        public IRRS_LTC_RFP_Fed_FNIHB(IModule module, bool externalOccurrence) : base(module,"FK700355", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iA7d_RFP_Fed_FNIHB(Module));
        }
    }

    public class IRRS_LTC_RFP_Fed_OTH: cState
    {
        public IRRS_LTC_RFP_Fed_OTH(IModule module, bool externalOccurrence) : base(module,"FK700356", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iA7i_RFP_Fed_OTH(Module));
        }
    }

    public class IRRS_LTC_RFP_Fed_VAC: cState
    {
        public IRRS_LTC_RFP_Fed_VAC(IModule module, bool externalOccurrence) : base(module,"FK700354", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iA7j_RFP_Fed_VAC(Module));
        }
    }

    public class IRRS_LTC_RFP_OthCntry_SelfPay: cState
    {
        public IRRS_LTC_RFP_OthCntry_SelfPay(IModule module, bool externalOccurrence) : base(module,"FK700361", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iA7n_RFP_OthCntry_SelfPay(Module));
        }
    }

    public class IRRS_LTC_RFP_Prov_OTH: cState
    {
        public IRRS_LTC_RFP_Prov_OTH(IModule module, bool externalOccurrence) : base(module,"FK700353", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iA7b_RFP_Prov_OTH(Module));
        }
    }

    public class IRRS_LTC_RFP_Prov_This: cState
    {
        public IRRS_LTC_RFP_Prov_This(IModule module, bool externalOccurrence) : base(module,"FK700352", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iA7a_RFP_Prov_This(Module));
        }
    }

    public class IRRS_LTC_RFP_Unknown: cState
    {
        public IRRS_LTC_RFP_Unknown(IModule module, bool externalOccurrence) : base(module,"FK700362", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iA7m_RFP_Unknown(Module));
        }
    }

    public class IRRS_LTC_RFP_WCBWSIB: cState
    {
        public IRRS_LTC_RFP_WCBWSIB(IModule module, bool externalOccurrence) : base(module,"FK700357", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iA7k_RFP_WCBWSIB(Module));
        }
    }

    public class IRRS_LTC_RH_BrdCareHome_AsstLiv: cState
    {
        public IRRS_LTC_RH_BrdCareHome_AsstLiv(IModule module, bool externalOccurrence) : base(module,"FK700803", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iB5b_RH_BrdCareHome_AsstLiv(Module));
        }
    }

    public class IRRS_LTC_RH_ResCare_LTC_NursHome: cState
    {
        public IRRS_LTC_RH_ResCare_LTC_NursHome(IModule module, bool externalOccurrence) : base(module,"FK700802", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iB5a_RH_ResCare_LTC_NursHome(Module));
        }
    }

    public class IRRS_LTC_Radiation: cState
    {
        public IRRS_LTC_Radiation(IModule module, bool externalOccurrence) : base(module,"FK703037", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN2f_Radiation(Module));
        }
    }

    public class IRRS_LTC_RecTherapy_Days: cState
    {
        public IRRS_LTC_RecTherapy_Days(IModule module, bool externalOccurrence) : base(module,"FK703121", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN3la_RecTherapy_Days(Module));
        }
    }

    public class IRRS_LTC_RecTherapy_Minutes: cState
    {
        public IRRS_LTC_RecTherapy_Minutes(IModule module, bool externalOccurrence) : base(module,"FK703122", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_caN3lb_RecTherapy_Minutes(Module));
        }
    }

    public class IRRS_LTC_RecTherapy_Sched: cState
    {
        public IRRS_LTC_RecTherapy_Sched(IModule module, bool externalOccurrence) : base(module,"FK703120", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_caN3lc_RecTherapy_Scheduled(Module));
        }
    }

    public class IRRS_LTC_RegionID: cState
    {
        public IRRS_LTC_RegionID(IModule module, bool externalOccurrence) : base(module,"FK700104", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_RegionalID(Module));
        }
    }

    public class IRRS_LTC_ReportsDifficultyChewing: cState
    {
        public IRRS_LTC_ReportsDifficultyChewing(IModule module, bool externalOccurrence) : base(module,"FK702546", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iK4c_ReportsDifficultyChewing(Module));
        }
    }

    public class IRRS_LTC_ReportsDryMouth: cState
    {
        public IRRS_LTC_ReportsDryMouth(IModule module, bool externalOccurrence) : base(module,"FK702545", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iK4d_ReportsDryMouth(Module));
        }
    }

    public class IRRS_LTC_ReportsMouthFacialPain: cState
    {
        public IRRS_LTC_ReportsMouthFacialPain(IModule module, bool externalOccurrence) : base(module,"FK702544", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iK4e_ReportsMouthFacialPain(Module));
        }
    }

    public class IRRS_LTC_ResStatusAdmittedFrom: cState
    {
        public IRRS_LTC_ResStatusAdmittedFrom(IModule module, bool externalOccurrence) : base(module,"FK700702", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iA11a_ResStatusAdmittedFrom(Module));
        }
    }

    public class IRRS_LTC_ResStatusUsual: cState
    {
        public IRRS_LTC_ResStatusUsual(IModule module, bool externalOccurrence) : base(module,"FK700704", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iA11b_ResStatusUsual(Module));
        }
    }

    public class IRRS_LTC_Residential_LivingStatusAfterDischarge: cState
    {
        public IRRS_LTC_Residential_LivingStatusAfterDischarge(IModule module, bool externalOccurrence) : base(module,"FK703403", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iT2_PostDischargeLivingStatus(Module));
        }
    }

    public class IRRS_LTC_RespTherapy_Days: cState
    {
        public IRRS_LTC_RespTherapy_Days(IModule module, bool externalOccurrence) : base(module,"FK703112", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN3ia_RespTherapy_Days(Module));
        }
    }

    public class IRRS_LTC_RespTherapy_Minutes: cState
    {
        public IRRS_LTC_RespTherapy_Minutes(IModule module, bool externalOccurrence) : base(module,"FK703113", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN3ib_RespTherapy_Minutes(Module));
        }
    }

    public class IRRS_LTC_RespTherapy_Sched: cState
    {
        public IRRS_LTC_RespTherapy_Sched(IModule module, bool externalOccurrence) : base(module,"FK703111", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN3ic_RespTherapy_Sched(Module));
        }
    }

    public class IRRS_LTC_ReturnDate: cState
    {
        public IRRS_LTC_ReturnDate(IModule module, bool externalOccurrence) : base(module,"FK700405", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_cihiB2_ReturnDate(Module));
        }
    }

    public class IRRS_LTC_SchedToiletingProg: cState
    {
        public IRRS_LTC_SchedToiletingProg(IModule module, bool externalOccurrence) : base(module,"FK703052", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN2l_SchedToiletingProg(Module));
        }
    }

    public class IRRS_LTC_SelfReportedHealth: cState
    {
        public IRRS_LTC_SelfReportedHealth(IModule module, bool externalOccurrence) : base(module,"FK702432", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ7_SelfReportedHealth(Module));
        }
    }

    public class IRRS_LTC_Sex: cState
    {
        public IRRS_LTC_Sex(IModule module, bool externalOccurrence) : base(module,"FK700202", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_cihiA2a_Sex(Module));
        }
    }

    public class IRRS_LTC_SiteIdentifier: cState
    {
        public IRRS_LTC_SiteIdentifier(IModule module, bool externalOccurrence) : base(module,"FK700112", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_cihiA6b_SiteIdentifier(Module));
        }
    }

    public class IRRS_LTC_SkinTearsOrCuts: cState
    {
        public IRRS_LTC_SkinTearsOrCuts(IModule module, bool externalOccurrence) : base(module,"FK702606", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iL5_SkinTearsOrCuts(Module));
        }
    }

    public class IRRS_LTC_SmokesTobaccoDaily: cState
    {
        public IRRS_LTC_SmokesTobaccoDaily(IModule module, bool externalOccurrence) : base(module,"FK702452", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ8a_SmokesTobaccoDaily(Module));
        }
    }

    public class IRRS_LTC_SpeechAudioTherapy_Days: cState
    {
        public IRRS_LTC_SpeechAudioTherapy_Days(IModule module, bool externalOccurrence) : base(module,"FK703109", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN3ga_SpeechAudioTherapy_Days(Module));
        }
    }

    public class IRRS_LTC_SpeechAudioTherapy_Minutes: cState
    {
        public IRRS_LTC_SpeechAudioTherapy_Minutes(IModule module, bool externalOccurrence) : base(module,"FK703110", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN3gb_SpeechAudioTherapy_Minutes(Module));
        }
    }

    public class IRRS_LTC_SpeechAudioTherapy_Sched: cState
    {
        public IRRS_LTC_SpeechAudioTherapy_Sched(IModule module, bool externalOccurrence) : base(module,"FK703108", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN3gc_SpeechAudioTherapy_Sched(Module));
        }
    }

    public class IRRS_LTC_Suctioning: cState
    {
        public IRRS_LTC_Suctioning(IModule module, bool externalOccurrence) : base(module,"FK703038", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN2g_Suctioning(Module));
        }
    }

    public class IRRS_LTC_SupportPerson_PositiveDischarge: cState
    {
        public IRRS_LTC_SupportPerson_PositiveDischarge(IModule module, bool externalOccurrence) : base(module,"FK703303", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iR6b_SupportPerson_PositiveDischarge(Module));
        }
    }

    public class IRRS_LTC_TimeSinceHospStay: cState
    {
        public IRRS_LTC_TimeSinceHospStay(IModule module, bool externalOccurrence) : base(module,"FK700404", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iA13_TimeSinceHospStay(Module));
        }
    }

    public class IRRS_LTC_TooMuchSleep: cState
    {
        public IRRS_LTC_TooMuchSleep(IModule module, bool externalOccurrence) : base(module,"FK702363", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ2p_TooMuchSleep(Module));
        }
    }

    public class IRRS_LTC_TracheostomyCare: cState
    {
        public IRRS_LTC_TracheostomyCare(IModule module, bool externalOccurrence) : base(module,"FK703039", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN2h_TracheostomyCare(Module));
        }
    }

    public class IRRS_LTC_Transfusion: cState
    {
        public IRRS_LTC_Transfusion(IModule module, bool externalOccurrence) : base(module,"FK703040", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN2i_Transfusion(Module));
        }
    }

    public class IRRS_LTC_TrunkRestraint: cState
    {
        public IRRS_LTC_TrunkRestraint(IModule module, bool externalOccurrence) : base(module,"FK703183", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN6b_TrunkRestraint(Module));
        }
    }

    public class IRRS_LTC_TurningProgram: cState
    {
        public IRRS_LTC_TurningProgram(IModule module, bool externalOccurrence) : base(module,"FK703054", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN2n_TurningProgram(Module));
        }
    }

    public class IRRS_LTC_Unit_MisFuncCentreCode: cState
    {
        public IRRS_LTC_Unit_MisFuncCentreCode(IModule module, bool externalOccurrence) : base(module,"FK700504", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_cihiAD3_Unit_MisFuncCentreCode(Module));
        }
    }

    public class IRRS_LTC_Ventilator: cState
    {
        public IRRS_LTC_Ventilator(IModule module, bool externalOccurrence) : base(module,"FK703041", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN2j_Ventilator(Module));
        }
    }

    public class IRRS_LTC_Vomiting: cState
    {
        public IRRS_LTC_Vomiting(IModule module, bool externalOccurrence) : base(module,"FK702355", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iJ2n_Vomiting(Module));
        }
    }

    public class IRRS_LTC_WearsDenture: cState
    {
        public IRRS_LTC_WearsDenture(IModule module, bool externalOccurrence) : base(module,"FK702542", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iK4a_WearsDenture(Module));
        }
    }

    public class IRRS_LTC_WeightLoss: cState
    {
        public IRRS_LTC_WeightLoss(IModule module, bool externalOccurrence) : base(module,"FK702512", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iK2a_WeightLoss(Module));
        }
    }

    public class IRRS_LTC_Weight_Kg: cState
    {
        public IRRS_LTC_Weight_Kg(IModule module, bool externalOccurrence) : base(module,"FK702503", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iK1bb_Weight_Kg(Module));
        }
    }

    public class IRRS_LTC_WoundCare: cState
    {
        public IRRS_LTC_WoundCare(IModule module, bool externalOccurrence) : base(module,"FK703042", externalOccurrence){}
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iN2k_WoundCare(Module));
        }
    }

    public class IRRS_LTC_AdvanceDir_DoNotHospitalize_States : cStates
    {
        public IRRS_LTC_AdvanceDir_DoNotHospitalize_States(IModule module)
        {
            Include(new IRRS_LTC_AdvanceDir_DoNotHospitalize(module, false));
        }
    }

    public class IRRS_LTC_AdvanceDir_DoNotResuscitate_States : cStates
    {
        public IRRS_LTC_AdvanceDir_DoNotResuscitate_States(IModule module)
        {
            Include(new IRRS_LTC_AdvanceDir_DoNotResuscitate(module, false));
        }
    }

    public class IRRS_LTC_AntipsychoticLast7Days_States : cStates
    {
        public IRRS_LTC_AntipsychoticLast7Days_States(IModule module)
        {
            Include(new IRRS_LTC_AntipsychoticLast7Days(module, false));
        }
    }

    public class IRRS_LTC_AnxiolyticLast7Days_States : cStates
    {
        public IRRS_LTC_AnxiolyticLast7Days_States(IModule module)
        {
            Include(new IRRS_LTC_AnxiolyticLast7Days(module, false));
        }
    }

    public class IRRS_LTC_BloodPressure_States : cStates
    {
        public IRRS_LTC_BloodPressure_States(IModule module)
        {
            Include(new IRRS_LTC_BloodPressure(module, false));
        }
    }

    public class IRRS_LTC_CannabisTimeSinceUse_States : cStates
    {
        public IRRS_LTC_CannabisTimeSinceUse_States(IModule module)
        {
            Include(new IRRS_LTC_CannabisTimeSinceUse(module, false));
        }
    }

    public class IRRS_LTC_ChairPreventsRising_States : cStates
    {
        public IRRS_LTC_ChairPreventsRising_States(IModule module)
        {
            Include(new IRRS_LTC_ChairPreventsRising(module, false));
        }
    }

    public class IRRS_LTC_Chemotherapy_States : cStates
    {
        public IRRS_LTC_Chemotherapy_States(IModule module)
        {
            Include(new IRRS_LTC_Chemotherapy(module, false));
        }
    }

    public class IRRS_LTC_Colonoscopy_States : cStates
    {
        public IRRS_LTC_Colonoscopy_States(IModule module)
        {
            Include(new IRRS_LTC_Colonoscopy(module, false));
        }
    }

    public class IRRS_LTC_Covid_19Status_States : cStates
    {
        public IRRS_LTC_Covid_19Status_States(IModule module)
        {
            Include(new IRRS_LTC_Covid_19Status(module, false));
        }
    }

    public class IRRS_LTC_DateAssessmentSignedAsComplete_States : cStates
    {
        public IRRS_LTC_DateAssessmentSignedAsComplete_States(IModule module)
        {
            Include(new IRRS_LTC_DateAssessmentSignedAsComplete(module, false));
        }
    }

    public class IRRS_LTC_DecisionMaker_Care_States : cStates
    {
        public IRRS_LTC_DecisionMaker_Care_States(IModule module)
        {
            Include(new IRRS_LTC_DecisionMaker_Care(module, false));
        }
    }

    public class IRRS_LTC_DecisionMaker_Property_States : cStates
    {
        public IRRS_LTC_DecisionMaker_Property_States(IModule module)
        {
            Include(new IRRS_LTC_DecisionMaker_Property(module, false));
        }
    }

    public class IRRS_LTC_DentalExam_States : cStates
    {
        public IRRS_LTC_DentalExam_States(IModule module)
        {
            Include(new IRRS_LTC_DentalExam(module, false));
        }
    }

    public class IRRS_LTC_Dialysis_States : cStates
    {
        public IRRS_LTC_Dialysis_States(IModule module)
        {
            Include(new IRRS_LTC_Dialysis(module, false));
        }
    }

    public class IRRS_LTC_DischargeToFacilityNumber_States : cStates
    {
        public IRRS_LTC_DischargeToFacilityNumber_States(IModule module)
        {
            Include(new IRRS_LTC_DischargeToFacilityNumber(module, false));
        }
    }

    public class IRRS_LTC_DrugAllergy_States : cStates
    {
        public IRRS_LTC_DrugAllergy_States(IModule module)
        {
            Include(new IRRS_LTC_DrugAllergy(module, false));
        }
    }

    public class IRRS_LTC_ER_Visit_States : cStates
    {
        public IRRS_LTC_ER_Visit_States(IModule module)
        {
            Include(new IRRS_LTC_ER_Visit(module, false));
        }
    }

    public class IRRS_LTC_ExpectedLengthOfStay_States : cStates
    {
        public IRRS_LTC_ExpectedLengthOfStay_States(IModule module)
        {
            Include(new IRRS_LTC_ExpectedLengthOfStay(module, false));
        }
    }

    public class IRRS_LTC_EyeExam_States : cStates
    {
        public IRRS_LTC_EyeExam_States(IModule module)
        {
            Include(new IRRS_LTC_EyeExam(module, false));
        }
    }

    public class IRRS_LTC_FullBedRails_States : cStates
    {
        public IRRS_LTC_FullBedRails_States(IModule module)
        {
            Include(new IRRS_LTC_FullBedRails(module, false));
        }
    }

    public class IRRS_LTC_FuncRehab_Days_States : cStates
    {
        public IRRS_LTC_FuncRehab_Days_States(IModule module)
        {
            Include(new IRRS_LTC_FuncRehab_Days(module, false));
        }
    }

    public class IRRS_LTC_FuncRehab_Minutes_States : cStates
    {
        public IRRS_LTC_FuncRehab_Minutes_States(IModule module)
        {
            Include(new IRRS_LTC_FuncRehab_Minutes(module, false));
        }
    }

    public class IRRS_LTC_FuncRehab_Sched_States : cStates
    {
        public IRRS_LTC_FuncRehab_Sched_States(IModule module)
        {
            Include(new IRRS_LTC_FuncRehab_Sched(module, false));
        }
    }

    public class IRRS_LTC_HearingExam_States : cStates
    {
        public IRRS_LTC_HearingExam_States(IModule module)
        {
            Include(new IRRS_LTC_HearingExam(module, false));
        }
    }

    public class IRRS_LTC_HomeCareScheduledAtDischarge_States : cStates
    {
        public IRRS_LTC_HomeCareScheduledAtDischarge_States(IModule module)
        {
            Include(new IRRS_LTC_HomeCareScheduledAtDischarge(module, false));
        }
    }

    public class IRRS_LTC_HousingAvailable_Community_States : cStates
    {
        public IRRS_LTC_HousingAvailable_Community_States(IModule module)
        {
            Include(new IRRS_LTC_HousingAvailable_Community(module, false));
        }
    }

    public class IRRS_LTC_HypnoticLast7Days_States : cStates
    {
        public IRRS_LTC_HypnoticLast7Days_States(IModule module)
        {
            Include(new IRRS_LTC_HypnoticLast7Days(module, false));
        }
    }

    public class IRRS_LTC_InfectionControlSegregation_States : cStates
    {
        public IRRS_LTC_InfectionControlSegregation_States(IModule module)
        {
            Include(new IRRS_LTC_InfectionControlSegregation(module, false));
        }
    }

    public class IRRS_LTC_InfluenzaVaccine_States : cStates
    {
        public IRRS_LTC_InfluenzaVaccine_States(IModule module)
        {
            Include(new IRRS_LTC_InfluenzaVaccine(module, false));
        }
    }

    public class IRRS_LTC_InpatientAcuteCare_Overnight_States : cStates
    {
        public IRRS_LTC_InpatientAcuteCare_Overnight_States(IModule module)
        {
            Include(new IRRS_LTC_InpatientAcuteCare_Overnight(module, false));
        }
    }

    public class IRRS_LTC_IvMedication_States : cStates
    {
        public IRRS_LTC_IvMedication_States(IModule module)
        {
            Include(new IRRS_LTC_IvMedication(module, false));
        }
    }

    public class IRRS_LTC_LastDayOfStay_States : cStates
    {
        public IRRS_LTC_LastDayOfStay_States(IModule module)
        {
            Include(new IRRS_LTC_LastDayOfStay(module, false));
        }
    }

    public class IRRS_LTC_Mammogram_States : cStates
    {
        public IRRS_LTC_Mammogram_States(IModule module)
        {
            Include(new IRRS_LTC_Mammogram(module, false));
        }
    }

    public class IRRS_LTC_MedicationByDailyInjection_States : cStates
    {
        public IRRS_LTC_MedicationByDailyInjection_States(IModule module)
        {
            Include(new IRRS_LTC_MedicationByDailyInjection(module, false));
        }
    }

    public class IRRS_LTC_MedicinalUseOfCannabis_States : cStates
    {
        public IRRS_LTC_MedicinalUseOfCannabis_States(IModule module)
        {
            Include(new IRRS_LTC_MedicinalUseOfCannabis(module, false));
        }
    }

    public class IRRS_LTC_NumOfHerbalNutritionalSup_States : cStates
    {
        public IRRS_LTC_NumOfHerbalNutritionalSup_States(IModule module)
        {
            Include(new IRRS_LTC_NumOfHerbalNutritionalSup(module, false));
        }
    }

    public class IRRS_LTC_NumOfMedications_States : cStates
    {
        public IRRS_LTC_NumOfMedications_States(IModule module)
        {
            Include(new IRRS_LTC_NumOfMedications(module, false));
        }
    }

    public class IRRS_LTC_NumberDaysPhysicianOrders_States : cStates
    {
        public IRRS_LTC_NumberDaysPhysicianOrders_States(IModule module)
        {
            Include(new IRRS_LTC_NumberDaysPhysicianOrders(module, false));
        }
    }

    public class IRRS_LTC_NumberDaysPhysicianVisits_States : cStates
    {
        public IRRS_LTC_NumberDaysPhysicianVisits_States(IModule module)
        {
            Include(new IRRS_LTC_NumberDaysPhysicianVisits(module, false));
        }
    }

    public class IRRS_LTC_OT_Days_States : cStates
    {
        public IRRS_LTC_OT_Days_States(IModule module)
        {
            Include(new IRRS_LTC_OT_Days(module, false));
        }
    }

    public class IRRS_LTC_OT_Minutes_States : cStates
    {
        public IRRS_LTC_OT_Minutes_States(IModule module)
        {
            Include(new IRRS_LTC_OT_Minutes(module, false));
        }
    }

    public class IRRS_LTC_OT_Scheduled_States : cStates
    {
        public IRRS_LTC_OT_Scheduled_States(IModule module)
        {
            Include(new IRRS_LTC_OT_Scheduled(module, false));
        }
    }

    public class IRRS_LTC_OxygenTherapy_States : cStates
    {
        public IRRS_LTC_OxygenTherapy_States(IModule module)
        {
            Include(new IRRS_LTC_OxygenTherapy(module, false));
        }
    }

    public class IRRS_LTC_PalliativeCare_States : cStates
    {
        public IRRS_LTC_PalliativeCare_States(IModule module)
        {
            Include(new IRRS_LTC_PalliativeCare(module, false));
        }
    }

    public class IRRS_LTC_PhysTherapy_Days_States : cStates
    {
        public IRRS_LTC_PhysTherapy_Days_States(IModule module)
        {
            Include(new IRRS_LTC_PhysTherapy_Days(module, false));
        }
    }

    public class IRRS_LTC_PhysTherapy_Minutes_States : cStates
    {
        public IRRS_LTC_PhysTherapy_Minutes_States(IModule module)
        {
            Include(new IRRS_LTC_PhysTherapy_Minutes(module, false));
        }
    }

    public class IRRS_LTC_PhysTherapy_Sched_States : cStates
    {
        public IRRS_LTC_PhysTherapy_Sched_States(IModule module)
        {
            Include(new IRRS_LTC_PhysTherapy_Sched(module, false));
        }
    }

    public class IRRS_LTC_PneumovaxVaccine_States : cStates
    {
        public IRRS_LTC_PneumovaxVaccine_States(IModule module)
        {
            Include(new IRRS_LTC_PneumovaxVaccine(module, false));
        }
    }

    public class IRRS_LTC_Pref_ReturnToCommunity_States : cStates
    {
        public IRRS_LTC_Pref_ReturnToCommunity_States(IModule module)
        {
            Include(new IRRS_LTC_Pref_ReturnToCommunity(module, false));
        }
    }

    public class IRRS_LTC_PsychTherapy_Days_States : cStates
    {
        public IRRS_LTC_PsychTherapy_Days_States(IModule module)
        {
            Include(new IRRS_LTC_PsychTherapy_Days(module, false));
        }
    }

    public class IRRS_LTC_PsychTherapy_Minutes_States : cStates
    {
        public IRRS_LTC_PsychTherapy_Minutes_States(IModule module)
        {
            Include(new IRRS_LTC_PsychTherapy_Minutes(module, false));
        }
    }

    public class IRRS_LTC_PsychTherapy_Sched_States : cStates
    {
        public IRRS_LTC_PsychTherapy_Sched_States(IModule module)
        {
            Include(new IRRS_LTC_PsychTherapy_Sched(module, false));
        }
    }

    public class IRRS_LTC_Radiation_States : cStates
    {
        public IRRS_LTC_Radiation_States(IModule module)
        {
            Include(new IRRS_LTC_Radiation(module, false));
        }
    }

    public class IRRS_LTC_RecTherapy_Days_States : cStates
    {
        public IRRS_LTC_RecTherapy_Days_States(IModule module)
        {
            Include(new IRRS_LTC_RecTherapy_Days(module, false));
        }
    }

    public class IRRS_LTC_RecTherapy_Minutes_States : cStates
    {
        public IRRS_LTC_RecTherapy_Minutes_States(IModule module)
        {
            Include(new IRRS_LTC_RecTherapy_Minutes(module, false));
        }
    }

    public class IRRS_LTC_RecTherapy_Sched_States : cStates
    {
        public IRRS_LTC_RecTherapy_Sched_States(IModule module)
        {
            Include(new IRRS_LTC_RecTherapy_Sched(module, false));
        }
    }

    public class IRRS_LTC_RecentlyChangedMeds_States : cStates
    {
        public IRRS_LTC_RecentlyChangedMeds_States(IModule module)
        {
            Include(new IRRS_LTC_RecentlyChangedMeds(module, false));
        }
    }

    public class IRRS_LTC_Residential_LivingStatusAfterDischarge_States : cStates
    {
        public IRRS_LTC_Residential_LivingStatusAfterDischarge_States(IModule module)
        {
            Include(new IRRS_LTC_Residential_LivingStatusAfterDischarge(module, false));
        }
    }

    public class IRRS_LTC_RespTherapy_Days_States : cStates
    {
        public IRRS_LTC_RespTherapy_Days_States(IModule module)
        {
            Include(new IRRS_LTC_RespTherapy_Days(module, false));
        }
    }

    public class IRRS_LTC_RespTherapy_Minutes_States : cStates
    {
        public IRRS_LTC_RespTherapy_Minutes_States(IModule module)
        {
            Include(new IRRS_LTC_RespTherapy_Minutes(module, false));
        }
    }

    public class IRRS_LTC_RespTherapy_Sched_States : cStates
    {
        public IRRS_LTC_RespTherapy_Sched_States(IModule module)
        {
            Include(new IRRS_LTC_RespTherapy_Sched(module, false));
        }
    }

    public class IRRS_LTC_SchedToiletingProg_States : cStates
    {
        public IRRS_LTC_SchedToiletingProg_States(IModule module)
        {
            Include(new IRRS_LTC_SchedToiletingProg(module, false));
        }
    }

    public class IRRS_LTC_SelfReportMedicationReview_States : cStates
    {
        public IRRS_LTC_SelfReportMedicationReview_States(IModule module)
        {
            Include(new IRRS_LTC_SelfReportMedicationReview(module, false));
        }
    }

    public class IRRS_LTC_SpeechAudioTherapy_Days_States : cStates
    {
        public IRRS_LTC_SpeechAudioTherapy_Days_States(IModule module)
        {
            Include(new IRRS_LTC_SpeechAudioTherapy_Days(module, false));
        }
    }

    public class IRRS_LTC_SpeechAudioTherapy_Minutes_States : cStates
    {
        public IRRS_LTC_SpeechAudioTherapy_Minutes_States(IModule module)
        {
            Include(new IRRS_LTC_SpeechAudioTherapy_Minutes(module, false));
        }
    }

    public class IRRS_LTC_SpeechAudioTherapy_Sched_States : cStates
    {
        public IRRS_LTC_SpeechAudioTherapy_Sched_States(IModule module)
        {
            Include(new IRRS_LTC_SpeechAudioTherapy_Sched(module, false));
        }
    }

    public class IRRS_LTC_Suctioning_States : cStates
    {
        public IRRS_LTC_Suctioning_States(IModule module)
        {
            Include(new IRRS_LTC_Suctioning(module, false));
        }
    }

    public class IRRS_LTC_SupportPerson_PositiveDischarge_States : cStates
    {
        public IRRS_LTC_SupportPerson_PositiveDischarge_States(IModule module)
        {
            Include(new IRRS_LTC_SupportPerson_PositiveDischarge(module, false));
        }
    }

    public class IRRS_LTC_TracheostomyCare_States : cStates
    {
        public IRRS_LTC_TracheostomyCare_States(IModule module)
        {
            Include(new IRRS_LTC_TracheostomyCare(module, false));
        }
    }

    public class IRRS_LTC_Transfusion_States : cStates
    {
        public IRRS_LTC_Transfusion_States(IModule module)
        {
            Include(new IRRS_LTC_Transfusion(module, false));
        }
    }

    public class IRRS_LTC_TrunkRestraint_States : cStates
    {
        public IRRS_LTC_TrunkRestraint_States(IModule module)
        {
            Include(new IRRS_LTC_TrunkRestraint(module, false));
        }
    }

    public class IRRS_LTC_TurningProgram_States : cStates
    {
        public IRRS_LTC_TurningProgram_States(IModule module)
        {
            Include(new IRRS_LTC_TurningProgram(module, false));
        }
    }

    public class IRRS_LTC_Ventilator_States : cStates
    {
        public IRRS_LTC_Ventilator_States(IModule module)
        {
            Include(new IRRS_LTC_Ventilator(module, false));
        }
    }

    public class IRRS_LTC_WoundCare_States : cStates
    {
        public IRRS_LTC_WoundCare_States(IModule module)
        {
            Include(new IRRS_LTC_WoundCare(module, false));
        }
    }
}
