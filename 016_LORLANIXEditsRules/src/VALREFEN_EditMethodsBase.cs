/*
 * Declares the contract for a set of per-field edit rules. Each rule is a void member that
 * receives an IMessages and an IModule, so a concrete subclass can report an outcome only through
 * those two arguments. Most members are abstract, so a concrete subclass won't compile until it
 * gives each of them a body. A later block is virtual with empty bodies and does nothing unless
 * overridden. The class declares no fields, and its two protected helpers each read a single
 * database value by ID, mapping a null result to an empty string.
 */
using System;
using System.Linq;
using System.Data;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Utility;
using System.Data.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Holds functions of the rules for each field on the form
    /// </summary>
    /// 
    // NOTEj - instead of returning error messages through a string (MessageString) this timewe are using the 
    // MessagesList.  The messages list has "RuleResult" objects and each has a MessageString property.  
    // EditsBusinessRules.grid_ValidatingCell uses the MessageString property when there is failure.  Each function
    // that has a return type of MessagesList will have lines similar to the following;
    /* 
     *  
     * MessagesListSubForm.Add(new RuleResult("", "CorrespondingAssessmentInValid_000330")) 
     * 
     */
    public abstract class VALREFEN_EditMethodsBase
    {
        #region Spinal
        #region Page 1

        #region 3
        // NOTEj - these 2 functions handle the Corresponding assessment problem on Patientaccounting form
        public abstract void CorrespondingAssessmentInValid_000330_N(IMessages messages, IModule module);
        /// <summary>
        /// This is a separate abstract member from the _N variant above, with an identical
        /// parameter list. A concrete subclass must implement both, and neither has a default body
        /// to fall back on.
        /// </summary>
        public abstract void CorrespondingAssessmentInValid_000330_Y(IMessages messages, IModule module);
        #endregion
        #endregion

        #region page 2

        #region 1A

        /// <summary>
        /// Region blocks only group members for reading. Moving a declaration from one region to
        /// another changes neither compilation nor which override runs.
        /// </summary>
        public abstract void FacilityNumber_1A_000210(IMessages messages, IModule module);
        #endregion

        #region 2
        /// <summary>
        /// Two AssessmentType rules are declared, one with the field number in its name and one
        /// without. Each is a distinct abstract member and must be overridden on its own.
        /// </summary>
        public abstract void AssessmentType_2_001110(IMessages messages, IModule module);
        /// <summary>
        /// Because it shares the exact parameter list of the member above, only the name tells the
        /// two apart. A call meant for one cannot reach the other by overload resolution.
        /// </summary>
        public abstract void AssessmentType_000240(IMessages messages, IModule module);
        #endregion

        #endregion page 2

        #region page 3

        #region Field 4

        /// <summary>
        /// Like the other rules here, it returns nothing. An implementation therefore has to record
        /// any failure or warning through messages or module, and a caller gets no value back to
        /// test.
        /// </summary>
        public abstract void ChartNumber_4_000023(IMessages messages, IModule module);
        #endregion

        #region Field 5
        /// <summary>
        /// The HealthCardNumber rules are split into separate members instead of one method taking
        /// a selector. A caller picks a variant by calling it by name, and a concrete subclass must
        /// override each one.
        /// </summary>
        public abstract void HealthCardNumber_5_000023(IMessages messages, IModule module);
        /// <summary>
        /// The _000380 number appears here with an _IsAllowedHCN suffix and below once per
        /// two-letter suffix. All of them share the same signature, so nothing in the parameter
        /// list distinguishes one from another.
        /// </summary>
        public abstract void HealthCardNumber_5_000380_IsAllowedHCN(IMessages messages, IModule module);
        public abstract void HealthCardNumber_5_001410(IMessages messages, IModule module);
        public abstract void HealthCardNumber_5_000400(IMessages messages, IModule module);
        /// <summary>
        /// Adding another two-letter variant to this list would force every existing concrete
        /// subclass to add a body before it compiles again, because the member is declared
        /// abstract.
        /// </summary>
        public abstract void HealthCardNumber_5_000380_NL(IMessages messages, IModule module);
        public abstract void HealthCardNumber_5_000380_PE(IMessages messages, IModule module);
        public abstract void HealthCardNumber_5_000380_NS(IMessages messages, IModule module);
        public abstract void HealthCardNumber_5_000380_NB(IMessages messages, IModule module);
        public abstract void HealthCardNumber_5_000380_QC(IMessages messages, IModule module);
        public abstract void HealthCardNumber_5_000380_ON(IMessages messages, IModule module);
        public abstract void HealthCardNumber_5_000380_MB(IMessages messages, IModule module);
        public abstract void HealthCardNumber_5_000380_SK(IMessages messages, IModule module);
        public abstract void HealthCardNumber_5_000380_AB(IMessages messages, IModule module);
        public abstract void HealthCardNumber_5_000380_BC(IMessages messages, IModule module);
        public abstract void HealthCardNumber_5_000380_NT(IMessages messages, IModule module);
        public abstract void HealthCardNumber_5_000380_YT(IMessages messages, IModule module);
        public abstract void HealthCardNumber_5_000380_NU(IMessages messages, IModule module);

        #endregion



        #region Field 6
        /// <summary>
        /// Field 6 has two rules, and the _000023 number is shared with ChartNumber,
        /// HealthCardNumber and several later fields. Each of those is still its own member with
        /// its own override.
        /// </summary>
        public abstract void ProvinceIssuingHCN_6_000023(IMessages messages, IModule module);
        public abstract void ProvinceIssuingHCN_6_000390(IMessages messages, IModule module);
        #endregion



        #region Field 7
        /// <summary>
        /// This member remains abstract, so a concrete subclass still has to supply a body for it,
        /// even an empty one, in order to compile.
        /// </summary>
        public abstract void Gender_7_000020(IMessages messages, IModule module); // not used.
        public abstract void Gender_7_000023(IMessages messages, IModule module);

        #endregion

        #region Field 8

        /// <summary>
        /// Three rule numbers are declared for field 8. Each override is an independent method, so
        /// one runs only if a caller invokes it or another implementation calls it.
        /// </summary>
        public abstract void BirthDate_8_000040(IMessages messages, IModule module);
        public abstract void BirthDate_8_000460(IMessages messages, IModule module);
        public abstract void BirthDate_8_000470(IMessages messages, IModule module);
        #endregion

        #region Field 9
        /// <summary>
        /// Only the _000020 rule is declared for field 9. That number recurs on many later fields
        /// as a separate member each time.
        /// </summary>
        public abstract void BirthdateIsEstimated_9_000020(IMessages messages, IModule module);
        #endregion

        #region Field 11A
        /// <summary>
        /// Field 11A has two rules. Overrides must keep the IMessages and IModule parameters in
        /// this order, because C# matches an override by name and parameter list.
        /// </summary>
        public abstract void CountryOfResidence_11A_000020(IMessages messages, IModule module);
        public abstract void CountryOfResidence_11A_000490(IMessages messages, IModule module);
        #endregion



        #region Field 11B
        /// <summary>
        /// Four rule numbers are declared for field 11B. The last of them reuses the _000023 number
        /// seen on earlier fields.
        /// </summary>
        public abstract void PostalCode_11B_000500(IMessages messages, IModule module);
        public abstract void PostalCode_11B_001600(IMessages messages, IModule module);
        public abstract void PostalCode_11B_001440(IMessages messages, IModule module);
        public abstract void PostalCode_11B_000023(IMessages messages, IModule module);


        #endregion

        #region Field 11C
        /// <summary>
        /// Field 11C carries three rules, one of them again numbered _000023. Each is declared
        /// abstract.
        /// </summary>
        public abstract void ProvinceOfResidence_11C_000660(IMessages messages, IModule module);
        public abstract void ProvinceOfResidence_11C_001550(IMessages messages, IModule module);
        public abstract void ProvinceOfResidence_11C_000023(IMessages messages, IModule module);
        #endregion

        #region Field 12a
        /// <summary>
        /// Fields 12a through 12g each get their own _000020 member rather than sharing one. A
        /// subclass can treat each field differently, but it must also implement each one.
        /// </summary>
        public abstract void Spouse_12a_000020(IMessages messages, IModule module);
        #endregion

        #region Field 12b
        public abstract void Family_12b_000020(IMessages messages, IModule module);
        #endregion

        #region Field 12c
        public abstract void NonFamily_12c_000020(IMessages messages, IModule module);

        #endregion

        #region Field 12d
        public abstract void Paid_12d_000020(IMessages messages, IModule module);
        #endregion

        #region Field 12e
        public abstract void Alone_12e_000020(IMessages messages, IModule module);

        #endregion

        #region 12f
        public abstract void Facility_12f_000020(IMessages messages, IModule module);
        #endregion

        #region Field 12g
        public abstract void Other_12g_000020(IMessages messages, IModule module);
        #endregion



        #region Field 12a
        /// <summary>
        /// This member is declared inside a Field 12a region, but its name has no field letter. The
        /// region does not tie it to 12a, so it stands as an independent rule.
        /// </summary>
        public abstract void HospitalLivingArrangements_000520(IMessages messages, IModule module);
        /// <summary>
        /// The Field 12a label is used for a second region. Repeating a region name is allowed and
        /// has no effect on the members inside it.
        /// </summary>
        public abstract void Spouse_12a_000520(IMessages messages, IModule module);
        #endregion


        #region Field 12b
        public abstract void Family_12b_000520(IMessages messages, IModule module);
        #endregion

        #region Field 12c
        public abstract void NonFamily_12c_000520(IMessages messages, IModule module);
        #endregion

        #region Field 12d
        public abstract void Paid_12d_000520(IMessages messages, IModule module);
        #endregion

        #region Field 12e
        public abstract void Alone_12e_000520(IMessages messages, IModule module);
        #endregion

        #region 12f
        public abstract void Facility_12f_000520(IMessages messages, IModule module);
        #endregion


        #region field 13a
        /// <summary>
        /// The field 13 series repeats the 12 pattern with the same _000020 number. Each of these
        /// members is distinct from its field 12 counterpart even when the leading word, such as
        /// Spouse, matches.
        /// </summary>
        public abstract void Spouse_13a_000020(IMessages messages, IModule module);

        #endregion

        #region field 13b
        public abstract void Family_13b_000020(IMessages messages, IModule module);
        #endregion

        #region field 13c
        public abstract void NonFamily_13c_000020(IMessages messages, IModule module);

        #endregion

        #region field 13d
        public abstract void Paid_13d_000020(IMessages messages, IModule module);
        #endregion

        #region field 13e
        public abstract void Alone_13e_000020(IMessages messages, IModule module);
        #endregion

        #region field 13f
        public abstract void Facility_13f_000020(IMessages messages, IModule module);
        #endregion

        #region field 13g
        public abstract void Other_13g_000020(IMessages messages, IModule module);
        #endregion

        #region field 13h
        /// <summary>
        /// Field 13 adds h and i entries that the field 12 series does not declare. Each follows
        /// the same signature as the others.
        /// </summary>
        public abstract void Transitional_13h_000020(IMessages messages, IModule module);
        #endregion

        #region field 13i
        public abstract void AcuteCare_13i_000020(IMessages messages, IModule module);
        #endregion


        #region 13a
        /// <summary>
        /// The _000520 rules for field 13 are declared separately from the _000020 ones above. So a
        /// single field such as 13a has two independent abstract members.
        /// </summary>
        public abstract void Spouse_13a_000520(IMessages messages, IModule module);
        #endregion

        #region 13b
        public abstract void Family_13b_000520(IMessages messages, IModule module);
        #endregion

        #region 13c
        public abstract void NonFamily_13c_000520(IMessages messages, IModule module);
        #endregion

        #region 13d
        public abstract void Paid_13d_000520(IMessages messages, IModule module);
        #endregion

        #region 13e
        public abstract void Alone_13e_000520(IMessages messages, IModule module);
        #endregion

        #region 13f
        public abstract void Facility_13f_000520(IMessages messages, IModule module);
        #endregion

        #region 13h
        public abstract void Transitional_13h_000520(IMessages messages, IModule module);
        #endregion



        #region 13i
        public abstract void AcuteCare_13i_000520(IMessages messages, IModule module);
        #endregion

        // HCCD - Acute Care if the Post-Discharge Living Arrangements Field 13, 13a - 13h, is marked ‘Transitional’, or 
        // if the Post Discharge Living Arrangements Free Text is marked ‘Other Acute Care’. - Regardless of Reason For Discharge
        #region 13ai
        public abstract void PostDischargeLivingArrangements_13ai(IMessages messages, IModule module);
        #endregion

        #region Field 13 
        /// <summary>
        /// This name carries the whole field number 13 rather than one lettered sub-field. It is
        /// declared beside the lettered members of that field.
        /// </summary>
        public abstract void PostDischargeLivingArrangements_13_001740(IMessages messages, IModule module);
        #endregion

        #region field 14
        /// <summary>
        /// Field 14 has a _000530 rule, and the same number reappears on field 15 and on
        /// LivingSetting_77. Each of these is a separate member.
        /// </summary>
        public abstract void PreHospitalLiving_14_000020(IMessages messages, IModule module);
        public abstract void PreHospitalLiving_14_000530(IMessages messages, IModule module);
        #endregion

        #region field 15
        /// <summary>
        /// Field 15 declares four rules. Each must be overridden separately, since none of them has
        /// a body here.
        /// </summary>
        public abstract void PostDischarge_15_000020(IMessages messages, IModule module);
        public abstract void PostDischarge_15_000530(IMessages messages, IModule module);
        public abstract void PostDischarge_15_001760(IMessages messages, IModule module);
        public abstract void PostDischarge_15_001750(IMessages messages, IModule module);


        #endregion

        #region field 16
        /// <summary>
        /// Field 16 has three rule numbers, including _001590. That number does not appear on any
        /// other member here.
        /// </summary>
        public abstract void InformalSupport_16_000020(IMessages messages, IModule module);
        public abstract void InformalSupport_16_001590(IMessages messages, IModule module);
        public abstract void InformalSupport_16_001770(IMessages messages, IModule module);
        #endregion

        #region field 17a
        /// <summary>
        /// Fields 17a through 17m each get a _000020 member. The same set of leading words
        /// reappears for fields 18 and 78.
        /// </summary>
        public abstract void PaidFull_17a_000020(IMessages messages, IModule module);
        #endregion

        #region field 17b
        public abstract void PaidPart_17b_000020(IMessages messages, IModule module);
        #endregion

        #region field 17c
        public abstract void PaidAdjusted_17c_000020(IMessages messages, IModule module);
        #endregion

        #region field 17d
        public abstract void UnpaidFull_17d_000020(IMessages messages, IModule module);
        #endregion

        #region field 17e
        public abstract void UnpaidPart_17e_000020(IMessages messages, IModule module);
        #endregion

        #region field 17f
        public abstract void UnpaidAdjusted_17f_000020(IMessages messages, IModule module);
        #endregion

        #region field 17g
        public abstract void StudentFull_17g_000020(IMessages messages, IModule module);
        #endregion

        #region field 17h
        public abstract void StudentPart_17h_000020(IMessages messages, IModule module);
        #endregion

        #region field 17i
        public abstract void StudentAdjusted_17i_000020(IMessages messages, IModule module);
        #endregion

        #region field 17j
        public abstract void Unemployed_17j_000020(IMessages messages, IModule module);
        #endregion

        #region field 17k
        public abstract void RetiredAge_17k_000020(IMessages messages, IModule module);
        #endregion

        #region field 17l
        public abstract void RetiredDisability_17l_000020(IMessages messages, IModule module);
        #endregion

        #region field 17m
        public abstract void None_17m_000020(IMessages messages, IModule module);
        #endregion

        #region 17A

        /// <summary>
        /// This member sits under a 17A region label with no field letter in its name. It is
        /// separate from the lettered _000550 members that follow.
        /// </summary>
        public abstract void HospitalVocationalStatus_000550(IMessages messages, IModule module);
        #endregion


        #region field 17a
        /// <summary>
        /// In this second 17 series, the names carry only the letter, such as _a_, rather than 17a.
        /// An override must repeat each name exactly as written, or it will not compile as an
        /// override.
        /// </summary>
        public abstract void PaidFull_a_000550(IMessages messages, IModule module);
        #endregion

        #region field 17b

        public abstract void PaidPart_b_000550(IMessages messages, IModule module);
        #endregion

        #region field 17c
        public abstract void PaidAdjusted_c_000550(IMessages messages, IModule module);

        #endregion

        #region field 17d
        public abstract void UnpaidFull_d_000550(IMessages messages, IModule module);

        #endregion

        #region field 17e
        public abstract void UnpaidPart_e_000550(IMessages messages, IModule module);

        #endregion

        #region field 17f
        public abstract void UnpaidAdjusted_f_000550(IMessages messages, IModule module);
        #endregion

        #region field 17g
        public abstract void StudentFull_g_000550(IMessages messages, IModule module);
        #endregion

        #region field 17h
        public abstract void StudentPart_h_000550(IMessages messages, IModule module);
        #endregion

        #region field 17i
        public abstract void StudentAdjusted_i_000550(IMessages messages, IModule module);
        #endregion

        #region field 17j
        public abstract void Unemployed_j_000550(IMessages messages, IModule module);
        #endregion

        #region field 17k
        public abstract void RetiredAge_k_000550(IMessages messages, IModule module);
        #endregion

        #region field 17l
        public abstract void RetiredDisability_l_000550(IMessages messages, IModule module);
        #endregion


        #region field 17m
        public abstract void None_m_000550(IMessages messages, IModule module);
        #endregion


        #region field 18a
        /// <summary>
        /// Fields 18a through 18m mirror the 17 series with their own _000020 members. Implementing
        /// the 17 versions does not satisfy these.
        /// </summary>
        public abstract void PaidFull_18a_000020(IMessages messages, IModule module);
        #endregion

        #region field 18b
        public abstract void PaidPart_18b_000020(IMessages messages, IModule module);
        #endregion

        #region field 18c
        public abstract void PaidAdjusted_18c_000020(IMessages messages, IModule module);
        #endregion

        #region field 18d
        public abstract void UnpaidFull_18d_000020(IMessages messages, IModule module);
        #endregion

        #region field 18e
        public abstract void UnpaidPart_18e_000020(IMessages messages, IModule module);
        #endregion

        #region field 18f
        public abstract void UnpaidAdjusted_18f_000020(IMessages messages, IModule module);
        #endregion

        #region field 18g
        public abstract void StudentFull_18g_000020(IMessages messages, IModule module);
        #endregion

        #region field 18h
        public abstract void StudentPart_18h_000020(IMessages messages, IModule module);
        #endregion

        #region field 18i
        public abstract void StudentAdjusted_18i_000020(IMessages messages, IModule module);
        #endregion

        #region field 18j
        public abstract void Unemployed_18j_000020(IMessages messages, IModule module);
        #endregion

        #region field 18k
        public abstract void RetiredAge_18k_000020(IMessages messages, IModule module);
        #endregion

        #region field 18l
        public abstract void RetiredDisability_18l_000020(IMessages messages, IModule module);
        #endregion



        #region field 18m
        public abstract void None_18m_000020(IMessages messages, IModule module);

        #endregion

        #region field 18

        /// <summary>
        /// This member shares its leading word with the ReasonForDischarge_31 members further down,
        /// but it carries field number 18. It is a distinct member.
        /// </summary>
        public abstract void ReasonForDischarge_18_001780(IMessages messages, IModule module);
        #endregion

        #region 19A
        /// <summary>
        /// Field 19A declares several rule numbers, two of them with extra word suffixes. Each
        /// suffix makes a separate member with the same parameters.
        /// </summary>
        public abstract void AdmissionClass_19A_000560(IMessages messages, IModule module);
        public abstract void AdmissionClass_19A_000580(IMessages messages, IModule module);
        public abstract void AdmissionClass_19A_000570(IMessages messages, IModule module);
        public abstract void AdmissionClass_19A_002100_Admission(IMessages messages, IModule module);

        #endregion

        #region Field 19A - Dishcharge
        /// <summary>
        /// The _Discharge suffix distinguishes this member from the _Admission variant above. Both
        /// take identical arguments.
        /// </summary>
        public abstract void AdmissionClass_19A_000640_Discharge(IMessages messages, IModule module);
        #endregion

        #region 19B
        /// <summary>
        /// Fields 19B and 19C each pair a _000020 rule with a rule number of their own.
        /// </summary>
        public abstract void Readmission_19B_000020(IMessages messages, IModule module);
        public abstract void Readmission_19B_000600(IMessages messages, IModule module);
        #endregion

        #region 19C
        public abstract void ReadmissionPlanned_19C_000020(IMessages messages, IModule module);
        public abstract void ReadmissionPlanned_19C_000610(IMessages messages, IModule module);
        #endregion

        #region 20A
        /// <summary>
        /// Only one rule is declared for field 20A.
        /// </summary>
        public abstract void DateReadyAdmissionKnown_20A_000020(IMessages messages, IModule module);
        #endregion

        #region 20B
        /// <summary>
        /// Field 20B has three rules, and two of them use the DateReadyInvalid prefix rather than
        /// DateReadyAdmission. The prefix is part of the name an override must match.
        /// </summary>
        public abstract void DateReadyAdmission_20B_000620(IMessages messages, IModule module);
        public abstract void DateReadyInvalid_20B_000040(IMessages messages, IModule module);
        public abstract void DateReadyInvalid_20B_000630(IMessages messages, IModule module);
        #endregion

        #region 21
        /// <summary>
        /// The _000510 number also appears on DishchargeDate_30 and FollowupAssessmentDate_72. Each
        /// is its own abstract member.
        /// </summary>
        public abstract void AdmissionDate_21_000510(IMessages messages, IModule module);
        #endregion

        #region Field 22
        /// <summary>
        /// Field 22 has two rules.
        /// </summary>
        public abstract void ReferralSource_22_000020(IMessages messages, IModule module);
        public abstract void ReferralSource_22_000650(IMessages messages, IModule module);
        #endregion

        #region field 23a
        /// <summary>
        /// Field 23a has two rules declared.
        /// </summary>
        public abstract void ReferralProvince_23A_000020(IMessages messages, IModule module);
        public abstract void ReferralProvince_23A_000023(IMessages messages, IModule module); // business rules
        #endregion


        #region Field 23b
        /// <summary>
        /// Field 23B declares four rules, including a _PROV variant of _000690 further down. Each
        /// must be implemented on its own.
        /// </summary>
        public abstract void ReferralSourceFacilityNumber_23B_000680(IMessages messages, IModule module);
        public abstract void ReferralSourceFacilityNumber_23B_000690(IMessages messages, IModule module);
        public abstract void ReferralSourceFacilityNumber_23B_000023(IMessages messages, IModule module); // not used

        public abstract void ReferralSourceFacilityNumber_23B_000690_PROV(IMessages messages, IModule module); // Business rules

        #endregion

        #region Field 24A
        /// <summary>
        /// The RP_ members for fields 24A through 24J each have a single _000020 rule.
        /// </summary>
        public abstract void RP_ProvincePlan_24A_000020(IMessages messages, IModule module);
        #endregion

        #region Field 24B
        public abstract void RP_PELRARO_WSIB_24B_000020(IMessages messages, IModule module);
        #endregion

        #region Field 24C
        public abstract void RP_OtherProvince_24C_000020(IMessages messages, IModule module);
        #endregion


        #region Field 24D
        public abstract void RP_FED_DVA_24D_000020(IMessages messages, IModule module);
        #endregion

        #region Field 24E
        public abstract void RP_FED_FNIHB_24E_000020(IMessages messages, IModule module);

        #endregion

        #region Field 24F
        public abstract void RP_FED_Other_24F_000020(IMessages messages, IModule module);
        #endregion

        #region Field 24G
        public abstract void RP_CanadaSelf_24G_000020(IMessages messages, IModule module);
        #endregion

        #region Field 24H
        public abstract void RP_CanadaInsure_24H_000020(IMessages messages, IModule module);
        #endregion

        #region Field 24I
        public abstract void RP_OtherSelf_24I_000020(IMessages messages, IModule module);

        #endregion

        #region Field 24J
        public abstract void RP_ProvincialDef_24J_000020(IMessages messages, IModule module);
        #endregion

        #region Field 24aj
        /// <summary>
        /// The _000700 rule is declared once for the combined 24aj range. It is declared again per
        /// letter below for a, c, g, h, j and i, so a subclass implements all of these separately.
        /// </summary>
        public abstract void RP_ResponsibilityForPayment_24aj_000700(IMessages messages, IModule module);
        #endregion

        #region Field 24A
        public abstract void ResponsibleForPayment_24a_000700(IMessages messages, IModule module);
        #endregion

        #region Field 24C
        public abstract void ResponsibleForPayment_24c_000700(IMessages messages, IModule module);
        #endregion

        #region 24G
        public abstract void ResponsibleForPayment_24g_000700(IMessages messages, IModule module);
        #endregion

        #region 24h
        public abstract void ResponsibleForPayment_24h_000700(IMessages messages, IModule module);
        #endregion

        #region Field 24j
        public abstract void ResponsibleForPayment_24j_000700(IMessages messages, IModule module);
        #endregion

        #region Field 24i
        public abstract void ResponsibleForPayment_24i_000700(IMessages messages, IModule module);
        #endregion

        #region Field 25A
        /// <summary>
        /// Field 25A holds several rule numbers. The inline notes tie _000721 and _000350 to the
        /// others, but only by comment, since nothing in these declarations links them.
        /// </summary>
        public abstract void ServiceInterruption_25A_000040(IMessages messages, IModule module);

        public abstract void ServiceInterruption_25A_000710(IMessages messages, IModule module);
        public abstract void ServiceInterruption_25A_000720(IMessages messages, IModule module);
        public abstract void ServiceInterruption_25A_000730(IMessages messages, IModule module);
        public abstract void ServiceInterruption_25A_000721(IMessages messages, IModule module); // sub rule of 000720
        public abstract void ServiceInterruption_25A_000350(IMessages messages, IModule module); // placeholder for not 000710, 000720 and 000730
        #endregion

        #region Field 25B
        /// <summary>
        /// Field 25B follows the same pattern as 25A, with its own _000751 and _000350 members.
        /// </summary>
        public abstract void ServiceInterruptionReturnDate_25B_000040(IMessages messages, IModule module);
        public abstract void ServiceInterruptionReturnDate_25B_000740(IMessages messages, IModule module);
        public abstract void ServiceInterruptionReturnDate_25B_000750(IMessages messages, IModule module);
        public abstract void ServiceInterruptionReturnDate_25B_000751(IMessages messages, IModule module); // sub rule of 000750
        /// <summary>
        /// An override must use this name exactly as spelled, including
        /// ServiceInterruptioReturnDaten. C# matches overrides by name, so a spelling change would
        /// leave the abstract member unimplemented.
        /// </summary>
        public abstract void ServiceInterruptioReturnDaten_25B_000760(IMessages messages, IModule module);

        public abstract void ServiceInterruptionReturnDate_25B_000350(IMessages messages, IModule module); // placeholder

        #endregion

        #region Field 25D
        /// <summary>
        /// Field 25D has one rule.
        /// </summary>
        public abstract void ServiceInterruption_25D_000020(IMessages messages, IModule module);
        #endregion

        #region Field 26

        /// <summary>
        /// The suffix here names another field rather than a rule number. It is still an ordinary
        /// abstract member with the shared signature.
        /// </summary>
        public abstract void TherapyStartDate_26_AdmitDate(IMessages messages, IModule module);
        #endregion

        #region Field 27

        /// <summary>
        /// This member also uses a field name, StartDate, as its suffix.
        /// </summary>
        public abstract void TherapyEndDate_27_StartDate(IMessages messages, IModule module);
        #endregion




        #region Field 28A
        /// <summary>
        /// Field 28A has three rule numbers, and 28B below has only _000020.
        /// </summary>
        public abstract void ProviderTypes_28A_000840(IMessages messages, IModule module);
        public abstract void ProviderTypes_28A_000850(IMessages messages, IModule module);
        public abstract void ProviderTypes_28A_000860(IMessages messages, IModule module);
        #endregion

        #region Field 28B
        public abstract void ProviderTypeNumber_28B_000020(IMessages messages, IModule module);
        #endregion

        #region 29
        /// <summary>
        /// The DateReadyForDishcharge and DishchargeDate names must be copied with this spelling in
        /// every override.
        /// </summary>
        public abstract void DateReadyForDishcharge_29_000040(IMessages messages, IModule module);
        public abstract void DateReadyForDishcharge_29_000870(IMessages messages, IModule module);

        public abstract void DateReadyForDishcharge_29_000880(IMessages messages, IModule module);
        #endregion

        #region Field 30
        /// <summary>
        /// Field 30 has five rules. One of them uses a DishchargeDateValid prefix, and the rest use
        /// DishchargeDate.
        /// </summary>
        public abstract void DishchargeDate_30_000590(IMessages messages, IModule module);
        public abstract void DishchargeDate_30_000890(IMessages messages, IModule module);
        public abstract void DishchargeDate_30_000040(IMessages messages, IModule module);
        public abstract void DishchargeDate_30_000510(IMessages messages, IModule module);
        public abstract void DishchargeDateValid_30_000540(IMessages messages, IModule module);
        #endregion

        #region Field 31
        /// <summary>
        /// Field 31 has two rules.
        /// </summary>
        public abstract void ReasonForDischarge_31_000020(IMessages messages, IModule module);
        public abstract void ReasonForDischarge_31_000790(IMessages messages, IModule module);


        #endregion

        #region Field 32
        /// <summary>
        /// Fields 32 and 33A have the ReferredTo prefix. The 33A _000023 rule carries an inline
        /// note of its own.
        /// </summary>
        public abstract void ReferredTo_32_000020(IMessages messages, IModule module);
        #endregion

        #region Field 33A
        public abstract void ReferredToProvince_33A_000020(IMessages messages, IModule module);
        public abstract void ReferredToProvince_33A_000023(IMessages messages, IModule module); // Business rules
        #endregion

        #region field 33b
        /// <summary>
        /// Field 33B has three rules.
        /// </summary>
        public abstract void ReferredToFacilityNumber_33B_000023(IMessages messages, IModule module);
        public abstract void ReferredToFacilityNumber_33B_000930(IMessages messages, IModule module);
        public abstract void ReferredToFacilityNumber_33B_000920(IMessages messages, IModule module);
        #endregion

        #region Field 34
        /// <summary>
        /// Field 34 rules are declared here and again near the end of the class. All of them share
        /// the RehabilitationClientGroup_34 prefix, and each needs its own override.
        /// </summary>
        public abstract void RehabilitationClientGroup_34_000940(IMessages messages, IModule module);
        public abstract void RehabilitationClientGroup_34_102000(IMessages messages, IModule module);
        public abstract void RehabilitationClientGroup_34_000960(IMessages messages, IModule module);
        #endregion

        #region Field 38
        /// <summary>
        /// Field 38 has two rules.
        /// </summary>
        public abstract void ASIAImpairmentScale_38_001010(IMessages messages, IModule module);
        public abstract void ASIAImpairmentScale_38_000020(IMessages messages, IModule module);
        #endregion

        #region Field 39

        /// <summary>
        /// Field 39 has four rule numbers, beginning with _000040. That number also appears on
        /// BirthDate_8, the 20B and 25 dates, DateReadyForDishcharge_29 and DishchargeDate_30.
        /// </summary>
        public abstract void DateOfOnset_39_000040(IMessages messages, IModule module);
        public abstract void DateOfOnset_39_001040(IMessages messages, IModule module);
        public abstract void DateOfOnset_39_001020(IMessages messages, IModule module);
        public abstract void DateOfOnset_39_001030(IMessages messages, IModule module);

        #endregion

        #region Field 40A
        /// <summary>
        /// Height and Weight each declare three rule numbers. None of these numbers is shared
        /// between the two fields.
        /// </summary>
        public abstract void Height_40A_001990(IMessages messages, IModule module);
        public abstract void Height_40A_103000(IMessages messages, IModule module);
        public abstract void Height_40A_103001(IMessages messages, IModule module);
        #endregion

        #region Field 40B
        public abstract void Weight_40B_002000(IMessages messages, IModule module);
        public abstract void Weight_40B_104000(IMessages messages, IModule module);
        public abstract void Weight_40B_104001(IMessages messages, IModule module);
        #endregion

        #region Field 41
        /// <summary>
        /// Fields 41 through 58 mostly follow a triple of _000020, _000021 and _001610. Each triple
        /// is three independent members, and the inline notes mark _000021 as related to _000020
        /// only by comment.
        /// </summary>
        public abstract void Eating_41_000020(IMessages messages, IModule module);
        public abstract void Eating_41_000021(IMessages messages, IModule module); // sub of 41_000020
        public abstract void Eating_41_001610(IMessages messages, IModule module);
        #endregion

        #region Field 42
        public abstract void Grooming_42_000020(IMessages messages, IModule module);
        public abstract void Grooming_42_000021(IMessages messages, IModule module);
        public abstract void Grooming_42_001610(IMessages messages, IModule module);
        #endregion

        #region Field 43
        public abstract void Bathing_43_000020(IMessages messages, IModule module);
        public abstract void Bathing_43_000021(IMessages messages, IModule module);
        public abstract void Bathing_43_001610(IMessages messages, IModule module);
        #endregion

        #region Field 44
        public abstract void DressingUpperBody_44_000020(IMessages messages, IModule module);
        public abstract void DressingUpperBody_44_000021(IMessages messages, IModule module); // sub of 000020
        public abstract void DressingUpperBody_44_001610(IMessages messages, IModule module);
        #endregion

        #region Field 45
        public abstract void DressingLowerBody_45_000020(IMessages messages, IModule module);
        public abstract void DressingLowerBody_45_000021(IMessages messages, IModule module); // sub of 000020
        public abstract void DressingLowerBody_45_001610(IMessages messages, IModule module);
        #endregion

        #region Field 46
        public abstract void Toileting_46_000020(IMessages messages, IModule module);
        public abstract void Toileting_46_000021(IMessages messages, IModule module); // sub of 000020
        public abstract void Toileting_46_001610(IMessages messages, IModule module);
        #endregion

        #region Field 47
        public abstract void BladderManagement_47_000020(IMessages messages, IModule module);
        public abstract void BladderManagement_47_000021(IMessages messages, IModule module);
        public abstract void BladderManagement_47_001610(IMessages messages, IModule module);
        #endregion

        #region Field 48
        public abstract void BowelManagement_48_000020(IMessages messages, IModule module);
        public abstract void BowelManagement_48_000021(IMessages messages, IModule module);
        public abstract void BowelManagement_48_001610(IMessages messages, IModule module);
        #endregion

        #region Field 49
        public abstract void BedChairWheelchairTransfers_49_000020(IMessages messages, IModule module);
        public abstract void BedChairWheelchairTransfers_49_000021(IMessages messages, IModule module); // sub of 000020
        public abstract void BedChairWheelchairTransfers_49_001610(IMessages messages, IModule module);
        #endregion

        #region Field 50
        public abstract void ToiletTransfers_50_000020(IMessages messages, IModule module);
        public abstract void ToiletTransfers_50_000021(IMessages messages, IModule module); // sub of 000020
        public abstract void ToiletTransfers_50_001610(IMessages messages, IModule module);
        #endregion

        #region Field 51
        public abstract void TubShowerTransfers_51_000020(IMessages messages, IModule module);
        public abstract void TubShowerTransfers_51_000021(IMessages messages, IModule module);
        public abstract void TubShowerTransfers_51_001610(IMessages messages, IModule module);
        #endregion

        #region Field 52A
        /// <summary>
        /// Field 52A adds a fourth member with no rule number. It also uses _000022 where most
        /// fields in this range use _000021.
        /// </summary>
        public abstract void WalkWheelchairMode_52A_000020(IMessages messages, IModule module);
        public abstract void WalkWheelchairMode_52A_000022(IMessages messages, IModule module);
        public abstract void WalkWheelchairMode_52A_001610(IMessages messages, IModule module);
        public abstract void WalkWheelchairMode_52A(IMessages messages, IModule module);

        #endregion

        #region Field 52B
        public abstract void WalkWheelchair_52B_000020(IMessages messages, IModule module);
        public abstract void WalkWheelchair_52B_000021(IMessages messages, IModule module);
        public abstract void WalkWheelchair_52B_001610(IMessages messages, IModule module);
        #endregion

        #region Field 53
        public abstract void Stairs_53_000020(IMessages messages, IModule module);
        public abstract void Stairs_53_000021(IMessages messages, IModule module);
        public abstract void Stairs_53_001610(IMessages messages, IModule module);
        #endregion

        #region Field 54A
        /// <summary>
        /// The Mode fields 54A and 55A use _000022 in place of _000021, like 52A.
        /// </summary>
        public abstract void ComprehensionMode_54A_000020(IMessages messages, IModule module);
        public abstract void ComprehensionMode_54A_000022(IMessages messages, IModule module);
        public abstract void ComprehensionMode_54A_001610(IMessages messages, IModule module);
        #endregion

        #region Field 54B
        public abstract void Comprehension_54B_000020(IMessages messages, IModule module);
        public abstract void Comprehension_54B_000021(IMessages messages, IModule module);
        public abstract void Comprehension_54B_001610(IMessages messages, IModule module);
        #endregion

        #region Field 55A
        public abstract void ExpressionMode_55A_000020(IMessages messages, IModule module);
        public abstract void ExpressionMode_55A_000022(IMessages messages, IModule module);
        public abstract void ExpressionMode_55A_001610(IMessages messages, IModule module);
        #endregion

        #region Field 55B
        public abstract void Expression_55B_000020(IMessages messages, IModule module);
        public abstract void Expression_55B_000021(IMessages messages, IModule module);
        public abstract void Expression_55B_001610(IMessages messages, IModule module);
        #endregion

        #region Field 56
        public abstract void SocialInteraction_56_000020(IMessages messages, IModule module);
        public abstract void SocialInteraction_56_000021(IMessages messages, IModule module);
        public abstract void SocialInteraction_56_001610(IMessages messages, IModule module);
        #endregion

        #region Field 57
        public abstract void ProblemSolving_57_000020(IMessages messages, IModule module);
        public abstract void ProblemSolving_57_000021(IMessages messages, IModule module);
        public abstract void ProblemSolving_57_001610(IMessages messages, IModule module);
        #endregion

        #region Field 58
        public abstract void Memory_58_000020(IMessages messages, IModule module);
        public abstract void Memory_58_000021(IMessages messages, IModule module);
        public abstract void Memory_58_001610(IMessages messages, IModule module);
        #endregion

        #region Field 59A
        /// <summary>
        /// Field 59A pairs _000020 with _001500. Fields 59B and 59C below each pair _000020 with a
        /// different number.
        /// </summary>
        public abstract void ImpactOfPain_59A_000020(IMessages messages, IModule module);
        public abstract void ImpactOfPain_59A_001500(IMessages messages, IModule module);


        #endregion

        #region Field 59B - Client Reported Pain
        public abstract void ImpactOfPain_59B_000020(IMessages messages, IModule module);
        public abstract void ImpactOfPain_59B_001260(IMessages messages, IModule module);
        #endregion

        #region Field 59C - Service Provider Reported Pain  
        public abstract void ImpactOfPain_59C_000020(IMessages messages, IModule module);
        public abstract void ImpactOfPain_59C_001270(IMessages messages, IModule module);
        #endregion

        #region Field 60
        /// <summary>
        /// Fields 60 to 62 each declare only a _000020 rule.
        /// </summary>
        public abstract void MealPreparation_60_000020(IMessages messages, IModule module);
        #endregion

        #region Field 61
        public abstract void LightHousework_61_000020(IMessages messages, IModule module);
        #endregion

        #region Field 62
        public abstract void HeavyHousework_62_000020(IMessages messages, IModule module);
        #endregion

        #region Field 63

        /// <summary>
        /// Field 63 has a single rule, _001710.
        /// </summary>
        public abstract void PresenceOfCognitiveCommunication_63_001710(IMessages messages, IModule module);
        #endregion


        #region Field 64
        /// <summary>
        /// Fields 64 through 69 follow a triple of _001052, _000020 and _001620. Each member needs
        /// its own body in a concrete subclass.
        /// </summary>
        public abstract void Verbal_64_001052(IMessages messages, IModule module); 

        public abstract void Verbal_64_000020(IMessages messages, IModule module); 
        public abstract void Verbal_64_001620(IMessages messages, IModule module);
        #endregion

        #region Field 65
        public abstract void Written_65_001052(IMessages messages, IModule module);
        public abstract void Written_65_000020(IMessages messages, IModule module);
        public abstract void Written_65_001620(IMessages messages, IModule module);
        #endregion

        #region Field 66
        public abstract void Auditory_66_001052(IMessages messages, IModule module);
        public abstract void Auditory_66_000020(IMessages messages, IModule module);
        public abstract void Auditory_66_001620(IMessages messages, IModule module);
        #endregion

        #region Field 67
        public abstract void Reading_67_001052(IMessages messages, IModule module);
        public abstract void Reading_67_000020(IMessages messages, IModule module);
        public abstract void Reading_67_001620(IMessages messages, IModule module);
        #endregion

        #region Field 68
        public abstract void Financial_68_001052(IMessages messages, IModule module);
        public abstract void Financial_68_000020(IMessages messages, IModule module);
        public abstract void Financial_68_001620(IMessages messages, IModule module);
        #endregion

        #region Field 69
        public abstract void Orientation_69_001052(IMessages messages, IModule module);
        public abstract void Orientation_69_000020(IMessages messages, IModule module);
        public abstract void Orientation_69_001620(IMessages messages, IModule module);
        #endregion

        #region Field 70A - 70B
        /// <summary>
        /// The 70A region also holds a member whose name says 70B. The field label inside a name is
        /// not enforced by the region it sits in.
        /// </summary>
        public abstract void GeneralHealthStatusA_70A_000020(IMessages messages, IModule module);
        public abstract void GeneralHealthStatusA_70A_001421(IMessages messages, IModule module);

        public abstract void GeneralHealthStatusA_70B_001420(IMessages messages, IModule module); // this is 70B Current Health
        #endregion




        #region Field 70B , 71 - if afters were empty? 
        public abstract void GeneralHealthStatusA_70B_000020(IMessages messages, IModule module); // this is 71 prior to health
        public abstract void GeneralHealthStatusB_70B_001421(IMessages messages, IModule module);
        #endregion

        #region Field 72
        /// <summary>
        /// Field 72 has two rules, and _000510 is shared with other date fields.
        /// </summary>
        public abstract void FollowupAssessmentDate_72_000510(IMessages messages, IModule module);
        public abstract void FollowupAssessmentDate_72_001170(IMessages messages, IModule module);

        #endregion


        #region Field 73A

        /// <summary>
        /// Field 73A has one rule, and 73B below has three.
        /// </summary>
        public abstract void HospitalizationSinceDischarge_73A_000020(IMessages messages, IModule module);
        #endregion

        #region Field 73B
        public abstract void DaysInHospital_73B_001180(IMessages messages, IModule module);
        public abstract void DaysInHospital_73B_000020(IMessages messages, IModule module);
        public abstract void DaysInHospital_73B_001190(IMessages messages, IModule module);
        #endregion


        #region Field 74
        /// <summary>
        /// Field 74 has one rule.
        /// </summary>
        public abstract void RespondentType_74_000020(IMessages messages, IModule module);
        #endregion



        #region Field 75A

        /// <summary>
        /// Fields 75A through 75K each get a _000020 member. The same fields then get a separate
        /// _001589 member further down.
        /// </summary>
        public abstract void LivingQuarters_75A_000020(IMessages messages, IModule module);
        #endregion

        #region Field 75B
        public abstract void Community_75B_000020(IMessages messages, IModule module);
        #endregion

        #region Field 75C
        public abstract void TownTrips_75C_000020(IMessages messages, IModule module);
        #endregion

        #region Field 75D
        public abstract void SelfCare_75D_000020(IMessages messages, IModule module);
        #endregion

        #region Field 75E
        public abstract void WorkActivity_75E_000020(IMessages messages, IModule module);
        #endregion

        #region Field 75F
        public abstract void Recreational_75F_000020(IMessages messages, IModule module);
        #endregion

        #region Field 75G
        public abstract void SocialActivity_75G_000020(IMessages messages, IModule module);
        #endregion

        #region Field 75H
        public abstract void FamilyRole_75H_000020(IMessages messages, IModule module);
        #endregion

        #region Field 75I
        public abstract void PersonalRelation_75I_000020(IMessages messages, IModule module);
        #endregion

        #region Field 75J
        public abstract void PersonalComfort_75J_000020(IMessages messages, IModule module);
        #endregion

        #region Field 75K
        public abstract void LifeEvents_75K_000020(IMessages messages, IModule module);
        #endregion

        #region Field 75A
        /// <summary>
        /// These _001589 members repeat the 75A to 75K names under a second set of regions. The
        /// repeated region labels do not merge anything.
        /// </summary>
        public abstract void LivingQuarters_75A_001589(IMessages messages, IModule module);
        #endregion

        #region Field 75B
        public abstract void Community_75B_001589(IMessages messages, IModule module);
        #endregion

        #region Field 75C
        public abstract void TownTrips_75C_001589(IMessages messages, IModule module);
        #endregion

        #region Field 75D
        public abstract void SelfCare_75D_001589(IMessages messages, IModule module);
        #endregion

        #region Field 75E
        public abstract void WorkActivity_75E_001589(IMessages messages, IModule module);
        #endregion

        #region Field 75F
        public abstract void Recreational_75F_001589(IMessages messages, IModule module);
        #endregion

        #region Field 75G
        public abstract void SocialActivity_75G_001589(IMessages messages, IModule module);
        #endregion

        #region Field 75H
        public abstract void FamilyRole_75H_001589(IMessages messages, IModule module);
        #endregion

        #region Field 75I
        public abstract void PersonalRelation_75I_001589(IMessages messages, IModule module);
        #endregion

        #region Field 75J
        public abstract void PersonalComfort_75J_001589(IMessages messages, IModule module);
        #endregion

        #region Field 75K
        public abstract void LifeEvents_75K_001589(IMessages messages, IModule module);
        #endregion

        #region Field 76a
        /// <summary>
        /// Fields 76a through 76g mirror the 12 and 13 living-arrangement names with _000020. The
        /// _000520 set below covers a through f.
        /// </summary>
        public abstract void Spouse_76a_000020(IMessages messages, IModule module);
        #endregion

        #region Field 76b
        public abstract void Family_76b_000020(IMessages messages, IModule module);
        #endregion

        #region Field 76c
        public abstract void NonFamily_76c_000020(IMessages messages, IModule module);
        #endregion

        #region Field 76d
        public abstract void Paid_76d_000020(IMessages messages, IModule module);
        #endregion

        #region Field 76e
        public abstract void Alone_76e_000020(IMessages messages, IModule module);
        #endregion

        #region Field 76f
        public abstract void Facility_76f_000020(IMessages messages, IModule module);
        #endregion

        #region Field 76g
        public abstract void Other_76g_000020(IMessages messages, IModule module);
        #endregion

        #region Field 76a
        public abstract void Spouse_76a_000520(IMessages messages, IModule module);
        #endregion

        #region Field 76b
        public abstract void Family_76b_000520(IMessages messages, IModule module);
        #endregion

        #region Field 76c
        public abstract void NonFamily_76c_000520(IMessages messages, IModule module);
        #endregion

        #region Field 76d
        public abstract void Paid_76d_000520(IMessages messages, IModule module);
        #endregion

        #region Field 76e
        public abstract void Alone_76e_000520(IMessages messages, IModule module);
        #endregion

        #region Field 76f
        public abstract void Facility_76f_000520(IMessages messages, IModule module);
        #endregion

        #region 77
        /// <summary>
        /// Field 77 is split across two regions with the same label, one for each of its two rules.
        /// </summary>
        public abstract void LivingSetting_77_000020(IMessages messages, IModule module);
        #endregion

        #region 77
        public abstract void LivingSetting_77_000530(IMessages messages, IModule module);

        #endregion

        #region 78a
        /// <summary>
        /// Fields 78a through 78m repeat the employment-style names used for fields 17 and 18, with
        /// their own _000020 rule each.
        /// </summary>
        public abstract void PaidFull_78a_000020(IMessages messages, IModule module);
        #endregion

        #region 78b
        public abstract void PaidPart_78b_000020(IMessages messages, IModule module);

        #endregion

        #region Field 78c
        public abstract void PaidAdjusted_78c_000020(IMessages messages, IModule module);
        #endregion

        #region Field 78d
        public abstract void UnpaidFull_78d_000020(IMessages messages, IModule module);

        #endregion

        #region Field 78e
        public abstract void UnpaidPart_78e_000020(IMessages messages, IModule module);
        #endregion

        #region Field 78f
        public abstract void UnpaidAdjusted_78f_000020(IMessages messages, IModule module);
        #endregion

        #region Field 78g
        public abstract void StudentFull_78g_000020(IMessages messages, IModule module);
        #endregion

        #region Field 78h
        public abstract void StudentPart_78h_000020(IMessages messages, IModule module);
        #endregion

        #region Field 78i
        public abstract void StudentAdjusted_78i_000020(IMessages messages, IModule module);
        #endregion

        #region Field 78j
        public abstract void Unemployed_78j_000020(IMessages messages, IModule module);
        #endregion

        #region Field 78k
        public abstract void RetiredAge_78k_000020(IMessages messages, IModule module);
        #endregion

        #region Field 78l
        public abstract void RetiredDisability_78l_000020(IMessages messages, IModule module);
        #endregion

        #region Field 78m
        public abstract void None_78m_000020(IMessages messages, IModule module);
        #endregion
        #region field 79
        /// <summary>
        /// From here the members are mostly virtual with empty bodies. A subclass may skip any of
        /// them, and calling one that is not overridden does nothing.
        /// </summary>
        public virtual void GlassesHearingFlag_79_000010(IMessages messages, IModule module) { }
        public virtual void GlassesHearingFlag_79_002010(IMessages messages, IModule module) { }
        public virtual void GlassesHearingFlag_79_000020(IMessages messages, IModule module) { }
        #endregion

        // Diagnostic Codes
        // Code 80
        public virtual void DiagnosticConditionCode_000023(IMessages messages, IModule module) { }
        /// <summary>
        /// Empty virtual default. An override replaces it entirely, because there is no base
        /// behaviour to call.
        /// </summary>
        public virtual void DiagnosticConditionCode_000780(IMessages messages, IModule module) { }
        /// <summary>
        /// This member is abstract, unlike the virtual ones around it, so every concrete subclass
        /// must still implement it.
        /// </summary>
        public abstract void DiagnosticConditionCode_80_005000(IMessages messages, IModule module);
        public virtual void DiagnosticConditionCode_100001(IMessages messages, IModule module) { }
        public virtual void DiagnosticConditionCode_100002(IMessages messages, IModule module) { }
        /// <summary>
        /// The _Main and _Duplicate members are empty defaults like the others here. Overriding one
        /// does not affect the rest.
        /// </summary>
        public virtual void DiagnosticConditionCode_Main(IMessages messages, IModule module) { }
        public virtual void DiagnosticConditionCode_DuplicateMain(IMessages messages, IModule module) { }
        public virtual void DiagnosticConditionCode_DuplicateTransfer(IMessages messages, IModule module) { }

        /// <summary>
        /// The field 83 members are empty virtual defaults.
        /// </summary>
        public virtual void TransferDeathCondition_83_000010(IMessages messages, IModule module) { }
        public virtual void TransferDeathCondition_83_001000(IMessages messages, IModule module) { }
        public virtual void TransferDeathCondition_83_001240(IMessages messages, IModule module) { }

        /// <summary>
        /// The field 84 and 85 members are single empty virtual defaults.
        /// </summary>
        public virtual void ServiceInterruptionReason_84_000023(IMessages messages, IModule module) { }

        public virtual void HealthConditionReason_85_000770(IMessages messages, IModule module) { }

        /// <summary>
        /// Field 86 has three empty virtual defaults. A subclass that needs any of them must
        /// override each one it uses.
        /// </summary>
        public virtual void Intervention_86_000023(IMessages messages, IModule module) { }
        public virtual void Intervention_86_001850(IMessages messages, IModule module) { }
        public virtual void Intervention_86_001860(IMessages messages, IModule module) { }

        #region 87
        /// <summary>
        /// Field 87 has one empty virtual default.
        /// </summary>
        public virtual void AboriginalStatus_87_000020(IMessages messages, IModule module) { }
        #endregion



        /// <summary>
        /// The ProjectCode and ProjectData members carry letters instead of field numbers. Both are
        /// empty virtual defaults.
        /// </summary>
        public virtual void ProjectCode_A_000010(IMessages messages, IModule module) { }

        public virtual void ProjectData_B_000010(IMessages messages, IModule module) { }

        #region field 90A
        /// <summary>
        /// The members return to abstract here, so the field 90 and 91 rules must be implemented by
        /// every concrete subclass.
        /// </summary>
        public abstract void PrimaryReasonWaiting_90A_003000(IMessages messages, IModule module);
        public abstract void PrimaryReasonWaiting_90A_000020(IMessages messages, IModule module);
        #endregion


        #region field 90B
        /// <summary>
        /// Field 90B has four rules, three with numbers in the _0030xx form.
        /// </summary>
        public abstract void SecondaryReasonWaiting_90B_003010(IMessages messages, IModule module);
        public abstract void SecondaryReasonWaiting_90B_003020(IMessages messages, IModule module);
        public abstract void SecondaryReasonWaiting_90B_003030(IMessages messages, IModule module);
        public abstract void SecondaryReasonWaiting_90B_000020(IMessages messages, IModule module);
        #endregion

        #region 91A
        /// <summary>
        /// Fields 91A to 91F each declare one _000020 rule.
        /// </summary>
        public abstract void OccupationalTherapist_91A_000020(IMessages messages, IModule module);
        #endregion

        #region 91B
        public abstract void Physiotherapist_91B_000020(IMessages messages, IModule module);
        #endregion

        #region 91C
        public abstract void Pathologist_91C_000020(IMessages messages, IModule module);
        #endregion

        #region 91D
        public abstract void TherapistAssistant_91D_000020(IMessages messages, IModule module);
        #endregion

        #region 91E
        public abstract void PhysiotherapistAssistant_91E_000020(IMessages messages, IModule module);
        #endregion

        #region 91F
        public abstract void CommunicativeAssistant_91F_000020(IMessages messages, IModule module);
        #endregion
        /// <summary>
        /// These field 34 members sit outside the field 34 region, but that placement has no
        /// effect. Like the other field 34 rules they are abstract.
        /// </summary>
        public abstract void RehabilitationClientGroup_34_004000(IMessages messages, IModule module);
        public abstract void RehabilitationClientGroup_34_010500(IMessages messages, IModule module);
        #endregion
        #endregion



        /// <summary>
        /// This is the only constructor declared, so there is no parameterless one. Every subclass
        /// constructor must chain to it with a CachedLookUps argument.
        /// </summary>
        public VALREFEN_EditMethodsBase(CachedLookUps cachedLookUps)
        {
        }

        /// <summary>
        /// Returns one column of one row as text, selected by table and record ID. Here linkID is
        /// matched directly against the table's RecordID column, unlike GetDischargeRCG, which
        /// looks it up through VH_Record.LinkID.
        /// </summary>
        protected string CheckRehabAdmitValue(string fieldName, string tableName, long linkID)
        {
            // The column and table names are written into the query text inside square brackets,
            // and only the ID is a parameter. Callers must pass names exactly as they exist in the
            // database. For example, fieldName ClientGroup, tableName VALREFEN_Health and linkID
            // 42 give select [ClientGroup] from [VALREFEN_Health] where RecordID = @lID, with @lID
            // set to 42.
            string query = $"select [{fieldName}] from [{tableName}] where RecordID = @lID ";
            var ComObj = new cCommand(eCommandType.ParameterizedQuery, query);
            // The ID is bound as a 64-bit integer, matching the long argument, so it never enters
            // the query text as a formatted string.
            ComObj.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkID));

            // The single value handed back by the data layer is used as is. This method does not
            // check how many rows matched.
            object result = cDataAccess.GetInstance().ExecuteScalar(ComObj);

            // A null result is mapped to an empty string. Callers therefore see the same value for
            // it as for a stored empty string.
            if (result == null)
            {
                return "";
            }
            // Any other value is converted with ToString, so a stored number 7 comes back as "7".
            // If the data layer returns DBNull.Value for a NULL column, its ToString is also an
            // empty string.
            return result.ToString();
        }

        /// <summary>
        /// Returns the client group's ValidateCode as text, as a string. The link ID selects a
        /// VH_Record row by LinkID and AssessmentType '9002', and that row's RecordID then selects
        /// the ClientInfo and Health rows. Health.ClientGroup is matched to the lookup table's
        /// RecordID.
        /// </summary>
        protected string GetDischargeRCG(long linkID)
        {
            // The subquery is compared with '='. So at most one VH_Record row may match the LinkID
            // and type. If two rows match, SQL Server raises an error instead of choosing one. The
            // left join keeps the row when ClientGroup has no lookup entry, and ValidateCode is
            // then NULL. The inner join to VALREFEN_Health drops the record when it has no health row,
            // and then no row comes back at all.
            string query = "select l.ValidateCode from [dbo].[VALREFEN_ClientInfo] c  inner join [dbo].[VALREFEN_Health] h on c.RecordID = h.RecordID left join [LU_Rehab_Client_Group] l on h.ClientGroup = l.RecordID " +
                            " where c.RecordID = (select RecordID from [VH_Record] where AssessmentType = '9002' and LinkID = @lID) ";

            // Unlike CheckRehabAdmitValue, the statement text is fixed, and only @lID changes from
            // call to call.
            var ComObj = new cCommand(eCommandType.ParameterizedQuery, query);
            // The link ID is bound as a 64-bit integer parameter and compared with
            // VH_Record.LinkID inside the subquery.
            ComObj.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkID));

            // The value read here is the ValidateCode from whichever row the joins produce.
            object result = cDataAccess.GetInstance().ExecuteScalar(ComObj);
            if (result == null)
            {
                // An empty string is returned when the data layer gives null. Callers cannot tell
                // this apart from a ValidateCode stored as an empty string.
                return "";
            }
            // A found code is returned through ToString. For example, a ValidateCode of 12 comes
            // back as "12".
            return result.ToString();
        }

    }

}
