using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The edit rules of MHRS_EditMethodsBase that MHRS_EditMethods2014 implements.
    /// </summary>
    public abstract partial class MHRS_EditMethodsBase
    {
        public abstract void CarePlanSent_X164_02780(IMessages messages, IModule module);
        public abstract void CarePlanSent_X164_02790(IMessages messages, IModule module);
        public abstract void CarePlanSent_X164_02830(IMessages messages, IModule module);
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1a_002800(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1a_002810(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1a_002820(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1b_002800(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1b_002810(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1b_002820(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1c_002800(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1c_002810(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1c_002820(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1d_002800(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1d_002810(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1d_002820(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1e_002800(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1e_002810(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1e_002820(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1f_002800(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1f_002810(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1f_002820(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1g_002800(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1g_002810(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1g_002820(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1h_002800(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1h_002810(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1h_002820(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1i_002800(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1i_002810(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1i_002820(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1j_002800(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1j_002810(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1j_002820(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1k_002800(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1k_002810(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1k_002820(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1l_002800(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1l_002810(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1l_002820(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1m_002800(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1m_002810(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1m_002820(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1n_002800(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1n_002810(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1n_002820(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1o_002800(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1o_002810(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1o_002820(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1p_002800(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1p_002810(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1p_002820(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1q_002800(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1q_002810(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1q_002820(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1r_002800(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1r_002810(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1r_002820(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1s_002800(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1s_002810(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1s_002820(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1t_002800(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1t_002810(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1t_002820(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1u_002800(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1u_002810(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1u_002820(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1v_002800(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1v_002810(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1v_002820(IMessages messages, IModule module) { }
        public abstract void DSM_Codes_MustBeUnique_Q2_002911(IMessages messages, IModule module);
        public abstract void DischargeHomeCareServices_X141_20760(IMessages messages, IModule module);
        public abstract void DischargeHomeCareServices_X141_20770(IMessages messages, IModule module);
        public abstract void InvalidProvinceTerritory_FacilityAA4(IMessages messages, IModule module);
        public abstract void InvalidProvinceTerritory_FacilityX140(IMessages messages, IModule module);
        public abstract void InvalidProvinceTerritory_FacilityX65(IMessages messages, IModule module);
        public abstract void LongActingInjectableMedication_X161_02720(IMessages messages, IModule module);
        public abstract void LongActingInjectableMedication_X161_02730(IMessages messages, IModule module);
        public abstract void LongActingInjectableMedication_X161_2800(IMessages messages, IModule module);
        public abstract void MedicalDiagnoses_I11_000691(IMessages messages, IModule module);
        public abstract void OtherMedicalDiagnoses_I11_001181(IMessages messages, IModule module);
        public abstract void OtherMedicalDiagnoses_I11_001471(IMessages messages, IModule module);
        public abstract void OtherMedicalDiagnoses_I11_Age_001221(IMessages messages, IModule module);
        public abstract void OtherMedicalDiagnoses_I11_BB1_001221(IMessages messages, IModule module);
        public abstract void PatientType_Q5_001651(IMessages messages, IModule module);
        public abstract void SchizophreniaPrimaryDiagnosis_X160_02700(IMessages messages, IModule module);
        public abstract void SchizophreniaPrimaryDiagnosis_X160_02710(IMessages messages, IModule module);
        public abstract void StatusAtTimeOfAssessment_A3b_003120(IMessages messages, IModule module);
        public abstract void TotalDaysAwayBed_X130_20044(IMessages messages, IModule module);
        public abstract void TotalDaysAwayBed_X130_20045(IMessages messages, IModule module);
        public abstract void TreatmentResistant_X162_02740(IMessages messages, IModule module);
        public abstract void TreatmentResistant_X162_02750(IMessages messages, IModule module);
        public abstract void TreatmentResistant_X162_02810(IMessages messages, IModule module);
        public abstract void TreatmentResistant_X163_02820(IMessages messages, IModule module);
        public abstract void TreatmentWithClozapine_X163_02760(IMessages messages, IModule module);
        public abstract void TreatmentWithClozapine_X163_02770(IMessages messages, IModule module);
    }
}
