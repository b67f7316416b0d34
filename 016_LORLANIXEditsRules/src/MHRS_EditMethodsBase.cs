/*
 * Declares the contract for a set of edit rules, each taking a message sink and a module, some
 * also an occurrence index. Rules declared abstract must be written by every concrete subclass,
 * while the virtual ones default to empty bodies. The class also supplies protected helpers that
 * look up other records sharing a link ID. One helper reports whether an earlier valid record
 * exists. Four read A1 or Q1v values, chosen by a fixed AppID, AppType or recency. Each helper
 * builds a parameterized SqlCommand, runs it through the shared cDataAccess instance, and returns
 * a neutral result (false or an empty string) when the ID is missing or nothing comes back; they
 * keep no state between calls, so their order does not matter.
 */
using LORLANIX.DataAccess;
using LORLANIX.Common;
using System.Data;
using Microsoft.Data.SqlClient;
using LORLANIX.Utils;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public abstract partial class MHRS_EditMethodsBase : MHRS_BaseModuleMethods
    {
        /// <summary>
        /// Abstract rules such as this one have no body here, so a concrete subclass will not
        /// compile until it supplies one. The virtual rules that follow have empty bodies, so a
        /// rule that is not overridden adds nothing to messages and returns at once.
        /// </summary>
        public abstract void IAR_ConsentFlag(IMessages messages, IModule module);
        public virtual void CorrespondingAssessmentInValid_000100(IMessages messages, IModule module) { }
        public virtual void CaseRecordNumber_AA3_000070(IMessages messages, IModule module) { }
        public virtual void NumPsychAdmitsRecent_DD1_000520(IMessages messages, IModule module) { }
        public virtual void Income_BB6a_000460(IMessages messages, IModule module) { }
        public virtual void Income_BB6b_000460(IMessages messages, IModule module) { }
        public virtual void Income_BB6c_000460(IMessages messages, IModule module) { }
        public virtual void Income_BB6d_000460(IMessages messages, IModule module) { }
        public virtual void Income_BB6e_000460(IMessages messages, IModule module) { }
        public virtual void Income_BB6f_000460(IMessages messages, IModule module) { }
        public virtual void Income_BB6g_000460(IMessages messages, IModule module) { }
        public virtual void Income_BB6g_000480(IMessages messages, IModule module) { }
        public virtual void BirthDate_BB2_000440(IMessages messages, IModule module) { }
        public virtual void DateStayBegan_CC1_000490(IMessages messages, IModule module) { }
        public virtual void Wandering_E1a_000650(IMessages messages, IModule module) { }
        public virtual void PainIntensity_I8b_000720(IMessages messages, IModule module) { }
        public virtual void PainFrequency_I8a_000710(IMessages messages, IModule module) { }
        public virtual void PsychAdmitsRecent_DD1_000530(IMessages messages, IModule module) { }
        public virtual void PsychAdmitsLife_DD2_000550(IMessages messages, IModule module) { }
        public virtual void TimeSinceLastDisch_DD3_000560(IMessages messages, IModule module) { }
        public virtual void ReasonAdmit_CC2f_000502(IMessages messages, IModule module) { }
        public virtual void IntenseFear_J2_000741(IMessages messages, IModule module) { }
        public virtual void Intent_D1b_000641(IMessages messages, IModule module) { }
        /// <summary>
        /// Intent_D1b appears twice: 000641 is virtual with an empty default, while 000621 is
        /// abstract and must be implemented in every concrete subclass.
        /// </summary>
        public abstract void Intent_D1b_000621(IMessages messages, IModule module);
        public virtual void BladderContinence_I9_000730(IMessages messages, IModule module) { }
        public virtual void Toilet_G1d_000670(IMessages messages, IModule module) { }
        public virtual void Eating_G1e_000680(IMessages messages, IModule module) { }
        public virtual void PostalCode_X60_001000(IMessages messages, IModule module) { }
        public virtual void HealthCardNumber_AA2_000410(IMessages messages, IModule module) { }
        public virtual void ReferredFrom_X65_000841(IMessages messages, IModule module) { }
        public virtual void DischToFacility_X140_000901(IMessages messages, IModule module) { }
        public virtual void DischTo_P5_000771(IMessages messages, IModule module) { }
        public virtual void Payment_X50a_000820(IMessages messages, IModule module) { }
        public virtual void Payment_X50b_000820(IMessages messages, IModule module) { }
        public virtual void Payment_X50c_000820(IMessages messages, IModule module) { }
        public virtual void Payment_X50d_000820(IMessages messages, IModule module) { }
        public virtual void Payment_X50e_000820(IMessages messages, IModule module) { }
        public virtual void Payment_X50f_000820(IMessages messages, IModule module) { }
        public virtual void Payment_X50g_000820(IMessages messages, IModule module) { }
        public virtual void Payment_X50h_000820(IMessages messages, IModule module) { }
        public virtual void Payment_X50i_000830(IMessages messages, IModule module) { }
        public virtual void HCNStatus_X4_000421(IMessages messages, IModule module) { }
        public virtual void HCNStatus_X4_000431(IMessages messages, IModule module) { }
        public virtual void Height_N1a_000750(IMessages messages, IModule module) { }
        public virtual void Weight_N1b_000760(IMessages messages, IModule module) { }
        public virtual void TimeHospitalized_DD4_000570(IMessages messages, IModule module) { }
        public virtual void TimeHospitalized_DD4_000580(IMessages messages, IModule module) { }
        public virtual void AssessmentReason_A2_000600(IMessages messages, IModule module) { }
        public virtual void AssessmentReason_A2_000610(IMessages messages, IModule module) { }
        public virtual void InformalSupport_BB2_000450(IMessages messages, IModule module) { }
        public virtual void SelfInjuriousConsidered_D1c_000631(IMessages messages, IModule module) { }
        public virtual void NumPsychAdmitsRecent_DD1_000540(IMessages messages, IModule module) { }
        public virtual void TimeHospitalized_DD4_000590(IMessages messages, IModule module) { }
        /// <summary>
        /// From here the list mixes abstract and virtual declarations freely, so each one must be
        /// checked on its own to see whether a subclass is forced to implement it.
        /// </summary>
        public abstract void DateStayBegan_CC1_001170(IMessages messages, IModule module);
        public abstract void AssessmentRefDate_A1_001100(IMessages messages, IModule module);
        public abstract void DischDate_X80_001150(IMessages messages, IModule module);
        public abstract void PostalCode_X60_001200(IMessages messages, IModule module);
        /// <summary>
        /// These overloads take an extra occurrenceNumber that an overriding method receives
        /// alongside messages and module; the empty defaults ignore it.
        /// </summary>
        public virtual void OtherMedicalDiagnoses_I11_BB1_001221(IMessages messages, IModule module, int occurrenceNumber) { }
        public virtual void OtherMedicalDiagnoses_I11_BB1a_001221(IMessages messages, IModule module, int occurrenceNumber) { }
        public virtual void OtherMedicalDiagnoses_I11_Age_001221(IMessages messages, IModule module, int occurrenceNumber) { }
        public abstract void NoIncome_BB6g_001360(IMessages messages, IModule module);
        public abstract void ReasonAssessment_A2_001450(IMessages messages, IModule module);
        public virtual void OtherMedicalDiagnoses_I11_001471(IMessages messages, IModule module, int occurrenceNumber) { }
        public abstract void ResponsibilityForPayment_X50i_001500(IMessages messages, IModule module);
        public abstract void ReasonAdmit_CC2g_001511(IMessages messages, IModule module);
        public virtual void InvalidProvinceTerritory_FacilityAA4_001530(IMessages messages, IModule module) { }
        public virtual void InvalidProvinceTerritory_FacilityX65_001530(IMessages messages, IModule module) { }
        public virtual void InvalidProvinceTerritory_FacilityX140_001530(IMessages messages, IModule module) { }
        public abstract void ReasonAdmit_CC2f_001561(IMessages messages, IModule module);
        public abstract void AdmitStatus_A3a_001580(IMessages messages, IModule module);
        public abstract void AssessmentStatus_A3b_001590(IMessages messages, IModule module);
        public abstract void AssessmentStatus_A3b_001600(IMessages messages, IModule module);
        public abstract void PoliceIntervention_A5aA5b_001611(IMessages messages, IModule module);
        public abstract void PoliceIntervention_A5aA5b_001630(IMessages messages, IModule module);
        public abstract void PoliceIntervention_A5aA5b_001640(IMessages messages, IModule module);
        public virtual void MedicalDiagnoses_I11_000691(IMessages messages, IModule module, int occurrenceNumber) { }
        public virtual void Current_Patient_Type_001651(IMessages messages, IModule module) { }
        public abstract void NumECTSinceLastAssessment_X6_001660(IMessages messages, IModule module);
        public abstract void HealthCardNumber_AA2_001700(IMessages messages, IModule module);
        public abstract void HealthCardNumber_AA2_001840(IMessages messages, IModule module);
        public abstract void DischReason_X90_001810(IMessages messages, IModule module);
        public abstract void DischDate_X80_000851(IMessages messages, IModule module);
        public abstract void AssessmentReason_A2_000111(IMessages messages, IModule module);
        public abstract void DaysAwayBedComb_X130_001900(IMessages messages, IModule module);
        public abstract void DaysAwayBedComb_X130_001910(IMessages messages, IModule module);
        public abstract void JusticeSystem_CC2f_002080(IMessages messages, IModule module);
        public abstract void ArrivedInpatientUnitFromED_X8b_002090(IMessages messages, IModule module);
        public abstract void ArrivedInpatientUnitFromED_X8b_002100(IMessages messages, IModule module);
        public abstract void DateArrivedInpatientUnitFromED_X8c_002110(IMessages messages, IModule module);
        public abstract void DateArrivedInpatientUnitFromED_X8c_002120(IMessages messages, IModule module);
        public abstract void DateArrivedInpatientUnitFromED_X8c_002130(IMessages messages, IModule module);
        public abstract void ForensicStatusAdmit_X9a_002280(IMessages messages, IModule module);
        public abstract void ForensicStatusAdmit_X9a_002290(IMessages messages, IModule module);
        public abstract void ForensicStatusAssessment_X9b_002300(IMessages messages, IModule module);
        public abstract void ForensicStatusAdmit_X9a_002310(IMessages messages, IModule module);
        public abstract void ForensicStatusAssessment_X9b_002320(IMessages messages, IModule module);
        public abstract void StatusAtTimeAdmit_A3a_002350(IMessages messages, IModule module);
        public abstract void StatusAtTimeAssessment_A3b_002360(IMessages messages, IModule module);
        public abstract void DateArrivedInpatientUnitFromED_X8c_002370(IMessages messages, IModule module);
        public abstract void ReferredFromFacilityNum_X65_002540(IMessages messages, IModule module);
        public abstract void DischToFacilityNum_X140_002550(IMessages messages, IModule module);
        public abstract void AssessmentRefDate_A1_000270(IMessages messages, IModule module);
        public abstract void AgeAtFirstHospitalization_DD6_001550(IMessages messages, IModule module);
        public virtual void TotalDaysAwayBed_X130_001130(IMessages messages, IModule module) { }
        public virtual void TotalDaysAwayBed_X130_001890(IMessages messages, IModule module) { }
        public abstract void AssessmentReferenceDate_A1_001430(IMessages messages, IModule module);
        public abstract void AssessmentReferenceDate_A1_001461(IMessages messages, IModule module);
        public abstract void DateArrivedOnInpatientUnitFromED_X8c_002140(IMessages messages, IModule module);
        public abstract void DaysAwayFromBedPreviousFiscalYear_X131_002580(IMessages messages, IModule module);
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1_002800(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1_002810(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1_002820(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1v_002830(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1x_002840(IMessages messages, IModule module) { }
        public abstract void DSM_Not_Applicable_Q1v_002861(IMessages messages, IModule module);
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1v_002880(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1v_002890(IMessages messages, IModule module) { }
        public virtual void DSM5_ProvisionalDiagnosticCategory_Q1v_002900(IMessages messages, IModule module) { }
        public abstract void Code_MustBeValid_DSM5_002660(IMessages messages, IModule module);
        public abstract void DaysAwayFromBedPreviousFiscalYear_X131_002680(IMessages messages, IModule module);
        public abstract void DaysAwayFromBedPreviousFiscalYear_X131_002690(IMessages messages, IModule module);
        public abstract void DaysAwayFromBedPreviousFiscalYear_X131_002700(IMessages messages, IModule module);
        public abstract void DaysAwayFromBedPreviousFiscalYear_X131_002710(IMessages messages, IModule module);
        public abstract void DaysAwayFromBedPreviousFiscalYear_X131_002560(IMessages messages, IModule module);
        public abstract void DaysAwayFromBedPreviousFiscalYear_X131_002570(IMessages messages, IModule module);
        public abstract void DaysAwayFromBedPreviousFiscalYear_X131_002590(IMessages messages, IModule module);
        public abstract void DaysAwayFromBedPreviousFiscalYear_X131_002600(IMessages messages, IModule module);
        public abstract void DSM5_CodeA_Q2a_000401(IMessages messages, IModule module);
        public abstract void StatusAtTimeOfAdmission_A3a_003120(IMessages messages, IModule module);
        public virtual void StatusAtTimeOfAssessment_A3b_003130(IMessages messages, IModule module) { }
        /// <summary>
        /// This is another rule that takes an occurrenceNumber; its default body does nothing with
        /// it.
        /// </summary>
        public virtual void DSM_Codes_MustBeUnique_Q2_002911(IMessages messages, IModule module, int occurrenceNumber) { }
        public abstract void DaysInAlternativeLevelOfCare_X75_001671(IMessages messages, IModule module);
        public abstract void DaysInAlternativeLevelOfCare_X75_001675(IMessages messages, IModule module);
        public virtual void X70_DrugIdentificationNumber_Length(IMessages messages, IModule module, int occurrenceNumber) { }
        public virtual void DischargeHomeCareServices_X141_003140(IMessages messages, IModule module) { }
        public virtual void DischargeHomeCareServices_X141_003150(IMessages messages, IModule module) { }
        public virtual void SchizophreniaPrimaryDiagnosis_X160D_003160(IMessages messages, IModule module) { }
        public virtual void SchizophreniaPrimaryDiagnosis_X160S_003160(IMessages messages, IModule module) { }
        public virtual void LongActingInjectableMedication_X161S_003170(IMessages messages, IModule module) { }
        public virtual void LongActingInjectableMedication_X161D_003170(IMessages messages, IModule module) { }
        public virtual void TreatmentResistant_X162S_003180(IMessages messages, IModule module) { }
        public virtual void TreatmentResistant_X162D_003180(IMessages messages, IModule module) { }
        public virtual void TreatmentWithClozapine_X163S_003190(IMessages messages, IModule module) { }
        public virtual void TreatmentWithClozapine_X163D_003190(IMessages messages, IModule module) { }
        public virtual void CarePlanSent_X164D_003200(IMessages messages, IModule module) { }
        public virtual void CarePlanSent_X164S_003200(IMessages messages, IModule module) { }
        public virtual void LongActingInjectableMedication_X161_003210(IMessages messages, IModule module) { }
        public virtual void TreatmentResistant_X162_003220(IMessages messages, IModule module) { }
        public virtual void TreatmentWithClozapine_X163_003230(IMessages messages, IModule module) { }
        public virtual void CarePlanSent_X164_003240(IMessages messages, IModule module) { }
        public virtual void SchizophreniaPrimaryDiagnosis_X160_003250(IMessages messages, IModule module) { }
        public virtual void SchizophreniaPrimaryDiagnosis_X160_003260_A(IMessages messages, IModule module) { }
        public virtual void SchizophreniaPrimaryDiagnosis_X160_003260_B(IMessages messages, IModule module) { }
        public virtual void LongActingInjectableMedication_X161_003270(IMessages messages, IModule module) { }
        public virtual void LongActingInjectableMedication_X161_003280(IMessages messages, IModule module) { }
        public virtual void TreatmentResistant_X162_003290(IMessages messages, IModule module) { }
        public virtual void TreatmentResistant_X162_003300(IMessages messages, IModule module) { }
        public virtual void TreatmentWithClozapine_X163_003310(IMessages messages, IModule module) { }
        public virtual void TreatmentWithClozapine_X163_003320(IMessages messages, IModule module) { }
        public virtual void CarePlanSent_X164_003330(IMessages messages, IModule module) { }
        public virtual void CarePlanSent_X164_003340(IMessages messages, IModule module) { }
        public virtual void SexAtBirth_BB1a_ValidValues(IMessages messages, IModule module) { }
        public virtual void GenderIdentity_BB1b_ValidValues(IMessages messages, IModule module) { }
        public virtual void IndigenousIdentity_BB7_00960(IMessages messages, IModule module) { }
        public virtual void IndigenousIdentity_BB7_00961(IMessages messages, IModule module) { }
        public virtual void RacializedGroup_BB8_00962(IMessages messages, IModule module) { }
        public virtual void RacializedGroup_BB8_00963(IMessages messages, IModule module) { }
        public virtual void RacializedGroup_BB8_003370(IMessages messages, IModule module) { }
        public virtual void RacializedGroup_BB8_003380(IMessages messages, IModule module) { }
        public virtual void MHRS_BB8a_RacializedGroup(IMessages messages, IModule module) { }
        public virtual void MHRS_BB8b_RacializedGroup(IMessages messages, IModule module) { }
        public virtual void MHRS_BB8c_RacializedGroup(IMessages messages, IModule module) { }
        public virtual void MHRS_BB8d_RacializedGroup(IMessages messages, IModule module) { }
        public virtual void MHRS_BB8e_RacializedGroup(IMessages messages, IModule module) { }
        public virtual void MHRS_BB8f_RacializedGroup(IMessages messages, IModule module) { }
        public virtual void MHRS_BB8g_RacializedGroup(IMessages messages, IModule module) { }
        public virtual void MHRS_BB8h_RacializedGroup(IMessages messages, IModule module) { }
        public virtual void MHRS_BB8i_RacializedGroup(IMessages messages, IModule module) { }
        public virtual void MHRS_BB8j_RacializedGroup(IMessages messages, IModule module) { }
        public virtual void MHRS_BB8k_RacializedGroup(IMessages messages, IModule module) { }
        public virtual void MHRS_BB8l_RacializedGroup(IMessages messages, IModule module) { }

        /// <summary>
        /// Because this constructor is internal, only types in the same assembly can derive from
        /// the class, even though the class itself is public.
        /// </summary>
        internal MHRS_EditMethodsBase() 
        { 
        }

        protected bool CorrespondingAssessmentInValid(long linkID, long recordID, string visitDate)
        {
            // Stays false unless the query comes back with at least one row, so an empty result or
            // a null data set means no earlier record was found.
            bool bInvalid = false;

            // Zero or negative IDs return false without querying the database. This guard uses <=
            // 0, while the A1 and Q1v helpers below only test for exactly zero.
            if (linkID <= 0 || recordID <= 0)
            {
                return false;
            }

            // A record counts as live only when IsDelete is null or 0; any other value drops it.
            // VisitDate < @vDate is strict, so a record with the same visit date does not count.
            SqlCommand gcmdRecords = new SqlCommand("select r.RecordID from VH_Record r inner join VH_Status s " +
                                                    "on r.RecordID = s.RecordID inner join VH_Visit v " +
                                                    "on r.RecordID = v.RecordID " +
                                                    "where (r.IsDelete is null or r.IsDelete = 0) " +
                                                    "and s.IsFileCreate = 312731 and s.IsValid = 312703 " +
                                                    "and r.LinkID = @lID and r.RecordID <> @rID and v.VisitDate < @vDate ");

            // Each value goes in as a SqlParameter rather than being pasted into the query text,
            // and each name matches a placeholder in the WHERE clause.
            gcmdRecords.Parameters.Add(new SqlParameter("@lID", linkID));
            gcmdRecords.Parameters.Add(new SqlParameter("@rID", recordID));
            // visitDate travels as a string parameter, so how it compares with VisitDate depends
            // on how the database converts it to that column's type.
            gcmdRecords.Parameters.Add(new SqlParameter("@vDate", visitDate));
            // The data set is disposed when the block ends. Only the row count of its first table
            // is read; the RecordID values it holds are not used.
            using (DataSet records = cDataAccess.GetInstance().RetrieveStatement(gcmdRecords))
            {
                if (records != null && records.Tables[0].Rows.Count > 0)
                {
                    bInvalid = true;
                }
            }

            return bInvalid;
        }

        /// <summary>
        /// Returns A1 as text from the record on linkID whose AppID is 300000. It returns an empty
        /// string when linkID is 0 or no value comes back; negative link IDs still reach the query.
        /// </summary>
        protected string GetA1_Admit(long linkID)
        {
            string a1 = "";

            // Only exactly 0 returns early here. The empty string it returns is the same as the
            // no-match result, so callers cannot tell the two cases apart.
            if (linkID == 0)
            {
                return a1;
            }

            SqlCommand command = new SqlCommand(" select a.A1 from VH_Record r inner join MHRS_SecA a on r.RecordID = a.RecordID where r.AppID = 300000 and r.LinkID = @lID ");

            command.Parameters.Add(new SqlParameter("@lID", linkID));
            // ExecuteScalar gives one value, the A1 column of the first row returned. A null
            // result leads to the empty string below.
            object scalar = cDataAccess.GetInstance().ExecuteScalar(command);
            if (scalar == null)
            {
                return a1;
            }

            // ToString turns A1, whatever its column type, into text. A DBNull result would also
            // become an empty string, the same as the no-row case.
            a1 = scalar.ToString();
            return a1;
        }

        /// <summary>
        /// Returns the greatest A1 among non-deleted records on linkID, optionally leaving out
        /// recordID and optionally limited to values below a1. It returns an empty string when
        /// linkID is 0. Passing recordID 0 keeps every record on the link, and passing an a1 that
        /// is not a date removes the upper bound.
        /// </summary>
        protected string GetA1_Last(long linkID, long recordID, string a1)
        {
            string a1Last = "";

            if (linkID == 0)
            {
                return a1Last;
            }

            // The query starts with only the link filter. The clauses after it are appended with a
            // leading space so the SQL text stays well formed.
            SqlCommand command = new SqlCommand("select max(a.A1) from VH_Record r inner join MHRS_SecA a on r.RecordID = a.RecordID where r.LinkID = @lID ");
            // Keeps records with AppType 300000 whose IsDelete is null or any value other than 1
            // or 3, so values such as 2 still count as live here.
            command.CommandText += " and r.AppType = 300000 and (r.IsDelete is null or r.IsDelete not in (1, 3))";

            command.Parameters.Add(new SqlParameter("@lID", linkID));
            // Each optional clause is appended together with its parameter, so every placeholder
            // in the text has a bound value. A recordID of 0 or less leaves the current record in
            // the search.
            if (recordID > 0)
            {
                command.CommandText += " and r.RecordID <> @rID";
                command.Parameters.Add(new SqlParameter("@rID", recordID));
            }

            // Only an a1 that cCommonMethods.IsDate accepts adds the strict upper bound; an empty
            // or malformed a1 widens the search to all A1 values. Example: with stored values P <
            // Q < R and a1 equal to Q, the max over values below Q is P; with a1 empty it is R.
            if (cCommonMethods.IsDate(a1))
            {
                command.CommandText += " and a.A1 < @a1";
                command.Parameters.Add(new SqlParameter("@a1", a1));
            }

            // In SQL, max() over no matching rows still returns one row holding NULL rather than
            // no row. That NULL arrives either as null, caught below, or as DBNull, which ToString
            // turns into an empty string, so either way the caller gets an empty string.
            object scalar = cDataAccess.GetInstance().ExecuteScalar(command);
            if (scalar == null)
            {
                return a1Last;
            }

            a1Last = scalar.ToString();
            return a1Last;
        }

        /// <summary>
        /// Returns the largest A1 among non-deleted records on linkID with AppID 300004. It returns
        /// an empty string when linkID is 0 or no record matches.
        /// </summary>
        protected string GetA1_Disch(long linkID)
        {
            string a1Disch = "";

            if (linkID == 0)
            {
                return a1Disch;
            }

            // ORDER BY a.A1 DESC puts the largest A1 first, and ExecuteScalar reads only that
            // first row, so the result matches what max() would give. Unlike GetA1_Last, there is
            // no recordID or upper-bound filter, and IsDelete values 1 and 3 are left out.
            SqlCommand command = new SqlCommand(" select a.A1 from dbo.VH_Record r inner join MHRS_SecA a on r.RecordID = a.RecordID where r.AppID = 300004 and (r.IsDelete is null or r.IsDelete not in (1, 3)) and r.LinkID = @lID order by a.A1 desc ");

            command.Parameters.Add(new SqlParameter("@lID", linkID));
            // Reads only the first column of the first sorted row. In SQL Server a descending sort
            // puts NULL A1 values last, so they are reached only when no non-null value exists.
            object scalar = cDataAccess.GetInstance().ExecuteScalar(command);

            if (scalar == null)
            {
                return a1Disch;
            }

            a1Disch = scalar.ToString();
            return a1Disch;
        }

        /// <summary>
        /// Returns Q1v as text from the record on linkID with AppID 300000. It returns an empty
        /// string when linkID is 0 or no such record exists.
        /// </summary>
        protected string GetQ1v_Admit(long linkID)
        {
            string q1v = "";

            if (linkID == 0)
            {
                return q1v;
            }

            // isnull maps a stored NULL Q1v to 0, so a matching record always yields a value.
            // Callers see "0" for a record with no Q1v and "" only when no record matched or
            // linkID was 0.
            SqlCommand command = new SqlCommand(" select isnull(Q1v, 0) from MHRS_SecQ q inner join VH_Record r on r.RecordID = q.RecordID where r.AppID = 300000 and r.LinkID = @lID ");

            command.Parameters.Add(new SqlParameter("@lID", linkID));
            object scalar = cDataAccess.GetInstance().ExecuteScalar(command);
            // A null here means the query returned no row at all, because isnull has already
            // replaced a NULL column value.
            if (scalar == null)
            {
                return q1v;
            }

            // The converted text keeps whatever format the database returns for Q1v, so callers
            // comparing it with codes must match that representation.
            q1v = scalar.ToString();
            return q1v;
        }

    }

}
