using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    // MHRS edit and state rule classes that the MHRS groups include but that exist nowhere, written after their
    // siblings' pattern (MHRS_CarePlanSent_X164D_003200.cs, MHRS_Rules.cs): each calls the MHRS_EditMethodsBase /
    // MHRS_StateMethodsBase rule of its name for the record's fiscal year.

    public class MHRS_AdmitStatus_A3a_001580 : cEdit
    {
        public MHRS_AdmitStatus_A3a_001580(IModule module, bool externalOccurrence = false) : base(module, "A3a_001580", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AdmitStatus_A3a_001580(messages, Module);
        }
    }

    public class MHRS_AgeAtFirstHospitalization_DD6_001550 : cEdit
    {
        public MHRS_AgeAtFirstHospitalization_DD6_001550(IModule module, bool externalOccurrence = false) : base(module, "DD6_001550", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AgeAtFirstHospitalization_DD6_001550(messages, Module);
        }
    }

    public class MHRS_ArrivedInpatientUnitFromED_X8b_002090 : cEdit
    {
        public MHRS_ArrivedInpatientUnitFromED_X8b_002090(IModule module, bool externalOccurrence = false) : base(module, "X8b_002090", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivedInpatientUnitFromED_X8b_002090(messages, Module);
        }
    }

    public class MHRS_ArrivedInpatientUnitFromED_X8b_002100 : cEdit
    {
        public MHRS_ArrivedInpatientUnitFromED_X8b_002100(IModule module, bool externalOccurrence = false) : base(module, "X8b_002100", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivedInpatientUnitFromED_X8b_002100(messages, Module);
        }
    }

    public class MHRS_AssessmentReason_A2_000111 : cEdit
    {
        public MHRS_AssessmentReason_A2_000111(IModule module, bool externalOccurrence = false) : base(module, "A2_000111", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AssessmentReason_A2_000111(messages, Module);
        }
    }

    public class MHRS_AssessmentReason_A2_000600 : cEdit
    {
        public MHRS_AssessmentReason_A2_000600(IModule module, bool externalOccurrence = false) : base(module, "A2_000600", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AssessmentReason_A2_000600(messages, Module);
        }
    }

    public class MHRS_AssessmentReason_A2_000610 : cEdit
    {
        public MHRS_AssessmentReason_A2_000610(IModule module, bool externalOccurrence = false) : base(module, "A2_000610", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AssessmentReason_A2_000610(messages, Module);
        }
    }

    public class MHRS_AssessmentRefDate_A1_000270 : cEdit
    {
        public MHRS_AssessmentRefDate_A1_000270(IModule module, bool externalOccurrence = false) : base(module, "A1_000270", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AssessmentRefDate_A1_000270(messages, Module);
        }
    }

    public class MHRS_AssessmentRefDate_A1_001100 : cEdit
    {
        public MHRS_AssessmentRefDate_A1_001100(IModule module, bool externalOccurrence = false) : base(module, "A1_001100", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AssessmentRefDate_A1_001100(messages, Module);
        }
    }

    public class MHRS_AssessmentReferenceDate_A1_001430 : cEdit
    {
        public MHRS_AssessmentReferenceDate_A1_001430(IModule module, bool externalOccurrence = false) : base(module, "A1_001430", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AssessmentReferenceDate_A1_001430(messages, Module);
        }
    }

    public class MHRS_AssessmentReferenceDate_A1_001461 : cEdit
    {
        public MHRS_AssessmentReferenceDate_A1_001461(IModule module, bool externalOccurrence = false) : base(module, "A1_001461", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AssessmentReferenceDate_A1_001461(messages, Module);
        }
    }

    public class MHRS_AssessmentStatus_A3b_001590 : cEdit
    {
        public MHRS_AssessmentStatus_A3b_001590(IModule module, bool externalOccurrence = false) : base(module, "A3a_001590", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AssessmentStatus_A3b_001590(messages, Module);
        }
    }

    public class MHRS_AssessmentStatus_A3b_001600 : cEdit
    {
        public MHRS_AssessmentStatus_A3b_001600(IModule module, bool externalOccurrence = false) : base(module, "A3a_001600", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AssessmentStatus_A3b_001600(messages, Module);
        }
    }

    public class MHRS_BirthDate_BB2_000440 : cEdit
    {
        public MHRS_BirthDate_BB2_000440(IModule module, bool externalOccurrence = false) : base(module, "BB2_000440", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BirthDate_BB2_000440(messages, Module);
        }
    }

    public class MHRS_BladderContinence_I9_000730 : cEdit
    {
        public MHRS_BladderContinence_I9_000730(IModule module, bool externalOccurrence = false) : base(module, "I9_000730", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BladderContinence_I9_000730(messages, Module);
        }
    }

    public class MHRS_CaseRecordNumber_AA3_000070 : cEdit
    {
        public MHRS_CaseRecordNumber_AA3_000070(IModule module, bool externalOccurrence = false) : base(module, "AA3_000070", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CaseRecordNumber_AA3_000070(messages, Module);
        }
    }

    public class MHRS_CorrespondingAssessment : cEdit
    {
        public MHRS_CorrespondingAssessment(IModule module, bool externalOccurrence = false) : base(module, "CorrespondingAssessmentInValid_000100", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CorrespondingAssessmentInValid_000100(messages, Module);
        }
    }

    public class MHRS_DSM5_ProvisionalDiagnosticCategory_Q1_002800 : cEdit
    {
        public MHRS_DSM5_ProvisionalDiagnosticCategory_Q1_002800(IModule module, bool externalOccurrence = false) : base(module, "Q1_002800", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DSM5_ProvisionalDiagnosticCategory_Q1_002800(messages, Module);
        }
    }

    public class MHRS_DSM5_ProvisionalDiagnosticCategory_Q1_002810 : cEdit
    {
        public MHRS_DSM5_ProvisionalDiagnosticCategory_Q1_002810(IModule module, bool externalOccurrence = false) : base(module, "Q1_002810", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DSM5_ProvisionalDiagnosticCategory_Q1_002810(messages, Module);
        }
    }

    public class MHRS_DSM5_ProvisionalDiagnosticCategory_Q1_002820 : cEdit
    {
        public MHRS_DSM5_ProvisionalDiagnosticCategory_Q1_002820(IModule module, bool externalOccurrence = false) : base(module, "Q1_002820", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DSM5_ProvisionalDiagnosticCategory_Q1_002820(messages, Module);
        }
    }

    public class MHRS_DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870 : cEdit
    {
        public MHRS_DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870(IModule module, bool externalOccurrence = false) : base(module, "Q1a_Q1v_002870", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870(messages, Module);
        }
    }

    public class MHRS_DSM5_ProvisionalDiagnosticCategory_Q1v_002830 : cEdit
    {
        public MHRS_DSM5_ProvisionalDiagnosticCategory_Q1v_002830(IModule module, bool externalOccurrence = false) : base(module, "Q1v_002830", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DSM5_ProvisionalDiagnosticCategory_Q1v_002830(messages, Module);
        }
    }

    public class MHRS_DSM5_ProvisionalDiagnosticCategory_Q1x_002840 : cEdit
    {
        public MHRS_DSM5_ProvisionalDiagnosticCategory_Q1x_002840(IModule module, bool externalOccurrence = false) : base(module, "Q1x_002840", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DSM5_ProvisionalDiagnosticCategory_Q1x_002840(messages, Module);
        }
    }

    public class MHRS_DSM_Not_Applicable_Q1v_002861 : cEdit
    {
        public MHRS_DSM_Not_Applicable_Q1v_002861(IModule module, bool externalOccurrence = false) : base(module, "Q1v_002861", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DSM_Not_Applicable_Q1v_002861(messages, Module);
        }
    }

    public class MHRS_DateArrivedInpatientUnitFromED_X8c_002110 : cEdit
    {
        public MHRS_DateArrivedInpatientUnitFromED_X8c_002110(IModule module, bool externalOccurrence = false) : base(module, "X8b_002110", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateArrivedInpatientUnitFromED_X8c_002110(messages, Module);
        }
    }

    public class MHRS_DateArrivedInpatientUnitFromED_X8c_002120 : cEdit
    {
        public MHRS_DateArrivedInpatientUnitFromED_X8c_002120(IModule module, bool externalOccurrence = false) : base(module, "X8c_002120", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateArrivedInpatientUnitFromED_X8c_002120(messages, Module);
        }
    }

    public class MHRS_DateArrivedInpatientUnitFromED_X8c_002130 : cEdit
    {
        public MHRS_DateArrivedInpatientUnitFromED_X8c_002130(IModule module, bool externalOccurrence = false) : base(module, "X8c_002130", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateArrivedInpatientUnitFromED_X8c_002130(messages, Module);
        }
    }

    public class MHRS_DateArrivedInpatientUnitFromED_X8c_002370 : cEdit
    {
        public MHRS_DateArrivedInpatientUnitFromED_X8c_002370(IModule module, bool externalOccurrence = false) : base(module, "X8c_002370", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateArrivedInpatientUnitFromED_X8c_002370(messages, Module);
        }
    }

    public class MHRS_DateArrivedOnInpatientUnitFromED_X8c_002140 : cEdit
    {
        public MHRS_DateArrivedOnInpatientUnitFromED_X8c_002140(IModule module, bool externalOccurrence = false) : base(module, "X8c_002140", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateArrivedOnInpatientUnitFromED_X8c_002140(messages, Module);
        }
    }

    public class MHRS_DateStayBegan_CC1_000490 : cEdit
    {
        public MHRS_DateStayBegan_CC1_000490(IModule module, bool externalOccurrence = false) : base(module, "CC1_000490", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateStayBegan_CC1_000490(messages, Module);
        }
    }

    public class MHRS_DateStayBegan_CC1_001170 : cEdit
    {
        public MHRS_DateStayBegan_CC1_001170(IModule module, bool externalOccurrence = false) : base(module, "CC1_001170", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateStayBegan_CC1_001170(messages, Module);
        }
    }

    public class MHRS_DaysAwayBedComb_X130_001900 : cEdit
    {
        public MHRS_DaysAwayBedComb_X130_001900(IModule module, bool externalOccurrence = false) : base(module, "X130_001900", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DaysAwayBedComb_X130_001900(messages, Module);
        }
    }

    public class MHRS_DaysAwayBedComb_X130_001910 : cEdit
    {
        public MHRS_DaysAwayBedComb_X130_001910(IModule module, bool externalOccurrence = false) : base(module, "X130_001910", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DaysAwayBedComb_X130_001910(messages, Module);
        }
    }

    public class MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002580 : cEdit
    {
        public MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002580(IModule module, bool externalOccurrence = false) : base(module, "X131_002580", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DaysAwayFromBedPreviousFiscalYear_X131_002580(messages, Module);
        }
    }

    public class MHRS_DischDate_X80_000851 : cEdit
    {
        public MHRS_DischDate_X80_000851(IModule module, bool externalOccurrence = false) : base(module, "X80_000851", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DischDate_X80_000851(messages, Module);
        }
    }

    public class MHRS_DischDate_X80_001150 : cEdit
    {
        public MHRS_DischDate_X80_001150(IModule module, bool externalOccurrence = false) : base(module, "X80_001150", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DischDate_X80_001150(messages, Module);
        }
    }

    public class MHRS_DischReason_X90_001810 : cEdit
    {
        public MHRS_DischReason_X90_001810(IModule module, bool externalOccurrence = false) : base(module, "X90_001810", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DischReason_X90_001810(messages, Module);
        }
    }

    public class MHRS_DischToFacilityNum_X140_002550 : cEdit
    {
        public MHRS_DischToFacilityNum_X140_002550(IModule module, bool externalOccurrence = false) : base(module, "X140_002550", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DischToFacilityNum_X140_002550(messages, Module);
        }
    }

    public class MHRS_DischToFacility_X140_000901 : cEdit
    {
        public MHRS_DischToFacility_X140_000901(IModule module, bool externalOccurrence = false) : base(module, "X140_000901", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DischToFacility_X140_000901(messages, Module);
        }
    }

    public class MHRS_DischTo_P5_000771 : cEdit
    {
        public MHRS_DischTo_P5_000771(IModule module, bool externalOccurrence = false) : base(module, "P5_000771", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DischTo_P5_000771(messages, Module);
        }
    }

    public class MHRS_Eating_G1e_000680 : cEdit
    {
        public MHRS_Eating_G1e_000680(IModule module, bool externalOccurrence = false) : base(module, "G1e_000680", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Eating_G1e_000680(messages, Module);
        }
    }

    public class MHRS_ForensicStatusAdmit_X9a_002280 : cEdit
    {
        public MHRS_ForensicStatusAdmit_X9a_002280(IModule module, bool externalOccurrence = false) : base(module, "X9a_002280", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ForensicStatusAdmit_X9a_002280(messages, Module);
        }
    }

    public class MHRS_ForensicStatusAdmit_X9a_002290 : cEdit
    {
        public MHRS_ForensicStatusAdmit_X9a_002290(IModule module, bool externalOccurrence = false) : base(module, "X9a_002290", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ForensicStatusAdmit_X9a_002290(messages, Module);
        }
    }

    public class MHRS_ForensicStatusAdmit_X9a_002310 : cEdit
    {
        public MHRS_ForensicStatusAdmit_X9a_002310(IModule module, bool externalOccurrence = false) : base(module, "X9a_002310", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ForensicStatusAdmit_X9a_002310(messages, Module);
        }
    }

    public class MHRS_ForensicStatusAssessment_X9b_002300 : cEdit
    {
        public MHRS_ForensicStatusAssessment_X9b_002300(IModule module, bool externalOccurrence = false) : base(module, "X9b_002300", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ForensicStatusAssessment_X9b_002300(messages, Module);
        }
    }

    public class MHRS_ForensicStatusAssessment_X9b_002320 : cEdit
    {
        public MHRS_ForensicStatusAssessment_X9b_002320(IModule module, bool externalOccurrence = false) : base(module, "X9b_002320", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ForensicStatusAssessment_X9b_002320(messages, Module);
        }
    }

    public class MHRS_GenderIdentity_BB1b_ValidValues : cEdit
    {
        public MHRS_GenderIdentity_BB1b_ValidValues(IModule module, bool externalOccurrence = false) : base(module, "BB1b_ValidValues", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GenderIdentity_BB1b_ValidValues(messages, Module);
        }
    }

    public class MHRS_HCNStatus_X4_000421 : cEdit
    {
        public MHRS_HCNStatus_X4_000421(IModule module, bool externalOccurrence = false) : base(module, "X4_000421", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HCNStatus_X4_000421(messages, Module);
        }
    }

    public class MHRS_HCNStatus_X4_000431 : cEdit
    {
        public MHRS_HCNStatus_X4_000431(IModule module, bool externalOccurrence = false) : base(module, "X4_000431", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HCNStatus_X4_000431(messages, Module);
        }
    }

    public class MHRS_HealthCardNumber_AA2_000410 : cEdit
    {
        public MHRS_HealthCardNumber_AA2_000410(IModule module, bool externalOccurrence = false) : base(module, "AA2_000410", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCardNumber_AA2_000410(messages, Module);
        }
    }

    public class MHRS_HealthCardNumber_AA2_001700 : cEdit
    {
        public MHRS_HealthCardNumber_AA2_001700(IModule module, bool externalOccurrence = false) : base(module, "AA2_001700", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCardNumber_AA2_001700(messages, Module);
        }
    }

    public class MHRS_HealthCardNumber_AA2_001840 : cEdit
    {
        public MHRS_HealthCardNumber_AA2_001840(IModule module, bool externalOccurrence = false) : base(module, "AA2_001840", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCardNumber_AA2_001840(messages, Module);
        }
    }

    public class MHRS_Height_N1a_000750 : cEdit
    {
        public MHRS_Height_N1a_000750(IModule module, bool externalOccurrence = false) : base(module, "N1a_000750", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Height_N1a_000750(messages, Module);
        }
    }

    public class MHRS_IAR_ConsentFlag : cEdit
    {
        public MHRS_IAR_ConsentFlag(IModule module, bool externalOccurrence = false) : base(module, "IAR_ConsentFlag", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.IAR_ConsentFlag(messages, Module);
        }
    }

    public class MHRS_Income_BB6a_000460 : cEdit
    {
        public MHRS_Income_BB6a_000460(IModule module, bool externalOccurrence = false) : base(module, "BB6a_000460", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Income_BB6a_000460(messages, Module);
        }
    }

    public class MHRS_Income_BB6b_000460 : cEdit
    {
        public MHRS_Income_BB6b_000460(IModule module, bool externalOccurrence = false) : base(module, "BB6b_000460", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Income_BB6b_000460(messages, Module);
        }
    }

    public class MHRS_Income_BB6c_000460 : cEdit
    {
        public MHRS_Income_BB6c_000460(IModule module, bool externalOccurrence = false) : base(module, "BB6c_000460", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Income_BB6c_000460(messages, Module);
        }
    }

    public class MHRS_Income_BB6d_000460 : cEdit
    {
        public MHRS_Income_BB6d_000460(IModule module, bool externalOccurrence = false) : base(module, "BB6d_000460", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Income_BB6d_000460(messages, Module);
        }
    }

    public class MHRS_Income_BB6e_000460 : cEdit
    {
        public MHRS_Income_BB6e_000460(IModule module, bool externalOccurrence = false) : base(module, "BB6e_000460", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Income_BB6e_000460(messages, Module);
        }
    }

    public class MHRS_Income_BB6f_000460 : cEdit
    {
        public MHRS_Income_BB6f_000460(IModule module, bool externalOccurrence = false) : base(module, "BB6f_000460", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Income_BB6f_000460(messages, Module);
        }
    }

    public class MHRS_Income_BB6g_000480 : cEdit
    {
        public MHRS_Income_BB6g_000480(IModule module, bool externalOccurrence = false) : base(module, "BB6g_000480", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Income_BB6g_000480(messages, Module);
        }
    }

    public class MHRS_InformalSupport_BB2_000450 : cEdit
    {
        public MHRS_InformalSupport_BB2_000450(IModule module, bool externalOccurrence = false) : base(module, "BB2_000450", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InformalSupport_BB2_000450(messages, Module);
        }
    }

    public class MHRS_IntenseFear_J2_000741 : cEdit
    {
        public MHRS_IntenseFear_J2_000741(IModule module, bool externalOccurrence = false) : base(module, "J2_000741", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.IntenseFear_J2_000741(messages, Module);
        }
    }

    public class MHRS_Intent_D1b_000621 : cEdit
    {
        public MHRS_Intent_D1b_000621(IModule module, bool externalOccurrence = false) : base(module, "D1b_000621", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Intent_D1b_000621(messages, Module);
        }
    }

    public class MHRS_Intent_D1b_000641 : cEdit
    {
        public MHRS_Intent_D1b_000641(IModule module, bool externalOccurrence = false) : base(module, "D1b_000641", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Intent_D1b_000641(messages, Module);
        }
    }

    public class MHRS_InvalidProvinceTerritory_FacilityAA4_001530 : cEdit
    {
        public MHRS_InvalidProvinceTerritory_FacilityAA4_001530(IModule module, bool externalOccurrence = false) : base(module, "FacilityAA4_001530", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InvalidProvinceTerritory_FacilityAA4_001530(messages, Module);
        }
    }

    public class MHRS_InvalidProvinceTerritory_FacilityX140_001530 : cEdit
    {
        public MHRS_InvalidProvinceTerritory_FacilityX140_001530(IModule module, bool externalOccurrence = false) : base(module, "FacilityX140_001530", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InvalidProvinceTerritory_FacilityX140_001530(messages, Module);
        }
    }

    public class MHRS_InvalidProvinceTerritory_FacilityX65_001530 : cEdit
    {
        public MHRS_InvalidProvinceTerritory_FacilityX65_001530(IModule module, bool externalOccurrence = false) : base(module, "FacilityX65_001530", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InvalidProvinceTerritory_FacilityX65_001530(messages, Module);
        }
    }

    public class MHRS_JusticeSystem_CC2f_002080 : cEdit
    {
        public MHRS_JusticeSystem_CC2f_002080(IModule module, bool externalOccurrence = false) : base(module, "CC2f_002080", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.JusticeSystem_CC2f_002080(messages, Module);
        }
    }

    public class MHRS_MedicalDiagnoses_I11_000691 : cEdit
    {
        public MHRS_MedicalDiagnoses_I11_000691(IModule module, bool externalOccurrence = false) : base(module, "I11_000691", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MedicalDiagnoses_I11_000691(messages, Module);
        }
    }

    public class MHRS_NoIncome_BB6g_001360 : cEdit
    {
        public MHRS_NoIncome_BB6g_001360(IModule module, bool externalOccurrence = false) : base(module, "BB6g_001360", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NoIncome_BB6g_001360(messages, Module);
        }
    }

    public class MHRS_NumECTSinceLastAssessment_X6_001660 : cEdit
    {
        public MHRS_NumECTSinceLastAssessment_X6_001660(IModule module, bool externalOccurrence = false) : base(module, "X6_001660", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NumECTSinceLastAssessment_X6_001660(messages, Module);
        }
    }

    public class MHRS_NumPsychAdmitsRecent_DD1_000520 : cEdit
    {
        public MHRS_NumPsychAdmitsRecent_DD1_000520(IModule module, bool externalOccurrence = false) : base(module, "DD1_000520", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NumPsychAdmitsRecent_DD1_000520(messages, Module);
        }
    }

    public class MHRS_NumPsychAdmitsRecent_DD1_000540 : cEdit
    {
        public MHRS_NumPsychAdmitsRecent_DD1_000540(IModule module, bool externalOccurrence = false) : base(module, "DD1_000540", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NumPsychAdmitsRecent_DD1_000540(messages, Module);
        }
    }

    public class MHRS_OtherMedicalDiagnoses_I11_001471 : cEdit
    {
        public MHRS_OtherMedicalDiagnoses_I11_001471(IModule module, bool externalOccurrence = false) : base(module, "I11h_I11m_001471", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.OtherMedicalDiagnoses_I11_001471(messages, Module);
        }
    }

    public class MHRS_OtherMedicalDiagnoses_I11_BB1_001221 : cEdit
    {
        public MHRS_OtherMedicalDiagnoses_I11_BB1_001221(IModule module, bool externalOccurrence = false) : base(module, "BB1_001221", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.OtherMedicalDiagnoses_I11_BB1_001221(messages, Module);
        }
    }

    public class MHRS_OtherMedicalDiagnoses_I11_BB1a_001221 : cEdit
    {
        public MHRS_OtherMedicalDiagnoses_I11_BB1a_001221(IModule module, bool externalOccurrence = false) : base(module, "BB1a_001221", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.OtherMedicalDiagnoses_I11_BB1a_001221(messages, Module, occurrenceNumber);
        }
    }

    public class MHRS_PainFrequency_I8a_000710 : cEdit
    {
        public MHRS_PainFrequency_I8a_000710(IModule module, bool externalOccurrence = false) : base(module, "I8a_000710", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PainFrequency_I8a_000710(messages, Module);
        }
    }

    public class MHRS_PainIntensity_I8b_000720 : cEdit
    {
        public MHRS_PainIntensity_I8b_000720(IModule module, bool externalOccurrence = false) : base(module, "I8b_000720", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PainIntensity_I8b_000720(messages, Module);
        }
    }

    public class MHRS_PatientType_Current_Patient_Type_001651 : cEdit
    {
        public MHRS_PatientType_Current_Patient_Type_001651(IModule module, bool externalOccurrence = false) : base(module, "CPT_001651", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Current_Patient_Type_001651(messages, Module);
        }
    }

    public class MHRS_Payment_X50a_000820 : cEdit
    {
        public MHRS_Payment_X50a_000820(IModule module, bool externalOccurrence = false) : base(module, "X50a_000820", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Payment_X50a_000820(messages, Module);
        }
    }

    public class MHRS_Payment_X50b_000820 : cEdit
    {
        public MHRS_Payment_X50b_000820(IModule module, bool externalOccurrence = false) : base(module, "X50b_000820", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Payment_X50b_000820(messages, Module);
        }
    }

    public class MHRS_Payment_X50c_000820 : cEdit
    {
        public MHRS_Payment_X50c_000820(IModule module, bool externalOccurrence = false) : base(module, "X50c_000820", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Payment_X50c_000820(messages, Module);
        }
    }

    public class MHRS_Payment_X50d_000820 : cEdit
    {
        public MHRS_Payment_X50d_000820(IModule module, bool externalOccurrence = false) : base(module, "X50d_000820", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Payment_X50d_000820(messages, Module);
        }
    }

    public class MHRS_Payment_X50e_000820 : cEdit
    {
        public MHRS_Payment_X50e_000820(IModule module, bool externalOccurrence = false) : base(module, "X50e_000820", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Payment_X50e_000820(messages, Module);
        }
    }

    public class MHRS_Payment_X50f_000820 : cEdit
    {
        public MHRS_Payment_X50f_000820(IModule module, bool externalOccurrence = false) : base(module, "X50f_000820", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Payment_X50f_000820(messages, Module);
        }
    }

    public class MHRS_Payment_X50g_000820 : cEdit
    {
        public MHRS_Payment_X50g_000820(IModule module, bool externalOccurrence = false) : base(module, "X50g_000820", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Payment_X50g_000820(messages, Module);
        }
    }

    public class MHRS_Payment_X50h_000820 : cEdit
    {
        public MHRS_Payment_X50h_000820(IModule module, bool externalOccurrence = false) : base(module, "X50h_000820", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Payment_X50h_000820(messages, Module);
        }
    }

    public class MHRS_Payment_X50i_000830 : cEdit
    {
        public MHRS_Payment_X50i_000830(IModule module, bool externalOccurrence = false) : base(module, "X50i_000830", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Payment_X50i_000830(messages, Module);
        }
    }

    public class MHRS_PoliceIntervention_A5aA5b_001611 : cEdit
    {
        public MHRS_PoliceIntervention_A5aA5b_001611(IModule module, bool externalOccurrence = false) : base(module, "A5aA5b_001611", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PoliceIntervention_A5aA5b_001611(messages, Module);
        }
    }

    public class MHRS_PoliceIntervention_A5aA5b_001630 : cEdit
    {
        public MHRS_PoliceIntervention_A5aA5b_001630(IModule module, bool externalOccurrence = false) : base(module, "A5aA5b_001630", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PoliceIntervention_A5aA5b_001630(messages, Module);
        }
    }

    public class MHRS_PoliceIntervention_A5aA5b_001640 : cEdit
    {
        public MHRS_PoliceIntervention_A5aA5b_001640(IModule module, bool externalOccurrence = false) : base(module, "A5aA5b_001640", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PoliceIntervention_A5aA5b_001640(messages, Module);
        }
    }

    public class MHRS_PostalCode_X60_001000 : cEdit
    {
        public MHRS_PostalCode_X60_001000(IModule module, bool externalOccurrence = false) : base(module, "X60_001000", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PostalCode_X60_001000(messages, Module);
        }
    }

    public class MHRS_PostalCode_X60_001200 : cEdit
    {
        public MHRS_PostalCode_X60_001200(IModule module, bool externalOccurrence = false) : base(module, "X60_001200", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PostalCode_X60_001200(messages, Module);
        }
    }

    public class MHRS_PsychAdmitsLife_DD2_000550 : cEdit
    {
        public MHRS_PsychAdmitsLife_DD2_000550(IModule module, bool externalOccurrence = false) : base(module, "DD2_000550", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PsychAdmitsLife_DD2_000550(messages, Module);
        }
    }

    public class MHRS_PsychAdmitsRecent_DD1_000530 : cEdit
    {
        public MHRS_PsychAdmitsRecent_DD1_000530(IModule module, bool externalOccurrence = false) : base(module, "DD1_000530", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PsychAdmitsRecent_DD1_000530(messages, Module);
        }
    }

    public class MHRS_ReasonAdmit_CC2f_000502 : cEdit
    {
        public MHRS_ReasonAdmit_CC2f_000502(IModule module, bool externalOccurrence = false) : base(module, "CC2f_000502", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ReasonAdmit_CC2f_000502(messages, Module);
        }
    }

    public class MHRS_ReasonAdmit_CC2f_001561 : cEdit
    {
        public MHRS_ReasonAdmit_CC2f_001561(IModule module, bool externalOccurrence = false) : base(module, "CC2f_001561", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ReasonAdmit_CC2f_001561(messages, Module);
        }
    }

    public class MHRS_ReasonAdmit_CC2g_001511 : cEdit
    {
        public MHRS_ReasonAdmit_CC2g_001511(IModule module, bool externalOccurrence = false) : base(module, "CC2g_001511", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ReasonAdmit_CC2g_001511(messages, Module);
        }
    }

    public class MHRS_ReasonAssessment_A2_001450 : cEdit
    {
        public MHRS_ReasonAssessment_A2_001450(IModule module, bool externalOccurrence = false) : base(module, "A2_001450", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ReasonAssessment_A2_001450(messages, Module);
        }
    }

    public class MHRS_ReferredFromFacilityNum_X65_002540 : cEdit
    {
        public MHRS_ReferredFromFacilityNum_X65_002540(IModule module, bool externalOccurrence = false) : base(module, "X65_002540", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ReferredFromFacilityNum_X65_002540(messages, Module);
        }
    }

    public class MHRS_ReferredFrom_X65_000841 : cEdit
    {
        public MHRS_ReferredFrom_X65_000841(IModule module, bool externalOccurrence = false) : base(module, "X65_000841", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ReferredFrom_X65_000841(messages, Module);
        }
    }

    public class MHRS_ResponsibilityForPayment_X50i_001500 : cEdit
    {
        public MHRS_ResponsibilityForPayment_X50i_001500(IModule module, bool externalOccurrence = false) : base(module, "X50i_001500", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ResponsibilityForPayment_X50i_001500(messages, Module);
        }
    }

    public class MHRS_SelfInjuriousConsidered_D1c_000631 : cEdit
    {
        public MHRS_SelfInjuriousConsidered_D1c_000631(IModule module, bool externalOccurrence = false) : base(module, "D1c_000631", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SelfInjuriousConsidered_D1c_000631(messages, Module);
        }
    }

    public class MHRS_SexAtBirth_BB1a_ValidValues : cEdit
    {
        public MHRS_SexAtBirth_BB1a_ValidValues(IModule module, bool externalOccurrence = false) : base(module, "BB1a_ValidValues", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SexAtBirth_BB1a_ValidValues(messages, Module);
        }
    }

    public class MHRS_StatusAtTimeAdmit_A3a_002350 : cEdit
    {
        public MHRS_StatusAtTimeAdmit_A3a_002350(IModule module, bool externalOccurrence = false) : base(module, "A3a_002350", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.StatusAtTimeAdmit_A3a_002350(messages, Module);
        }
    }

    public class MHRS_StatusAtTimeAssessment_A3b_002360 : cEdit
    {
        public MHRS_StatusAtTimeAssessment_A3b_002360(IModule module, bool externalOccurrence = false) : base(module, "A3b_002360", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.StatusAtTimeAssessment_A3b_002360(messages, Module);
        }
    }

    public class MHRS_TimeHospitalized_DD4_000570 : cEdit
    {
        public MHRS_TimeHospitalized_DD4_000570(IModule module, bool externalOccurrence = false) : base(module, "DD4_000570", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TimeHospitalized_DD4_000570(messages, Module);
        }
    }

    public class MHRS_TimeHospitalized_DD4_000580 : cEdit
    {
        public MHRS_TimeHospitalized_DD4_000580(IModule module, bool externalOccurrence = false) : base(module, "DD4_000580", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TimeHospitalized_DD4_000580(messages, Module);
        }
    }

    public class MHRS_TimeHospitalized_DD4_000590 : cEdit
    {
        public MHRS_TimeHospitalized_DD4_000590(IModule module, bool externalOccurrence = false) : base(module, "DD4_000590", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TimeHospitalized_DD4_000590(messages, Module);
        }
    }

    public class MHRS_TimeSinceLastDisch_DD3_000560 : cEdit
    {
        public MHRS_TimeSinceLastDisch_DD3_000560(IModule module, bool externalOccurrence = false) : base(module, "DD3_000560", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TimeSinceLastDisch_DD3_000560(messages, Module);
        }
    }

    public class MHRS_Toilet_G1d_000670 : cEdit
    {
        public MHRS_Toilet_G1d_000670(IModule module, bool externalOccurrence = false) : base(module, "G1d_000670", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Toilet_G1d_000670(messages, Module);
        }
    }

    public class MHRS_TotalDaysAwayBed_X130_001130 : cEdit
    {
        public MHRS_TotalDaysAwayBed_X130_001130(IModule module, bool externalOccurrence = false) : base(module, "X130_001130", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TotalDaysAwayBed_X130_001130(messages, Module);
        }
    }

    public class MHRS_TotalDaysAwayBed_X130_001890 : cEdit
    {
        public MHRS_TotalDaysAwayBed_X130_001890(IModule module, bool externalOccurrence = false) : base(module, "X130_001890", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TotalDaysAwayBed_X130_001890(messages, Module);
        }
    }

    public class MHRS_Wandering_E1a_000650 : cEdit
    {
        public MHRS_Wandering_E1a_000650(IModule module, bool externalOccurrence = false) : base(module, "E1a_000650", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Wandering_E1a_000650(messages, Module);
        }
    }

    public class MHRS_Weight_N1b_000760 : cEdit
    {
        public MHRS_Weight_N1b_000760(IModule module, bool externalOccurrence = false) : base(module, "N1b_000760", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Weight_N1b_000760(messages, Module);
        }
    }

    public class MHRS_A1 : cState
    {
        public MHRS_A1(IModule module, bool externalOccurrence = false) : base(module, "FK300601", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_A1_AssessmentReferenceDate(Module));
        }
    }

    public class MHRS_A2 : cState
    {
        public MHRS_A2(IModule module, bool externalOccurrence = false) : base(module, "FK300602", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_A2_ReasonAssessment(Module));
        }
    }

    public class MHRS_A3a : cState
    {
        public MHRS_A3a(IModule module, bool externalOccurrence = false) : base(module, "FK300603", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_A3a_StatusAtAdmission(Module));
        }
    }

    public class MHRS_A3b : cState
    {
        public MHRS_A3b(IModule module, bool externalOccurrence = false) : base(module, "FK300604", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_A3b_StatusTimeAssessment(Module.ModuleElement.ModuleID));
        }
    }

    public class MHRS_A4a : cState
    {
        public MHRS_A4a(IModule module, bool externalOccurrence = false) : base(module, "FK300607", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_A4a_CapacityCompetency(Module));
        }
    }

    public class MHRS_A4b : cState
    {
        public MHRS_A4b(IModule module, bool externalOccurrence = false) : base(module, "FK300608", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_A4b_CapacityCompetency(Module));
        }
    }

    public class MHRS_A4c : cState
    {
        public MHRS_A4c(IModule module, bool externalOccurrence = false) : base(module, "FK300609", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_A4c_CapacityCompetency(Module));
        }
    }

    public class MHRS_A4d : cState
    {
        public MHRS_A4d(IModule module, bool externalOccurrence = false) : base(module, "FK300610", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_A4d_CapacityCompetency(Module));
        }
    }

    public class MHRS_A5a : cState
    {
        public MHRS_A5a(IModule module, bool externalOccurrence = false) : base(module, "FK300611", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_A5a_PoliceIntervention());
        }
    }

    public class MHRS_A5b : cState
    {
        public MHRS_A5b(IModule module, bool externalOccurrence = false) : base(module, "FK300612", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_A5b_PoliceIntervention());
        }
    }

    public class MHRS_AA3 : cState
    {
        public MHRS_AA3(IModule module, bool externalOccurrence = false) : base(module, "FK300210", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_AA3_CaseRecord(Module));
        }
    }

    public class MHRS_AA5 : cState
    {
        public MHRS_AA5(IModule module, bool externalOccurrence = false) : base(module, "FK300212", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_AA5_UnitIdentifier());
        }
    }

    public class MHRS_B1a : cState
    {
        public MHRS_B1a(IModule module, bool externalOccurrence = false) : base(module, "FK300701", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1a_MentalState());
        }
    }

    public class MHRS_B1aa : cState
    {
        public MHRS_B1aa(IModule module, bool externalOccurrence = false) : base(module, "FK300727", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1aa_MentalState());
        }
    }

    public class MHRS_B1b : cState
    {
        public MHRS_B1b(IModule module, bool externalOccurrence = false) : base(module, "FK300702", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1b_MentalState());
        }
    }

    public class MHRS_B1bb : cState
    {
        public MHRS_B1bb(IModule module, bool externalOccurrence = false) : base(module, "FK300728", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1bb_MentalState());
        }
    }

    public class MHRS_B1c : cState
    {
        public MHRS_B1c(IModule module, bool externalOccurrence = false) : base(module, "FK300703", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1c_MentalState());
        }
    }

    public class MHRS_B1cc : cState
    {
        public MHRS_B1cc(IModule module, bool externalOccurrence = false) : base(module, "FK300729", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1cc_MentalState());
        }
    }

    public class MHRS_B1d : cState
    {
        public MHRS_B1d(IModule module, bool externalOccurrence = false) : base(module, "FK300704", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1d_MentalState());
        }
    }

    public class MHRS_B1dd : cState
    {
        public MHRS_B1dd(IModule module, bool externalOccurrence = false) : base(module, "FK300730", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1dd_MentalState());
        }
    }

    public class MHRS_B1e : cState
    {
        public MHRS_B1e(IModule module, bool externalOccurrence = false) : base(module, "FK300705", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1e_MentalState());
        }
    }

    public class MHRS_B1ee : cState
    {
        public MHRS_B1ee(IModule module, bool externalOccurrence = false) : base(module, "FK300731", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1ee_MentalState());
        }
    }

    public class MHRS_B1f : cState
    {
        public MHRS_B1f(IModule module, bool externalOccurrence = false) : base(module, "FK300706", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1f_MentalState());
        }
    }

    public class MHRS_B1ff : cState
    {
        public MHRS_B1ff(IModule module, bool externalOccurrence = false) : base(module, "FK300732", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1ff_MentalState());
        }
    }

    public class MHRS_B1g : cState
    {
        public MHRS_B1g(IModule module, bool externalOccurrence = false) : base(module, "FK300707", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1g_MentalState());
        }
    }

    public class MHRS_B1gg : cState
    {
        public MHRS_B1gg(IModule module, bool externalOccurrence = false) : base(module, "FK300733", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1gg_MentalState());
        }
    }

    public class MHRS_B1h : cState
    {
        public MHRS_B1h(IModule module, bool externalOccurrence = false) : base(module, "FK300708", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1h_MentalState());
        }
    }

    public class MHRS_B1i : cState
    {
        public MHRS_B1i(IModule module, bool externalOccurrence = false) : base(module, "FK300709", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1i_MentalState());
        }
    }

    public class MHRS_B1j : cState
    {
        public MHRS_B1j(IModule module, bool externalOccurrence = false) : base(module, "FK300710", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1j_MentalState());
        }
    }

    public class MHRS_B1k : cState
    {
        public MHRS_B1k(IModule module, bool externalOccurrence = false) : base(module, "FK300711", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1k_MentalState());
        }
    }

    public class MHRS_B1l : cState
    {
        public MHRS_B1l(IModule module, bool externalOccurrence = false) : base(module, "FK300712", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1l_MentalState());
        }
    }

    public class MHRS_B1m : cState
    {
        public MHRS_B1m(IModule module, bool externalOccurrence = false) : base(module, "FK300713", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1m_MentalState());
        }
    }

    public class MHRS_B1n : cState
    {
        public MHRS_B1n(IModule module, bool externalOccurrence = false) : base(module, "FK300714", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1n_MentalState());
        }
    }

    public class MHRS_B1o : cState
    {
        public MHRS_B1o(IModule module, bool externalOccurrence = false) : base(module, "FK300715", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1o_MentalState());
        }
    }

    public class MHRS_B1p : cState
    {
        public MHRS_B1p(IModule module, bool externalOccurrence = false) : base(module, "FK300716", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1p_MentalState());
        }
    }

    public class MHRS_B1q : cState
    {
        public MHRS_B1q(IModule module, bool externalOccurrence = false) : base(module, "FK300717", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1q_MentalState());
        }
    }

    public class MHRS_B1r : cState
    {
        public MHRS_B1r(IModule module, bool externalOccurrence = false) : base(module, "FK300718", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1r_MentalState());
        }
    }

    public class MHRS_B1s : cState
    {
        public MHRS_B1s(IModule module, bool externalOccurrence = false) : base(module, "FK300719", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1s_MentalState());
        }
    }

    public class MHRS_B1t : cState
    {
        public MHRS_B1t(IModule module, bool externalOccurrence = false) : base(module, "FK300720", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1t_MentalState());
        }
    }

    public class MHRS_B1u : cState
    {
        public MHRS_B1u(IModule module, bool externalOccurrence = false) : base(module, "FK300721", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1u_MentalState());
        }
    }

    public class MHRS_B1v : cState
    {
        public MHRS_B1v(IModule module, bool externalOccurrence = false) : base(module, "FK300722", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1v_MentalState());
        }
    }

    public class MHRS_B1w : cState
    {
        public MHRS_B1w(IModule module, bool externalOccurrence = false) : base(module, "FK300723", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1w_MentalState());
        }
    }

    public class MHRS_B1x : cState
    {
        public MHRS_B1x(IModule module, bool externalOccurrence = false) : base(module, "FK300724", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1x_MentalState());
        }
    }

    public class MHRS_B1y : cState
    {
        public MHRS_B1y(IModule module, bool externalOccurrence = false) : base(module, "FK300725", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1y_MentalState());
        }
    }

    public class MHRS_B1z : cState
    {
        public MHRS_B1z(IModule module, bool externalOccurrence = false) : base(module, "FK300726", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B1z_MentalState());
        }
    }

    public class MHRS_B2 : cState
    {
        public MHRS_B2(IModule module, bool externalOccurrence = false) : base(module, "FK300734", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_B2_InsightMentalHealth());
        }
    }

    public class MHRS_BB1a : cState
    {
        public MHRS_BB1a(IModule module, bool externalOccurrence = false) : base(module, "FK300302", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_BB1a_SexAtBirth(Module.ModuleElement.ModuleID));
        }
    }

    public class MHRS_BB1b : cState
    {
        public MHRS_BB1b(IModule module, bool externalOccurrence = false) : base(module, "FK300331", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_BB1b_GenderIdentity(Module.ModuleElement.ModuleID));
        }
    }

    public class MHRS_BB2 : cState
    {
        public MHRS_BB2(IModule module, bool externalOccurrence = false) : base(module, "FK300303", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_BB2_BirthDate(Module.ModuleElement.ModuleID));
        }
    }

    public class MHRS_BB3 : cState
    {
        public MHRS_BB3(IModule module, bool externalOccurrence = false) : base(module, "FK300305", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_BB3_MaritalStatus(Module.ModuleElement.ModuleID));
        }
    }

    public class MHRS_BB4 : cState
    {
        public MHRS_BB4(IModule module, bool externalOccurrence = false) : base(module, "FK300306", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_BB4_Language(Module.ModuleElement.ModuleID));
        }
    }

    public class MHRS_BB5 : cState
    {
        public MHRS_BB5(IModule module, bool externalOccurrence = false) : base(module, "FK300307", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_BB5_Education(Module.ModuleElement.ModuleID));
        }
    }

    public class MHRS_BB6a : cState
    {
        public MHRS_BB6a(IModule module, bool externalOccurrence = false) : base(module, "FK300308", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_BB6a_SourceOfIncome(Module));
        }
    }

    public class MHRS_BB6b : cState
    {
        public MHRS_BB6b(IModule module, bool externalOccurrence = false) : base(module, "FK300309", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_BB6b_SourceOfIncome(Module));
        }
    }

    public class MHRS_BB6c : cState
    {
        public MHRS_BB6c(IModule module, bool externalOccurrence = false) : base(module, "FK300310", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_BB6c_SourceOfIncome(Module));
        }
    }

    public class MHRS_BB6d : cState
    {
        public MHRS_BB6d(IModule module, bool externalOccurrence = false) : base(module, "FK300311", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_BB6d_SourceOfIncome(Module));
        }
    }

    public class MHRS_BB6e : cState
    {
        public MHRS_BB6e(IModule module, bool externalOccurrence = false) : base(module, "FK300312", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_BB6e_SourceOfIncome(Module));
        }
    }

    public class MHRS_BB6f : cState
    {
        public MHRS_BB6f(IModule module, bool externalOccurrence = false) : base(module, "FK300313", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_BB6f_SourceOfIncome(Module));
        }
    }

    public class MHRS_BB6g : cState
    {
        public MHRS_BB6g(IModule module, bool externalOccurrence = false) : base(module, "FK300314", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_BB6g_SourceOfIncome(Module));
        }
    }

    public class MHRS_BB7a : cState
    {
        public MHRS_BB7a(IModule module, bool externalOccurrence = false) : base(module, "FK300324", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_BB7a_IndigenousIdentity(Module));
        }
    }

    public class MHRS_BB7b : cState
    {
        public MHRS_BB7b(IModule module, bool externalOccurrence = false) : base(module, "FK300325", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_BB7b_IndigenousIdentity(Module));
        }
    }

    public class MHRS_BB7c : cState
    {
        public MHRS_BB7c(IModule module, bool externalOccurrence = false) : base(module, "FK300326", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_BB7c_IndigenousIdentity(Module));
        }
    }

    public class MHRS_BB7d : cState
    {
        public MHRS_BB7d(IModule module, bool externalOccurrence = false) : base(module, "FK300332", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_BB7d_IndigenousIdentity(Module));
        }
    }

    public class MHRS_BB7e : cState
    {
        public MHRS_BB7e(IModule module, bool externalOccurrence = false) : base(module, "FK300333", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_BB7e_IndigenousIdentity(Module));
        }
    }

    public class MHRS_BB7f : cState
    {
        public MHRS_BB7f(IModule module, bool externalOccurrence = false) : base(module, "FK300334", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_BB7f_IndigenousIdentity(Module));
        }
    }

    public class MHRS_C1 : cState
    {
        public MHRS_C1(IModule module, bool externalOccurrence = false) : base(module, "FK300801", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_C1_Alcohol());
        }
    }

    public class MHRS_C2a : cState
    {
        public MHRS_C2a(IModule module, bool externalOccurrence = false) : base(module, "FK300802", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_C2a_SubstanceUse());
        }
    }

    public class MHRS_C2b : cState
    {
        public MHRS_C2b(IModule module, bool externalOccurrence = false) : base(module, "FK300803", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_C2b_SubstanceUse());
        }
    }

    public class MHRS_C2c : cState
    {
        public MHRS_C2c(IModule module, bool externalOccurrence = false) : base(module, "FK300804", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_C2c_SubstanceUse());
        }
    }

    public class MHRS_C2d : cState
    {
        public MHRS_C2d(IModule module, bool externalOccurrence = false) : base(module, "FK300805", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_C2d_SubstanceUse());
        }
    }

    public class MHRS_C2e : cState
    {
        public MHRS_C2e(IModule module, bool externalOccurrence = false) : base(module, "FK300806", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_C2e_SubstanceUse());
        }
    }

    public class MHRS_C2f : cState
    {
        public MHRS_C2f(IModule module, bool externalOccurrence = false) : base(module, "FK300807", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_C2f_SubstanceUse());
        }
    }

    public class MHRS_CC2a : cState
    {
        public MHRS_CC2a(IModule module, bool externalOccurrence = false) : base(module, "FK300402", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_CC2a_ReasonForAdmission(Module));
        }
    }

    public class MHRS_CC2b : cState
    {
        public MHRS_CC2b(IModule module, bool externalOccurrence = false) : base(module, "FK300403", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_CC2b_ReasonForAdmission(Module));
        }
    }

    public class MHRS_CC2c : cState
    {
        public MHRS_CC2c(IModule module, bool externalOccurrence = false) : base(module, "FK300404", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_CC2c_ReasonForAdmission(Module));
        }
    }

    public class MHRS_CC2d : cState
    {
        public MHRS_CC2d(IModule module, bool externalOccurrence = false) : base(module, "FK300405", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_CC2d_ReasonForAdmission(Module));
        }
    }

    public class MHRS_CC2e : cState
    {
        public MHRS_CC2e(IModule module, bool externalOccurrence = false) : base(module, "FK300406", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_CC2e_ReasonForAdmission(Module));
        }
    }

    public class MHRS_CC2f : cState
    {
        public MHRS_CC2f(IModule module, bool externalOccurrence = false) : base(module, "FK300407", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_CC2f_ReasonForAdmission(Module));
        }
    }

    public class MHRS_CC2g : cState
    {
        public MHRS_CC2g(IModule module, bool externalOccurrence = false) : base(module, "FK300408", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_CC2g_ReasonForAdmission(Module));
        }
    }

    public class MHRS_CC2h : cState
    {
        public MHRS_CC2h(IModule module, bool externalOccurrence = false) : base(module, "FK300409", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_CC2h_ReasonForAdmission(Module));
        }
    }

    public class MHRS_CC3 : cState
    {
        public MHRS_CC3(IModule module, bool externalOccurrence = false) : base(module, "FK300411", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_CC3(Module.ModuleElement.ModuleID));
        }
    }

    public class MHRS_CC4a : cState
    {
        public MHRS_CC4a(IModule module, bool externalOccurrence = false) : base(module, "FK300412", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_CC4a_AdmittedFrom(Module.ModuleElement.ModuleID));
        }
    }

    public class MHRS_CC4b : cState
    {
        public MHRS_CC4b(IModule module, bool externalOccurrence = false) : base(module, "FK300413", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_CC4b_UsualResidentialStatus(Module.ModuleElement.ModuleID));
        }
    }

    public class MHRS_CC5 : cState
    {
        public MHRS_CC5(IModule module, bool externalOccurrence = false) : base(module, "FK300415", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_CC5_ResidentialStability(Module.ModuleElement.ModuleID));
        }
    }

    public class MHRS_ChartNumber : cState
    {
        public MHRS_ChartNumber(IModule module, bool externalOccurrence = false) : base(module, "FK300103", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_X30_ChartNumber());
        }
    }

    public class MHRS_DD1 : cState
    {
        public MHRS_DD1(IModule module, bool externalOccurrence = false) : base(module, "FK300501", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_DD1_NumberPsycAdmitsRecent(Module.ModuleElement.ModuleID));
        }
    }

    public class MHRS_DD2 : cState
    {
        public MHRS_DD2(IModule module, bool externalOccurrence = false) : base(module, "FK300502", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_DD2_NumberPsycAdmitsLifetime(Module.ModuleElement.ModuleID));
        }
    }

    public class MHRS_DD3 : cState
    {
        public MHRS_DD3(IModule module, bool externalOccurrence = false) : base(module, "FK300503", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_DD3_TimeSinceDisch(Module.ModuleElement.ModuleID));
        }
    }

    public class MHRS_DD4 : cState
    {
        public MHRS_DD4(IModule module, bool externalOccurrence = false) : base(module, "FK300504", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_DD4_TimeHosp(Module.ModuleElement.ModuleID));
        }
    }

    public class MHRS_DD5 : cState
    {
        public MHRS_DD5(IModule module, bool externalOccurrence = false) : base(module, "FK300505", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_DD5_ContactMentalHealth(Module.ModuleElement.ModuleID));
        }
    }

    public class MHRS_DD6 : cState
    {
        public MHRS_DD6(IModule module, bool externalOccurrence = false) : base(module, "FK300506", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_DD6_AgeFirstHosp(Module.ModuleElement.ModuleID));
        }
    }

    public class MHRS_HCNProvince : cState
    {
        public MHRS_HCNProvince(IModule module, bool externalOccurrence = false) : base(module, "FK300206", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_X20_Province(Module.ModuleElement.ModuleID));
        }
    }

    public class MHRS_HealthCareNumber : cState
    {
        public MHRS_HealthCareNumber(IModule module, bool externalOccurrence = false) : base(module, "FK300208", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS__AA2_HCNumber(Module));
        }
    }

    public class MHRS_InstitutionNumber : cState
    {
        public MHRS_InstitutionNumber(IModule module, bool externalOccurrence = false) : base(module, "FK300211", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_AA4_InstitutionNumber(Module));
        }
    }

    public class MHRS_RecordID : cState
    {
        public MHRS_RecordID(IModule module, bool externalOccurrence = false) : base(module, "FK300001", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_RecordID());
        }
    }

    public class MHRS_VisitDate : cState
    {
        public MHRS_VisitDate(IModule module, bool externalOccurrence = false) : base(module, "FK300007", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_VisitDate(Module.ModuleElement.ModuleID));
        }
    }

    public class MHRS_VisitTime : cState
    {
        public MHRS_VisitTime(IModule module, bool externalOccurrence = false) : base(module, "FK300008", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_VisitTime(Module));
        }
    }

    public class MHRS_X10 : cState
    {
        public MHRS_X10(IModule module, bool externalOccurrence = false) : base(module, "FK300205", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_X10_CountryOfResidence(Module.ModuleElement.ModuleID));
        }
    }

    public class MHRS_X2 : cState
    {
        public MHRS_X2(IModule module, bool externalOccurrence = false) : base(module, "FK300113", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_X2());
        }
    }

    public class MHRS_X4 : cState
    {
        public MHRS_X4(IModule module, bool externalOccurrence = false) : base(module, "FK300207", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_X4_HCNStatus(Module.ModuleElement.ModuleID));
        }
    }

    public class MHRS_X40 : cState
    {
        public MHRS_X40(IModule module, bool externalOccurrence = false) : base(module, "FK300304", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_X40_BirthDateEstimated(Module.ModuleElement.ModuleID));
        }
    }

    public class MHRS_X50a : cState
    {
        public MHRS_X50a(IModule module, bool externalOccurrence = false) : base(module, "FK300315", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_X50a_ResponsibilityForPayment(Module));
        }
    }

    public class MHRS_X50b : cState
    {
        public MHRS_X50b(IModule module, bool externalOccurrence = false) : base(module, "FK300316", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_X50b_ResponsibilityForPayment(Module));
        }
    }

    public class MHRS_X50c : cState
    {
        public MHRS_X50c(IModule module, bool externalOccurrence = false) : base(module, "FK300317", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_X50c_ResponsibilityForPayment(Module));
        }
    }

    public class MHRS_X50d : cState
    {
        public MHRS_X50d(IModule module, bool externalOccurrence = false) : base(module, "FK300318", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_X50d_ResponsibilityForPayment(Module));
        }
    }

    public class MHRS_X50e : cState
    {
        public MHRS_X50e(IModule module, bool externalOccurrence = false) : base(module, "FK300319", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_X50e_ResponsibilityForPayment(Module));
        }
    }

    public class MHRS_X50f : cState
    {
        public MHRS_X50f(IModule module, bool externalOccurrence = false) : base(module, "FK300320", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_X50f_ResponsibilityForPayment(Module));
        }
    }

    public class MHRS_X50g : cState
    {
        public MHRS_X50g(IModule module, bool externalOccurrence = false) : base(module, "FK300321", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_X50g_ResponsibilityForPayment(Module));
        }
    }

    public class MHRS_X50h : cState
    {
        public MHRS_X50h(IModule module, bool externalOccurrence = false) : base(module, "FK300322", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_X50h_ResponsibilityForPayment(Module));
        }
    }

    public class MHRS_X50i : cState
    {
        public MHRS_X50i(IModule module, bool externalOccurrence = false) : base(module, "FK300323", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_X50i_ResponsibilityForPayment(Module));
        }
    }

    public class MHRS_X60 : cState
    {
        public MHRS_X60(IModule module, bool externalOccurrence = false) : base(module, "FK300410", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_X60_PostalCode(Module.ModuleElement.ModuleID));
        }
    }

    public class MHRS_X65 : cState
    {
        public MHRS_X65(IModule module, bool externalOccurrence = false) : base(module, "FK300414", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_X65_ReferredFrom(Module));
        }
    }

    public class MHRS_X9a : cState
    {
        public MHRS_X9a(IModule module, bool externalOccurrence = false) : base(module, "FK300605", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_X9a_ForensicStatusTimeAdmit(Module));
        }
    }

    public class MHRS_X9b : cState
    {
        public MHRS_X9b(IModule module, bool externalOccurrence = false) : base(module, "FK300606", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_X9b_ForensicStatusTimeAssessment(Module));
        }
    }
}
