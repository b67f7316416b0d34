using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class Mhrs_EditsFactory : IEditsFactory
    {
        private void A1(IEdits parent)
        {
            Subscribe(parent, "CC1_000490", (edits) => ((MHRS_EditMethodsBase)edits).DateStayBegan_CC1_000490, casemix: false);
            Subscribe(parent, "A1_001100", (edits) => ((MHRS_EditMethodsBase)edits).AssessmentRefDate_A1_001100, casemix: false);
            Subscribe(parent, "A1_001430", (edits) => ((MHRS_EditMethodsBase)edits).AssessmentReferenceDate_A1_001430, casemix: false);
            Subscribe(parent, "A1_001461", (edits) => ((MHRS_EditMethodsBase)edits).AssessmentReferenceDate_A1_001461, casemix: false);
            Subscribe(parent, "X130_001900", (edits) => ((MHRS_EditMethodsBase)edits).DaysAwayBedComb_X130_001900, casemix: false);
            Subscribe(parent, "X131_002700", (edits) => ((MHRS_EditMethodsBase)edits).DaysAwayFromBedPreviousFiscalYear_X131_002700, casemix: false);
            Subscribe(parent, "X131_002570", (edits) => ((MHRS_EditMethodsBase)edits).DaysAwayFromBedPreviousFiscalYear_X131_002570, casemix: false);
            Subscribe(parent, "X131_002590", (edits) => ((MHRS_EditMethodsBase)edits).DaysAwayFromBedPreviousFiscalYear_X131_002590, casemix: false);
            Subscribe(parent, "X131_002600", (edits) => ((MHRS_EditMethodsBase)edits).DaysAwayFromBedPreviousFiscalYear_X131_002600, casemix: false);
            Subscribe(parent, "X131_002560", (edits) => ((MHRS_EditMethodsBase)edits).DaysAwayFromBedPreviousFiscalYear_X131_002560, casemix: false);
            Subscribe(parent, "X75_001671", (edits) => ((MHRS_EditMethodsBase)edits).DaysInAlternativeLevelOfCare_X75_001671, casemix: false);
            Subscribe(parent, "X75_001675", (edits) => ((MHRS_EditMethodsBase)edits).DaysInAlternativeLevelOfCare_X75_001675, casemix: false);
            Subscribe(parent, "X130_20044", (edits) => ((MHRS_EditMethodsBase)edits).TotalDaysAwayBed_X130_20044, casemix: false);
            Subscribe(parent, "X130_20045", (edits) => ((MHRS_EditMethodsBase)edits).TotalDaysAwayBed_X130_20045, casemix: false);
            Subscribe(parent, "X141_003140", (edits) => ((MHRS_EditMethodsBase)edits).DischargeHomeCareServices_X141_20760, casemix: false);
            Subscribe(parent, "X160_02700", (edits) => ((MHRS_EditMethodsBase)edits).SchizophreniaPrimaryDiagnosis_X160_02700, casemix: false);
            Subscribe(parent, "X160_02710", (edits) => ((MHRS_EditMethodsBase)edits).SchizophreniaPrimaryDiagnosis_X160_02710, casemix: false);
            Subscribe(parent, "X161_02720_7", (edits) => ((MHRS_EditMethodsBase)edits).LongActingInjectableMedication_X161_02720, casemix: false);
            Subscribe(parent, "X162_02740_7", (edits) => ((MHRS_EditMethodsBase)edits).TreatmentResistant_X162_02740, casemix: false);
            Subscribe(parent, "X163_02760_7", (edits) => ((MHRS_EditMethodsBase)edits).TreatmentWithClozapine_X163_02760, casemix: false);
            Subscribe(parent, "X164_02780_7", (edits) => ((MHRS_EditMethodsBase)edits).CarePlanSent_X164_02780, casemix: false);
            Subscribe(parent, "X161_02730_5", (edits) => ((MHRS_EditMethodsBase)edits).LongActingInjectableMedication_X161_02730, casemix: false);
            Subscribe(parent, "X162_02750_5", (edits) => ((MHRS_EditMethodsBase)edits).TreatmentResistant_X162_02750, casemix: false);
            Subscribe(parent, "X163_02770_5", (edits) => ((MHRS_EditMethodsBase)edits).TreatmentWithClozapine_X163_02770, casemix: false);
            Subscribe(parent, "X164_02790_5", (edits) => ((MHRS_EditMethodsBase)edits).CarePlanSent_X164_02790, casemix: false);
            Subscribe(parent, "X161_02800_q2a", (edits) => ((MHRS_EditMethodsBase)edits).LongActingInjectableMedication_X161_2800, casemix: false);
            Subscribe(parent, "X162_02810_q2a", (edits) => ((MHRS_EditMethodsBase)edits).TreatmentResistant_X162_02810, casemix: false);
            Subscribe(parent, "X163_02820_q2a", (edits) => ((MHRS_EditMethodsBase)edits).TreatmentResistant_X163_02820, casemix: false);
            Subscribe(parent, "X164_02830_q2a", (edits) => ((MHRS_EditMethodsBase)edits).CarePlanSent_X164_02830, casemix: false);
            Subscribe(parent, "A1_000270", (edits) => ((MHRS_EditMethodsBase)edits).AssessmentRefDate_A1_000270, casemix: false);
        }

        private void A2(IEdits parent)
        {
            Subscribe(parent, "A2_000600", (edits) => ((MHRS_EditMethodsBase)edits).AssessmentReason_A2_000600, casemix: false);
            Subscribe(parent, "A2_000610", (edits) => ((MHRS_EditMethodsBase)edits).AssessmentReason_A2_000610, casemix: false);
            Subscribe(parent, "A2_001450", (edits) => ((MHRS_EditMethodsBase)edits).ReasonAssessment_A2_001450, casemix: false);
            Subscribe(parent, "A2_000111", (edits) => ((MHRS_EditMethodsBase)edits).AssessmentReason_A2_000111, casemix: false);
        }

        private void A3a(IEdits parent)
        {
            Subscribe(parent, "CC2f_000502", (edits) => ((MHRS_EditMethodsBase)edits).ReasonAdmit_CC2f_000502, casemix: false);
            Subscribe(parent, "A3a_001580", (edits) => ((MHRS_EditMethodsBase)edits).AdmitStatus_A3a_001580, casemix: false);
            Subscribe(parent, "A3a_001580", (edits) => ((MHRS_EditMethodsBase)edits).AdmitStatus_A3a_001580, casemix: false);
            Subscribe(parent, "A3b_001590", (edits) => ((MHRS_EditMethodsBase)edits).AssessmentStatus_A3b_001590, casemix: false);
            Subscribe(parent, "A3a_002350", (edits) => ((MHRS_EditMethodsBase)edits).StatusAtTimeAdmit_A3a_002350, casemix: false);
            Subscribe(parent, "A3a_003120", (edits) => ((MHRS_EditMethodsBase)edits).StatusAtTimeOfAdmission_A3a_003120, casemix: false);
            Subscribe(parent, "X9a_002280", (edits) => ((MHRS_EditMethodsBase)edits).ForensicStatusAdmit_X9a_002280, casemix: false);
            Subscribe(parent, "X9a_002290", (edits) => ((MHRS_EditMethodsBase)edits).ForensicStatusAdmit_X9a_002290, casemix: false);
            Subscribe(parent, "X9a_002310", (edits) => ((MHRS_EditMethodsBase)edits).ForensicStatusAdmit_X9a_002310, casemix: false);
        }

        private void A3b(IEdits parent)
        {
            Subscribe(parent, "CC2f_000502", (edits) => ((MHRS_EditMethodsBase)edits).ReasonAdmit_CC2f_000502, casemix: false);
            Subscribe(parent, "A3a_001580", (edits) => ((MHRS_EditMethodsBase)edits).AdmitStatus_A3a_001580, casemix: false);
            Subscribe(parent, "A3b_001590", (edits) => ((MHRS_EditMethodsBase)edits).AssessmentStatus_A3b_001590, casemix: false);
            Subscribe(parent, "A3b_001600", (edits) => ((MHRS_EditMethodsBase)edits).AssessmentStatus_A3b_001600, casemix: false);
            Subscribe(parent, "A5aA5b_001630", (edits) => ((MHRS_EditMethodsBase)edits).PoliceIntervention_A5aA5b_001630, casemix: false);
            Subscribe(parent, "Q5_001651", (edits) => ((MHRS_EditMethodsBase)edits).PatientType_Q5_001651, casemix: false);
            Subscribe(parent, "X9b_002300", (edits) => ((MHRS_EditMethodsBase)edits).ForensicStatusAssessment_X9b_002300, casemix: false);
            Subscribe(parent, "X9b_002320", (edits) => ((MHRS_EditMethodsBase)edits).ForensicStatusAssessment_X9b_002320, casemix: false);
            Subscribe(parent, "A3b_002360", (edits) => ((MHRS_EditMethodsBase)edits).StatusAtTimeAssessment_A3b_002360, casemix: false);
        }

        private void X9a(IEdits parent)
        {
            Subscribe(parent, "X9a_002280", (edits) => ((MHRS_EditMethodsBase)edits).ForensicStatusAdmit_X9a_002280, casemix: false);
            Subscribe(parent, "X9a_002290", (edits) => ((MHRS_EditMethodsBase)edits).ForensicStatusAdmit_X9a_002290, casemix: false);
            Subscribe(parent, "X9a_002310", (edits) => ((MHRS_EditMethodsBase)edits).ForensicStatusAdmit_X9a_002310, casemix: false);
            Subscribe(parent, "A3a_002350", (edits) => ((MHRS_EditMethodsBase)edits).StatusAtTimeAdmit_A3a_002350, casemix: false);
            Subscribe(parent, "A3a_003120", (edits) => ((MHRS_EditMethodsBase)edits).StatusAtTimeOfAdmission_A3a_003120, casemix: false);
            Subscribe(parent, "A3b_003120", (edits) => ((MHRS_EditMethodsBase)edits).StatusAtTimeOfAssessment_A3b_003120, casemix: false);
        }

        private void X9b(IEdits parent)
        {
            Subscribe(parent, "X9b_002300", (edits) => ((MHRS_EditMethodsBase)edits).ForensicStatusAssessment_X9b_002300, casemix: false);
            Subscribe(parent, "X9b_002320", (edits) => ((MHRS_EditMethodsBase)edits).ForensicStatusAssessment_X9b_002320, casemix: false);
            Subscribe(parent, "A3b_003120", (edits) => ((MHRS_EditMethodsBase)edits).StatusAtTimeOfAssessment_A3b_003120, casemix: false);
            Subscribe(parent, "A3b_002360", (edits) => ((MHRS_EditMethodsBase)edits).StatusAtTimeAssessment_A3b_002360, casemix: false);
        }

        private void A4a(IEdits parent)
        {
        }

        private void A4b(IEdits parent)
        {
        }

        private void A4c(IEdits parent)
        {
        }

        private void A4d(IEdits parent)
        {
        }

        private void A5a(IEdits parent)
        {
            Subscribe(parent, "A5aA5b_001611", (edits) => ((MHRS_EditMethodsBase)edits).PoliceIntervention_A5aA5b_001611, casemix: false);
            Subscribe(parent, "A5aA5b_001630", (edits) => ((MHRS_EditMethodsBase)edits).PoliceIntervention_A5aA5b_001630, casemix: false);
            Subscribe(parent, "A5aA5b_001640", (edits) => ((MHRS_EditMethodsBase)edits).PoliceIntervention_A5aA5b_001640, casemix: false);
        }

        private void A5b(IEdits parent)
        {
            Subscribe(parent, "A5aA5b_001611", (edits) => ((MHRS_EditMethodsBase)edits).PoliceIntervention_A5aA5b_001611, casemix: false);
            Subscribe(parent, "A5aA5b_001630", (edits) => ((MHRS_EditMethodsBase)edits).PoliceIntervention_A5aA5b_001630, casemix: false);
            Subscribe(parent, "A5aA5b_001640", (edits) => ((MHRS_EditMethodsBase)edits).PoliceIntervention_A5aA5b_001640, casemix: false);
        }

        private void SignOffA(IEdits parent)
        {
        }

        private void SignDateA(IEdits parent)
        {
        }

        private void SignCoderA(IEdits parent)
        {
        }

        private void B1a(IEdits parent)
        {
        }

        private void B1b(IEdits parent)
        {
        }

        private void B1c(IEdits parent)
        {
        }

        private void B1d(IEdits parent)
        {
        }

        private void B1e(IEdits parent)
        {
        }

        private void B1f(IEdits parent)
        {
        }

        private void B1g(IEdits parent)
        {
        }

        private void B1h(IEdits parent)
        {
        }

        private void B1i(IEdits parent)
        {
        }

        private void B1j(IEdits parent)
        {
        }

        private void B1k(IEdits parent)
        {
        }

        private void B1l(IEdits parent)
        {
        }

        private void B1m(IEdits parent)
        {
        }

        private void B1n(IEdits parent)
        {
        }

        private void B1o(IEdits parent)
        {
        }

        private void B1p(IEdits parent)
        {
        }

        private void B1q(IEdits parent)
        {
        }

        private void B1r(IEdits parent)
        {
        }

        private void B1s(IEdits parent)
        {
        }

        private void B1t(IEdits parent)
        {
        }

        private void B1u(IEdits parent)
        {
        }

        private void B1v(IEdits parent)
        {
        }

        private void B1w(IEdits parent)
        {
        }

        private void B1x(IEdits parent)
        {
        }

        private void B1y(IEdits parent)
        {
        }

        private void B1z(IEdits parent)
        {
        }

        private void B1aa(IEdits parent)
        {
        }

        private void B1bb(IEdits parent)
        {
        }

        private void B1cc(IEdits parent)
        {
        }

        private void B1dd(IEdits parent)
        {
        }

        private void B1ee(IEdits parent)
        {
        }

        private void B1ff(IEdits parent)
        {
        }

        private void B1gg(IEdits parent)
        {
        }

        private void B2(IEdits parent)
        {
        }

        private void SignOffB(IEdits parent)
        {
        }

        private void SignDateB(IEdits parent)
        {
        }

        private void SignCoderB(IEdits parent)
        {
        }

        private void C1(IEdits parent)
        {
        }

        private void C2a(IEdits parent)
        {
        }

        private void C2b(IEdits parent)
        {
        }

        private void C2c(IEdits parent)
        {
        }

        private void C2d(IEdits parent)
        {
        }

        private void C2e(IEdits parent)
        {
        }

        private void C2f(IEdits parent)
        {
        }

        private void C3(IEdits parent)
        {
        }

        private void C4a(IEdits parent)
        {
        }

        private void C4b(IEdits parent)
        {
        }

        private void C4c(IEdits parent)
        {
        }

        private void C4d(IEdits parent)
        {
        }

        private void C5(IEdits parent)
        {
        }

        private void C6(IEdits parent)
        {
        }

        private void SignOffC(IEdits parent)
        {
        }

        private void SignDateC(IEdits parent)
        {
        }

        private void SignCoderC(IEdits parent)
        {
        }

        private void D1a(IEdits parent)
        {
            Subscribe(parent, "D1b_000641", (edits) => ((MHRS_EditMethodsBase)edits).Intent_D1b_000641, casemix: false);
            Subscribe(parent, "D1c_000631", (edits) => ((MHRS_EditMethodsBase)edits).SelfInjuriousConsidered_D1c_000631, casemix: false);
            Subscribe(parent, "D1b_000621", (edits) => ((MHRS_EditMethodsBase)edits).Intent_D1b_000621, casemix: false);
        }

        private void D1b(IEdits parent)
        {
            Subscribe(parent, "D1b_000641", (edits) => ((MHRS_EditMethodsBase)edits).Intent_D1b_000641, casemix: false);
            Subscribe(parent, "D1b_000621", (edits) => ((MHRS_EditMethodsBase)edits).Intent_D1b_000621, casemix: false);
        }

        private void D1c(IEdits parent)
        {
            Subscribe(parent, "D1c_000631", (edits) => ((MHRS_EditMethodsBase)edits).SelfInjuriousConsidered_D1c_000631, casemix: false);
        }

        private void D1da(IEdits parent)
        {
        }

        private void D1db(IEdits parent)
        {
        }

        private void D2a(IEdits parent)
        {
        }

        private void D2b(IEdits parent)
        {
        }

        private void D2c(IEdits parent)
        {
        }

        private void D3(IEdits parent)
        {
        }

        private void SignOffD(IEdits parent)
        {
        }

        private void SignDateD(IEdits parent)
        {
        }

        private void SignCoderD(IEdits parent)
        {
        }

        private void E1a(IEdits parent)
        {
            Subscribe(parent, "E1a_000650", (edits) => ((MHRS_EditMethodsBase)edits).Wandering_E1a_000650, casemix: false);
        }

        private void E1b(IEdits parent)
        {
        }

        private void E1c(IEdits parent)
        {
        }

        private void E1d(IEdits parent)
        {
        }

        private void E1e(IEdits parent)
        {
        }

        private void E1f(IEdits parent)
        {
        }

        private void E1g(IEdits parent)
        {
        }

        private void E2(IEdits parent)
        {
        }

        private void SignOffE(IEdits parent)
        {
        }

        private void SignDateE(IEdits parent)
        {
        }

        private void SignCoderE(IEdits parent)
        {
        }

        private void F1a(IEdits parent)
        {
        }

        private void F1b(IEdits parent)
        {
        }

        private void F2(IEdits parent)
        {
        }

        private void F3a(IEdits parent)
        {
        }

        private void F3b(IEdits parent)
        {
        }

        private void F3c(IEdits parent)
        {
        }

        private void F3d(IEdits parent)
        {
        }

        private void F3e(IEdits parent)
        {
        }

        private void F3f(IEdits parent)
        {
        }

        private void F4(IEdits parent)
        {
        }

        private void SignOffF(IEdits parent)
        {
        }

        private void SignDateF(IEdits parent)
        {
        }

        private void SignCoderF(IEdits parent)
        {
        }

        private void G1a(IEdits parent)
        {
        }

        private void G1b(IEdits parent)
        {
            Subscribe(parent, "E1a_000650", (edits) => ((MHRS_EditMethodsBase)edits).Wandering_E1a_000650, casemix: false);
        }

        private void G1c(IEdits parent)
        {
            Subscribe(parent, "E1a_000650", (edits) => ((MHRS_EditMethodsBase)edits).Wandering_E1a_000650, casemix: false);
        }

        private void G1d(IEdits parent)
        {
            Subscribe(parent, "G1d_000670", (edits) => ((MHRS_EditMethodsBase)edits).Toilet_G1d_000670, casemix: false);
        }

        private void G1e(IEdits parent)
        {
            Subscribe(parent, "G1e_000680", (edits) => ((MHRS_EditMethodsBase)edits).Eating_G1e_000680, casemix: false);
        }

        private void G2a(IEdits parent)
        {
        }

        private void G2b(IEdits parent)
        {
        }

        private void G2c(IEdits parent)
        {
        }

        private void G2d(IEdits parent)
        {
        }

        private void G2e(IEdits parent)
        {
        }

        private void G3(IEdits parent)
        {
        }

        private void G4(IEdits parent)
        {
        }

        private void SignOffG(IEdits parent)
        {
        }

        private void SignDateG(IEdits parent)
        {
        }

        private void SignCoderG(IEdits parent)
        {
        }

        private void H1(IEdits parent)
        {
        }

        private void H2(IEdits parent)
        {
        }

        private void H3(IEdits parent)
        {
        }

        private void SignOffH(IEdits parent)
        {
        }

        private void SignDateH(IEdits parent)
        {
        }

        private void SignCoderH(IEdits parent)
        {
        }

        private void I1a(IEdits parent)
        {
        }

        private void I1b(IEdits parent)
        {
        }

        private void I1c(IEdits parent)
        {
        }

        private void I1d(IEdits parent)
        {
        }

        private void I1e(IEdits parent)
        {
        }

        private void I1f(IEdits parent)
        {
        }

        private void I1g(IEdits parent)
        {
        }

        private void I1h(IEdits parent)
        {
        }

        private void I1i(IEdits parent)
        {
        }

        private void I1j(IEdits parent)
        {
        }

        private void I1k(IEdits parent)
        {
        }

        private void I1l(IEdits parent)
        {
        }

        private void I1m(IEdits parent)
        {
        }

        private void I1n(IEdits parent)
        {
        }

        private void I1o(IEdits parent)
        {
        }

        private void I1p(IEdits parent)
        {
        }

        private void I1q(IEdits parent)
        {
        }

        private void I2a(IEdits parent)
        {
        }

        private void I2b(IEdits parent)
        {
        }

        private void I2c(IEdits parent)
        {
        }

        private void I2d(IEdits parent)
        {
        }

        private void I2e(IEdits parent)
        {
        }

        private void I2f(IEdits parent)
        {
        }

        private void I2g(IEdits parent)
        {
        }

        private void I3(IEdits parent)
        {
        }

        private void I4(IEdits parent)
        {
        }

        private void I5(IEdits parent)
        {
        }

        private void I6aa(IEdits parent)
        {
        }

        private void I6ab(IEdits parent)
        {
        }

        private void I6b(IEdits parent)
        {
        }

        private void I7a(IEdits parent)
        {
        }

        private void I7b(IEdits parent)
        {
        }

    }
}
