/*
 * Ties string keys to the rule methods that check them, for discharge, referral, payment
 * responsibility, service interruption, follow-up and hospital days, provider and therapy time,
 * client group and onset date. Each private method takes the IEdits for one data point and calls
 * Subscribe once per rule. Each call passes a key, a lambda that turns an edits object into an
 * EditMethodDelegate for one named rule method, and false. Because the lambda only reads the rule
 * off the edits argument it receives, no rule is bound to an object until that lambda is invoked.
 * Many keys are registered from more than one method, so editing a shared rule's body changes the
 * checks for every data point that lists it.
 */
using System.Collections.Concurrent;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.DataAccess;
using System.Linq;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This factory class contains all of the mapping logic to connect a data point
    /// to its complete set of business rules.
    /// </summary>
    public partial class VALREFEN_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// DischReason registers a wider set than its name suggests. Besides the discharge-reason
        /// rules, it covers post-discharge living and informal support, hospital living and
        /// vocational status, transfer/death conditions, payment responsibility, height and weight,
        /// and admission class.
        /// </summary>
        private void DischReason(IEdits parent)
        {            
            // Each key pairs the prefix from the rule method's name with its numeric id, e.g.
            // "13_001740" goes with PostDischargeLivingArrangements_13_001740. The lambda does not
            // call the rule; it returns a delegate bound to the passed edits object, and every
            // call in this file passes false as the last argument.
            Subscribe(parent, "13_001740", (edits) => { return new EditMethodDelegate(edits.PostDischargeLivingArrangements_13_001740); }, false);  
            Subscribe(parent, "15_001750", (edits) => { return new EditMethodDelegate(edits.PostDischarge_15_001750); }, false);
            Subscribe(parent, "15_001760", (edits) => { return new EditMethodDelegate(edits.PostDischarge_15_001760); }, false);
            Subscribe(parent, "16_001770", (edits) => { return new EditMethodDelegate(edits.InformalSupport_16_001770); }, false);


            // "000520" and "000550" carry only the rule id, with no prefix, matching the method
            // names HospitalLivingArrangements_000520 and HospitalVocationalStatus_000550.
            Subscribe(parent, "000520", (edits) => { return new EditMethodDelegate(edits.HospitalLivingArrangements_000520); }, false);
            Subscribe(parent, "000550", (edits) => { return new EditMethodDelegate(edits.HospitalVocationalStatus_000550); }, false);
            // Three reason-for-discharge rules hang off this data point under different prefixes:
            // 18_001780 here, 31_000020 next, and 31_000790 at the end of the method.
            Subscribe(parent, "18_001780", (edits) => { return new EditMethodDelegate(edits.ReasonForDischarge_18_001780); }, false);

            Subscribe(parent, "31_000020", (edits) => { return new EditMethodDelegate(edits.ReasonForDischarge_31_000020); }, false);
            // Both helpers receive the same parent, so whatever they register joins the set built
            // by the Subscribe calls around them for this data point.
            SubscribeFIM_1610(parent);
            Subscribe_CIHI_CognitiveItems_001610(parent);
			// 83_001000 and 83_000010 (further down) are also registered by ReferredTo, so the
			// discharge-reason and referred-to data points carry the same transfer/death condition
			// rules.
			Subscribe(parent, "83_001000", (edits) => { return new EditMethodDelegate(edits.TransferDeathCondition_83_001000); }, false);
            // This is the same 24aj_000700 factory that every RP_ method in this file registers,
            // so the payment-responsibility rule is also tied to this data point.
            Subscribe(parent, "24aj_000700", (edits) => {
                return new EditMethodDelegate(edits.RP_ResponsibilityForPayment_24aj_000700);
            }, false);

            // Weight gets three rules: 40B_002000, 40B_104000 and 40B_104001. Height, below, gets
            // three as well: 40A_001990, 40A_103000 and 40A_103001.
            Subscribe(parent, "40B_002000", (edits) => {
                return new EditMethodDelegate(edits.Weight_40B_002000);
            }, false);

            Subscribe(parent, "40B_104000", (edits) => {
                return new EditMethodDelegate(edits.Weight_40B_104000);
            }, false);

            Subscribe(parent, "40B_104001", (edits) => {
                return new EditMethodDelegate(edits.Weight_40B_104001);
            }, false);
            
			Subscribe(parent, "40A_001990", (edits) => 
			{
				return new EditMethodDelegate(edits.Height_40A_001990);
			}, false);
			
            Subscribe(parent, "40A_103000", (edits) => {
                return new EditMethodDelegate(edits.Height_40A_103000);
            }, false);

            Subscribe(parent, "40A_103001", (edits) => {
                return new EditMethodDelegate(edits.Height_40A_103001);
            }, false);
			
			 Subscribe(parent, "83_000010", (edits) => { 
                return new EditMethodDelegate(edits.TransferDeathCondition_83_000010); }, false);
			
			// Both admission-class keys use prefix 19A. Their rule names end in _Admission and
			// _Discharge, so the admission-side and discharge-side checks are both tied to this
			// data point.
			Subscribe(parent, "19A_002100", (edits) => { return new EditMethodDelegate(edits.AdmissionClass_19A_002100_Admission); }, false);
      
            Subscribe(parent, "19A_000640", (edits) => { return new EditMethodDelegate(edits.AdmissionClass_19A_000640_Discharge); }, false);

            Subscribe(parent, "31_000790", (edits) => { return new EditMethodDelegate(edits.ReasonForDischarge_31_000790); }, false);
        }

        /// <summary>
        /// The inline comments group the rules into referral date, referred facility number, death
        /// date, and two duplicate checks.
        /// </summary>
        private void ReferredTo(IEdits parent)
        {
            // referred to institution date
            Subscribe(parent, "15_001760", (edits) => { return new EditMethodDelegate(edits.PostDischarge_15_001760); }, false);

            // Referred Facility Number
            Subscribe(parent, "32_000020", (edits) => { return new EditMethodDelegate(edits.ReferredTo_32_000020); }, false);
            // 33B_000930 and 33B_000920 are also registered by InstitutionTo, and 33B_000920 by
            // ReferredProvince. A change to these facility-number rules therefore affects all
            // three data points.
            Subscribe(parent, "33B_000930", (edits) => { return new EditMethodDelegate(edits.ReferredToFacilityNumber_33B_000930); }, false);
            Subscribe(parent, "33B_000920", (edits) => { return new EditMethodDelegate(edits.ReferredToFacilityNumber_33B_000920); }, false);
			
			// death date
			Subscribe(parent, "83_000010", (edits) => { 
                return new EditMethodDelegate(edits.TransferDeathCondition_83_000010); }, false);
            Subscribe(parent, "83_001000", (edits) => { 
                return new EditMethodDelegate(edits.TransferDeathCondition_83_001000); }, false);
            // Unlike the other keys in this file, these two keys are plain words rather than
            // prefix_id pairs, and they name diagnostic-condition duplicate checks.
            Subscribe(parent, "DuplicateMain", (edits) => { 
                return new EditMethodDelegate(edits.DiagnosticConditionCode_DuplicateMain); }, false);
            Subscribe(parent, "DuplicateTransfer", (edits) => { 
                return new EditMethodDelegate(edits.DiagnosticConditionCode_DuplicateTransfer); }, false);
        }

        /// <summary>
        /// ReferredProvince pairs the province rule 33A_000020 with the facility-number rule
        /// 33B_000920, so the facility number is rechecked when this data point is edited.
        /// </summary>
        private void ReferredProvince(IEdits parent)
        {
            Subscribe(parent, "33A_000020", (edits) => { return new EditMethodDelegate(edits.ReferredToProvince_33A_000020); }, false);
            Subscribe(parent, "33B_000920", (edits) => { return new EditMethodDelegate(edits.ReferredToFacilityNumber_33B_000920); }, false);
            Subscribe(parent, "33B_000920", (edits) => { return new EditMethodDelegate(edits.ReferredToFacilityNumber_33B_000920); }, false);
        }

        /// <summary>
        /// InstitutionTo registers 33B_000023, which appears only here, plus 33B_000930 and
        /// 33B_000920, which ReferredTo also registers.
        /// </summary>
        private void InstitutionTo(IEdits parent)
        {
            Subscribe(parent, "33B_000023", (edits) => { return new EditMethodDelegate(edits.ReferredToFacilityNumber_33B_000023); }, false);
            Subscribe(parent, "33B_000930", (edits) => { return new EditMethodDelegate(edits.ReferredToFacilityNumber_33B_000930); }, false);
            Subscribe(parent, "33B_000920", (edits) => { return new EditMethodDelegate(edits.ReferredToFacilityNumber_33B_000920); }, false);

        }

        /// <summary>
        /// 72_000510 and 72_001170 both check the follow-up assessment date. 73B_001190 is a
        /// days-in-hospital rule that HospDischarge and HospDays also register, so it is tied to
        /// this data point as well.
        /// </summary>
        private void FollowUpDate(IEdits parent)
        {
            Subscribe(parent, "72_000510", (edits) => { return new EditMethodDelegate(edits.FollowupAssessmentDate_72_000510); }, false);
            Subscribe(parent, "72_001170", (edits) => { return new EditMethodDelegate(edits.FollowupAssessmentDate_72_001170); }, false);
            Subscribe(parent, "73B_001190", (edits) => { return new EditMethodDelegate(edits.DaysInHospital_73B_001190); }, false);
        }
        /// <summary>
        /// HospDischarge ties the hospitalization-since-discharge rule 73A_000020 to two
        /// days-in-hospital rules and to the health-condition reason rule 85_000770.
        /// </summary>
        private void HospDischarge(IEdits parent)
        {
            Subscribe(parent, "73A_000020", (edits) => { return new EditMethodDelegate(edits.HospitalizationSinceDischarge_73A_000020); }, false);
            Subscribe(parent, "73B_001180", (edits) => { return new EditMethodDelegate(edits.DaysInHospital_73B_001180); }, false);
            Subscribe(parent, "85_000770", (edits) => { return new EditMethodDelegate(edits.HealthConditionReason_85_000770); }, false);
            Subscribe(parent, "73B_001190", (edits) => { return new EditMethodDelegate(edits.DaysInHospital_73B_001190); }, false);
        }

        /// <summary>
        /// HospDays overlaps HospDischarge on 73B_001180 and 73B_001190 and adds 73B_000020 of its
        /// own.
        /// </summary>
        private void HospDays(IEdits parent)
        {
            Subscribe(parent, "73B_000020", (edits) => { return new EditMethodDelegate(edits.DaysInHospital_73B_000020); }, false);
            Subscribe(parent, "73B_001180", (edits) => { return new EditMethodDelegate(edits.DaysInHospital_73B_001180); }, false);
            Subscribe(parent, "73B_001190", (edits) => { return new EditMethodDelegate(edits.DaysInHospital_73B_001190); }, false);
        }

        /// <summary>
        /// Respondent type has a single rule, 74_000020.
        /// </summary>
        private void RespondentType(IEdits parent)
        {
            Subscribe(parent, "74_000020", (edits) => { return new EditMethodDelegate(edits.RespondentType_74_000020); }, false);

        }

        // *********************** COMMON ***********************
        #region COMMON

        /// <summary>
        /// Adds the key mappings for the common data points, to be called from CreateEditsInstance.
        /// </summary>
        /// <param name="parent"></param>
        private void TherapyDateA(IEdits parent)
        {
            // "26_Admit" and "27_StartDate" (in TherapyDateD) use a word instead of a numeric id,
            // matching the rule names TherapyStartDate_26_AdmitDate and
            // TherapyEndDate_27_StartDate.
            Subscribe(parent, "26_Admit", (edits) => { return new EditMethodDelegate(edits.TherapyStartDate_26_AdmitDate); }, false);
        }

        private void TherapyDateD(IEdits parent)
        {
            // The end-date data point gets only the rule named for the start date. The start-date
            // data point above gets only the rule named for the admit date.
            Subscribe(parent, "27_StartDate", (edits) => { return new EditMethodDelegate(edits.TherapyEndDate_27_StartDate); }, false);
        }

        private void LOSDays(IEdits parent)
        {

        }

        /// <summary>
        /// RP_ProvincePlan registers its own 24A_000020 rule, the shared 24aj_000700 rule, and the
        /// lower-case 24a and 24i 000700 rules.
        /// </summary>
        private void RP_ProvincePlan(IEdits parent)
        {
            Subscribe(parent, "24A_000020", (edits) => { return new EditMethodDelegate(edits.RP_ProvincePlan_24A_000020); }, false);
            Subscribe(parent, "24aj_000700", (edits) => {
                return new EditMethodDelegate(edits.RP_ResponsibilityForPayment_24aj_000700);
            }, false);

            // In 000700 keys the letter after 24 is lower case, while per-payer 000020 keys use
            // upper case, e.g. "24A_000020" against "24a_000700". Each key matches the letter case
            // in its rule method's name.
            Subscribe(parent, "24a_000700", (edits) => {
                return new EditMethodDelegate(edits.ResponsibleForPayment_24a_000700);
            }, false);

            // 24i_000700 is registered by six RP_ methods in this file: ProvincePlan,
            // OtherProvince, CanadaSelf, CanadaInsure, OtherSelf and ProvinceDefinition.
            Subscribe(parent, "24i_000700", (edits) => {
                return new EditMethodDelegate(edits.ResponsibleForPayment_24i_000700);
            }, false);


        }
        /// <summary>
        /// PELRARO/WSIB registers only its own rule and the shared 24aj_000700 rule, with no 24x_000700
        /// cross-check.
        /// </summary>
        private void RP_PELRARO_WSIB(IEdits parent)
        {
            Subscribe(parent, "24B_000020", (edits) => { return new EditMethodDelegate(edits.RP_PELRARO_WSIB_24B_000020); }, false);
            Subscribe(parent, "24aj_000700", (edits) => {
                return new EditMethodDelegate(edits.RP_ResponsibilityForPayment_24aj_000700);
            }, false);
        }
        /// <summary>
        /// RP_OtherProvince has the same shape as RP_ProvincePlan, with 24c_000700 in place of
        /// 24a_000700.
        /// </summary>
        private void RP_OtherProvince(IEdits parent)
        {
            Subscribe(parent, "24C_000020", (edits) => { return new EditMethodDelegate(edits.RP_OtherProvince_24C_000020); }, false);
            Subscribe(parent, "24aj_000700", (edits) => {
                return new EditMethodDelegate(edits.RP_ResponsibilityForPayment_24aj_000700);
            }, false);

            Subscribe(parent, "24c_000700", (edits) => {
                return new EditMethodDelegate(edits.ResponsibleForPayment_24c_000700);
            }, false);
            Subscribe(parent, "24i_000700", (edits) => {
                return new EditMethodDelegate(edits.ResponsibleForPayment_24i_000700);
            }, false);
        }
        /// <summary>
        /// The three federal methods (DVA, FNIHB, Other) each register only their own 000020 rule
        /// and the shared 24aj_000700 rule. None of them registers a lower-case 000700 rule.
        /// </summary>
        private void RP_Fed_DVA(IEdits parent)
        {
            Subscribe(parent, "24D_000020", (edits) => { return new EditMethodDelegate(edits.RP_FED_DVA_24D_000020); }, false);
            Subscribe(parent, "24aj_000700", (edits) => {
                return new EditMethodDelegate(edits.RP_ResponsibilityForPayment_24aj_000700);
            }, false);
        }
        private void RP_Fed_FNIHB(IEdits parent)
        {
            Subscribe(parent, "24E_000020", (edits) => { return new EditMethodDelegate(edits.RP_FED_FNIHB_24E_000020); }, false);
            Subscribe(parent, "24aj_000700", (edits) => {
                return new EditMethodDelegate(edits.RP_ResponsibilityForPayment_24aj_000700);
            }, false);
        }
            private void RP_Fed_Other(IEdits parent)
        {
            Subscribe(parent, "24F_000020", (edits) => { return new EditMethodDelegate(edits.RP_FED_Other_24F_000020); }, false);
            Subscribe(parent, "24aj_000700", (edits) => {
                return new EditMethodDelegate(edits.RP_ResponsibilityForPayment_24aj_000700);
            }, false);
        }
        /// <summary>
        /// RP_CanadaSelf follows the RP_ProvincePlan shape, using 24g_000700 as its lower-case
        /// rule.
        /// </summary>
        private void RP_CanadaSelf(IEdits parent)
        {
            Subscribe(parent, "24G_000020", (edits) => { return new EditMethodDelegate(edits.RP_CanadaSelf_24G_000020); }, false);
            Subscribe(parent, "24aj_000700", (edits) => {
                return new EditMethodDelegate(edits.RP_ResponsibilityForPayment_24aj_000700);
            }, false);

            Subscribe(parent, "24g_000700", (edits) => {
                return new EditMethodDelegate(edits.ResponsibleForPayment_24g_000700);
            }, false);

            Subscribe(parent, "24i_000700", (edits) => {
                return new EditMethodDelegate(edits.ResponsibleForPayment_24i_000700);
            }, false);
        }
        /// <summary>
        /// RP_CanadaInsure follows the RP_ProvincePlan shape, using 24h_000700 as its lower-case
        /// rule.
        /// </summary>
        private void RP_CanadaInsure(IEdits parent)
        {
            Subscribe(parent, "24H_000020", (edits) => { return new EditMethodDelegate(edits.RP_CanadaInsure_24H_000020); }, false);
            Subscribe(parent, "24aj_000700", (edits) => {
                return new EditMethodDelegate(edits.RP_ResponsibilityForPayment_24aj_000700);
            }, false);

            Subscribe(parent, "24h_000700", (edits) => {
                return new EditMethodDelegate(edits.ResponsibleForPayment_24h_000700);
            }, false);

            Subscribe(parent, "24i_000700", (edits) => {
                return new EditMethodDelegate(edits.ResponsibleForPayment_24i_000700);
            }, false);
        }
        /// <summary>
        /// RP_OtherSelf registers every lower-case 000700 rule used in this file: 24a, 24c, 24g,
        /// 24h, 24j and 24i. A change to any of those rules therefore also affects this data point.
        /// </summary>
        private void RP_OtherSelf(IEdits parent)
        {
            Subscribe(parent, "24I_000020", (edits) => { return new EditMethodDelegate(edits.RP_OtherSelf_24I_000020); }, false);
            Subscribe(parent, "24aj_000700", (edits) => {
                return new EditMethodDelegate(edits.RP_ResponsibilityForPayment_24aj_000700);
            }, false);

            Subscribe(parent, "24a_000700", (edits) => {
                return new EditMethodDelegate(edits.ResponsibleForPayment_24a_000700);
            }, false);

            Subscribe(parent, "24c_000700", (edits) => {
                return new EditMethodDelegate(edits.ResponsibleForPayment_24c_000700);
            }, false);

            Subscribe(parent, "24g_000700", (edits) => {
                return new EditMethodDelegate(edits.ResponsibleForPayment_24g_000700);
            }, false);

            Subscribe(parent, "24h_000700", (edits) => {
                return new EditMethodDelegate(edits.ResponsibleForPayment_24h_000700);
            }, false);

            Subscribe(parent, "24j_000700", (edits) => {
                return new EditMethodDelegate(edits.ResponsibleForPayment_24j_000700);
            }, false);

            Subscribe(parent, "24i_000700", (edits) => {
                return new EditMethodDelegate(edits.ResponsibleForPayment_24i_000700);
            }, false);
        }
        /// <summary>
        /// RP_ProvinceDefinition follows the RP_ProvincePlan shape, using 24j_000700 as its
        /// lower-case rule.
        /// </summary>
        private void RP_ProvinceDefinition(IEdits parent)
        {

            Subscribe(parent, "24J_000020", (edits) => { return new EditMethodDelegate(edits.RP_ProvincialDef_24J_000020); }, false);
            Subscribe(parent, "24aj_000700", (edits) => {
                return new EditMethodDelegate(edits.RP_ResponsibilityForPayment_24aj_000700);
            }, false);

            Subscribe(parent, "24j_000700", (edits) => {
                return new EditMethodDelegate(edits.ResponsibleForPayment_24j_000700);
            }, false);

            Subscribe(parent, "24i_000700", (edits) => {
                return new EditMethodDelegate(edits.ResponsibleForPayment_24i_000700);
            }, false);
        }


        /// <summary>
        /// Start date and return date share five rules: 25A_000730, 25A_000350, 25B_000740,
        /// 25B_000760 and 25B_000350. Start date alone adds 25A_000040, 25A_000710 and 25A_000720.
        /// </summary>
        private void ServInterStartDate(IEdits parent)
        {
            Subscribe(parent, "25A_000040", (edits) => { return new EditMethodDelegate(edits.ServiceInterruption_25A_000040); }, false);
            Subscribe(parent, "25A_000710", (edits) => { return new EditMethodDelegate(edits.ServiceInterruption_25A_000710); }, false);
            Subscribe(parent, "25A_000720", (edits) => { return new EditMethodDelegate(edits.ServiceInterruption_25A_000720); }, false);
            Subscribe(parent, "25A_000730", (edits) => { return new EditMethodDelegate(edits.ServiceInterruption_25A_000730); }, false);
            Subscribe(parent, "25A_000350", (edits) => { return new EditMethodDelegate(edits.ServiceInterruption_25A_000350); }, false);
            Subscribe(parent, "25B_000740", (edits) => { return new EditMethodDelegate(edits.ServiceInterruptionReturnDate_25B_000740); }, false);
            // This line and ServInterReturnDate both refer to
            // ServiceInterruptioReturnDaten_25B_000760 by that exact spelling, so renaming the
            // method means updating both registrations.
            Subscribe(parent, "25B_000760", (edits) => { return new EditMethodDelegate(edits.ServiceInterruptioReturnDaten_25B_000760); }, false);
            Subscribe(parent, "25B_000350", (edits) => { return new EditMethodDelegate(edits.ServiceInterruptionReturnDate_25B_000350); }, false);
        }

        /// <summary>
        /// Return date alone adds 25B_000040, 25B_000750 and 25B_000751 to the five rules it shares
        /// with ServInterStartDate.
        /// </summary>
        private void ServInterReturnDate(IEdits parent)
        {
            Subscribe(parent, "25A_000730", (edits) => { return new EditMethodDelegate(edits.ServiceInterruption_25A_000730); }, false);
            Subscribe(parent, "25A_000350", (edits) => { return new EditMethodDelegate(edits.ServiceInterruption_25A_000350); }, false);
            Subscribe(parent, "25B_000040", (edits) => { return new EditMethodDelegate(edits.ServiceInterruptionReturnDate_25B_000040); }, false);
            Subscribe(parent, "25B_000740", (edits) => { return new EditMethodDelegate(edits.ServiceInterruptionReturnDate_25B_000740); }, false);
            Subscribe(parent, "25B_000750", (edits) => { return new EditMethodDelegate(edits.ServiceInterruptionReturnDate_25B_000750); }, false);
            Subscribe(parent, "25B_000751", (edits) => { return new EditMethodDelegate(edits.ServiceInterruptionReturnDate_25B_000751); }, false);
            Subscribe(parent, "25B_000760", (edits) => { return new EditMethodDelegate(edits.ServiceInterruptioReturnDaten_25B_000760); }, false);
            Subscribe(parent, "25B_000350", (edits) => { return new EditMethodDelegate(edits.ServiceInterruptionReturnDate_25B_000350); }, false);
        }

        private void ServInterReason(IEdits parent)
        {
            // The reason data point has one rule, keyed under prefix 84 rather than the 25 used by
            // the other service-interruption keys.
            Subscribe(parent, "84_000023", (edits) => { return new EditMethodDelegate(edits.ServiceInterruptionReason_84_000023); }, false);
        }

        private void ServInterTransfer(IEdits parent)
        {

            // The transfer data point has one rule, 25D_000020.
            Subscribe(parent, "25D_000020", (edits) => { return new EditMethodDelegate(edits.ServiceInterruption_25D_000020); }, false);
        }

        #endregion COMMON

        // *********************** OCT2016 Update ***********************
        private void ProviderNumber(IEdits parent)
        {
            // 28A_000850 is registered both here and in ProviderService, so that provider-type
            // rule is tied to the number and the service data points.
            Subscribe(parent, "28B_000020", (edits) => { return new EditMethodDelegate(edits.ProviderTypeNumber_28B_000020); }, false);
            Subscribe(parent, "28A_000850", (edits) => { return new EditMethodDelegate(edits.ProviderTypes_28A_000850); }, false);

        }

        private void ProviderService(IEdits parent)
        {
            // ProviderService registers three provider-type rules with ids 000840, 000850 and
            // 000860.
            Subscribe(parent, "28A_000840", (edits) => { return new EditMethodDelegate(edits.ProviderTypes_28A_000840); }, false);
            Subscribe(parent, "28A_000850", (edits) => { return new EditMethodDelegate(edits.ProviderTypes_28A_000850); }, false);
            Subscribe(parent, "28A_000860", (edits) => { return new EditMethodDelegate(edits.ProviderTypes_28A_000860); }, false);

        }

        private void TherapyTimeOT(IEdits parent)
        {
            // Each therapy-time method from here to TherapyTimeCDA registers one rule. Their
            // prefixes run from 91A through 91F, in the order OT, PT, SLP, OTA, PTA, CDA.
            Subscribe(parent, "91A_000020", (edits) => { return new EditMethodDelegate(edits.OccupationalTherapist_91A_000020); }, false);
        }


        private void TherapyTimePT(IEdits parent)
        {
            Subscribe(parent, "91B_000020", (edits) => { return new EditMethodDelegate(edits.Physiotherapist_91B_000020); }, false);
        }


        private void TherapyTimeSLP(IEdits parent)
        {
            Subscribe(parent, "91C_000020", (edits) => { return new EditMethodDelegate(edits.Pathologist_91C_000020); }, false);
        }

        private void TherapyTimeOTA(IEdits parent)
        {
            Subscribe(parent, "91D_000020", (edits) => { return new EditMethodDelegate(edits.TherapistAssistant_91D_000020); }, false);
        }

        private void TherapyTimePTA(IEdits parent)
        {
            Subscribe(parent, "91E_000020", (edits) => { return new EditMethodDelegate(edits.PhysiotherapistAssistant_91E_000020); }, false);
        }

        private void TherapyTimeCDA(IEdits parent)
        {
            Subscribe(parent, "91F_000020", (edits) => { return new EditMethodDelegate(edits.CommunicativeAssistant_91F_000020); }, false);
        }
      // *********************** MAY2017 Update ***********************
        private void ClientGroup(IEdits parent)
        {
            // ClientGroup registers client-group rules, glasses/hearing flag rules, and the
            // diagnostic condition rule 80_005000. It also registers the two ASIA impairment scale
            // rules at its end.
            Subscribe(parent, "34_000940", (edits) => { return new EditMethodDelegate(edits.RehabilitationClientGroup_34_000940); }, false);
            Subscribe(parent, "34_102000", (edits) => { return new EditMethodDelegate(edits.RehabilitationClientGroup_34_102000); }, false);
            Subscribe(parent, "34_004000", (edits) => { return new EditMethodDelegate(edits.RehabilitationClientGroup_34_004000); }, false);
            Subscribe(parent, "34_010500", (edits) => { return new EditMethodDelegate(edits.RehabilitationClientGroup_34_010500); }, false);
            Subscribe(parent, "79_000010", (edits) => { return new EditMethodDelegate(edits.GlassesHearingFlag_79_000010); }, false);
            Subscribe(parent, "79_002010", (edits) => { return new EditMethodDelegate(edits.GlassesHearingFlag_79_002010); }, false);
            Subscribe(parent, "80_005000", (edits) => { return new EditMethodDelegate(edits.DiagnosticConditionCode_80_005000); }, false);

            Subscribe(parent, "34_000960", (edits) => { return new EditMethodDelegate(edits.RehabilitationClientGroup_34_000960); }, false);
            // These two keys are the same ones ASIAScale registers, so both data points carry the
            // ASIA impairment scale rules.
            Subscribe(parent, "38_000020", (edits) => { return new EditMethodDelegate(edits.ASIAImpairmentScale_38_000020); }, false);
            Subscribe(parent, "38_001010", (edits) => { return new EditMethodDelegate(edits.ASIAImpairmentScale_38_001010); }, false);
        }

        private void ASIAScale(IEdits parent)
        {
            Subscribe(parent, "38_000020", (edits) => { return new EditMethodDelegate(edits.ASIAImpairmentScale_38_000020); }, false);
            Subscribe(parent, "38_001010", (edits) => { return new EditMethodDelegate(edits.ASIAImpairmentScale_38_001010); }, false);
        }

        private void DateOnset(IEdits parent)
        {
            // DateOnset registers four date-of-onset rules under prefix 39, with ids 000040,
            // 001040, 001020 and 001030.
            Subscribe(parent, "39_000040", (edits) => { return new EditMethodDelegate(edits.DateOfOnset_39_000040); }, false);
            Subscribe(parent, "39_001040", (edits) => { return new EditMethodDelegate(edits.DateOfOnset_39_001040); }, false);
            Subscribe(parent, "39_001020", (edits) => { return new EditMethodDelegate(edits.DateOfOnset_39_001020); }, false);
            Subscribe(parent, "39_001030", (edits) => { return new EditMethodDelegate(edits.DateOfOnset_39_001030); }, false);
        }
    }
}
