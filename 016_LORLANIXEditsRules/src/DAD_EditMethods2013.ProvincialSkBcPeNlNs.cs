/*
 * Holds the 2013 versions of the provincial edit checks for the SK, BC, PE, NL and NS prefixes,
 * and every one of them is an empty override. Each override replaces the inherited method of
 * DAD_EditMethodsBase, so a caller that dispatches through the base type gets a call that adds
 * nothing to messages and reads none of its arguments. None of these methods shares any state, and
 * the order in which they are called makes no difference. Adding a real 2013 check means putting
 * it inside the matching body here, because the signatures have to stay exactly as the base
 * declares them.
 */
using LORLANIX.ClassInterfaces;
using System;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
    {

        /// <summary>
        /// This starts the SK reproductive-care group, whose overrides all take the same four
        /// parameters: messages, the institution number, the reproductive care level and the field
        /// being edited. Here, none of them is read. A null level or null field therefore throws
        /// nothing and adds no message.
        /// </summary>
        public override void SK_NumberPreviousSpontaneousAbortions_18_03_05(IMessages messages, IFieldEdit institutionNumber, String reproductiveCareLevel, IFieldEdit numberPreviousSpontaneousAbortions)
        {}

        public override void SK_NumberPreviousTherapeuticAbortions_18_04_05(IMessages messages, IFieldEdit institutionNumber, String reproductiveCareLevel, IFieldEdit numberPreviousTherapeuticAbortions)
        {}

        public override void SK_NumberPreviousLiveBirths_18_05_05(IMessages messages, IFieldEdit institutionNumber, String reproductiveCareLevel, IFieldEdit numberPreviousLiveBirths)
        {}

        public override void SK_DeliveryTime_18_07_05(IMessages messages, IFieldEdit institutionNumber, String reproductiveCareLevel, IFieldEdit deliveryTime)
        {}

        public override void SK_BreastfeedingDischarge_18_09_16(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit breastfeedingDischarge)
        {}

        /// <summary>
        /// The _B overrides in the SK group have the same signature shape as the earlier ones and
        /// are also empty. Having both forms for one field still gives no result for 2013, whatever
        /// order they run in.
        /// </summary>
        public override void SK_PreviousTermDeliveries_18_01_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        {}

        public override void SK_PreviousPreTermDeliveries_18_02_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        {}

        public override void SK_PreviousSpontaneousAbortions_18_03_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
        {}

        /// <summary>
        /// The parameter name previosuTherapeuticAbortions appears only in this signature and in
        /// the NL _A variant further down. Because the body is empty, renaming it would change
        /// nothing at run time, but named-argument callers must match the name as it stands.
        /// </summary>
        public override void SK_PreviousTherapeuticAbortions_18_04_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions)
        {}

        /// <summary>
        /// This is the last SK override in the file. Like the rest of the group, any gestational
        /// age value passes here without a message.
        /// </summary>
        public override void SK_GestationalAge_18_06_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit gestationalAge)
        {}

        /// <summary>
        /// The BC group starts here. Its overrides mix single field edits with parallel lists, and
        /// all of them return at once. An entry code, a province or a health care number given here
        /// is never compared, so any combination leaves messages as it was.
        /// </summary>
        public override void BC_HealthCareNumber_03_01_09_B_2015(IMessages messages, IFieldEdit institutionNumber, string submittingProvince,
          IFieldEdit healthCareNumber, IFieldEdit hcnVersion, IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
        {
            //This edit is not applicable for 2013.
        }

        public override void BC_Ancillary15_03_15_51(IMessages messages, IFieldEdit institutionNumber,
          IFieldEdit ancillary15)
        {
            //This edit is not applicable for 2013.
        }

        /// <summary>
        /// This override has no explanatory comment, unlike its neighbours, but it behaves the same
        /// way. An empty body and a body holding only a comment compile to the same do-nothing
        /// call.
        /// </summary>
        public override void BC_DatePatientLeftED_04_13_16_B(IMessages messages, IFieldEdit institutionNumber, IFieldEdit entryCode, IFieldEdit datePatientleftED)
        {
        }

        /// <summary>
        /// In the list-based overrides, occurrenceNumber would normally pick one entry from each
        /// parallel list. Since nothing is indexed, mismatched list lengths, empty lists, null
        /// lists or an out-of-range occurrence number cause no exception.
        /// </summary>
        public override void BC_InterventionProviderNumber_11_06_54_2015(IMessages messages, Int32 occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> interventionProviderNumbers, List<IFieldEdit> interventionProviderServices,
              List<IFieldEdit> episodeStartDates, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators,
              List<IFieldEdit> preAdmitFlags, List<IFieldEdit> interventionCodes)
        {
            // this edit is not applicable for 2013
        }
        
        /// <summary>
        /// The anaesthetist check takes seven lists that would be read together at one occurrence
        /// number. None of them is touched, so their lengths and order do not matter for 2013.
        /// </summary>
        public override void BC_Anaesthetist_11_11_16_NEW(IMessages messages, Int32 occurrenceNumber, IFieldEdit institutionNumber, 
            List<IFieldEdit> anaesthetists, List<IFieldEdit> episodeStartDates, List<IFieldEdit> anaestheticTechniques,
            List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators, List<IFieldEdit> interventionCodes)
        {
            //this edit is not applicable for 2013
        }

        /// <summary>
        /// The special care unit list is ignored. A record with any number of units, including
        /// none, gives no message from this method.
        /// </summary>
        public override void BC_SpecialCareUnit_13_02_08_2015(IMessages messages,  Int32 occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> specialCareUnits)
        {
            //this edit is not applicable for 2013
        }

        /// <summary>
        /// Two overrides here take the same lists for project fields 15 and 16 under different
        /// suffixes, and both are empty. Neither one depends on the other having run.
        /// </summary>
        public override void BC_ProjectField15_16_15_16_2015(IMessages messages, Int32 occurrenceNumber, IFieldEdit institutionNumber, String institutionType,
            List<IFieldEdit> projectField15s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectNumbers)
        {
            //Edit is not applicable for 2013
        }

        public override void BC_ProjectField15_16_15_21_2015(IMessages messages,
          Int32 occurrenceNumber, IFieldEdit institutionNumber, String institutionType, List<IFieldEdit> projectField15s, List<IFieldEdit> projectField16s,
          List<IFieldEdit> projectNumbers)
        {
            //This edit is not applicable for 2013
        }

        /// <summary>
        /// This override takes six project-data lists plus the institution type, and the body uses
        /// none of them. Any institutionType string, including null or empty, has no effect.
        /// </summary>
        public override void BC_ProjectField16_16_16_16(IMessages messages,
          Int32 occurrenceNumber, IFieldEdit institutionNumber, String institutionType, List<IFieldEdit> projectDataField16,
          List<IFieldEdit> projectNumber, List<IFieldEdit> projectDataField17, List<IFieldEdit> projectDataField18, List<IFieldEdit> projectDataField19,
          List<IFieldEdit> projectDataField20)
        {
            //This edit is not applicable for 2013.
        }

        /// <summary>
        /// This is the only BC project override that takes just the project numbers list. It is
        /// empty like the others, so no project number is checked against the institution.
        /// </summary>
        public override void BC_ProjectNumber_16_99_08(IMessages messages, Int32 occurrenceNumber, IFieldEdit institutionNumber, String institutionType, List<IFieldEdit> projectNumbers)
        {
            //This edit is not applicable for 2013.
        }

        /// <summary>
        /// The parameter projectField18 has no plural s, unlike the other project-field lists in
        /// this signature; the name is kept exactly as the base declares it. The body ignores all
        /// of them.
        /// </summary>
        public override void BC_ProjectField16_16_21(IMessages messages, Int32 occurrenceNumber, IFieldEdit institutionNumber, String institutionType, List<IFieldEdit> projectNumbers,
          List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s, List<IFieldEdit> projectField18, List<IFieldEdit> projectField19, List<IFieldEdit> projectField20s)
        {
            //This edit is not applicable for 2013.
        }


        /// <summary>
        /// The PE group starts here. Each override ignores the submitting province and the health
        /// care number fields, so the fact that one HCN signature takes hcnVersion and the next
        /// takes entryCode makes no difference at run time.
        /// </summary>
        public override void PE_HealthCareNumber_03_01_09(IMessages messages, IFieldEdit institutionNumber,
          String submittingProvince, IFieldEdit healthCareNumber, IFieldEdit hcnVersion, IFieldEdit provinceIssuingHCN)
        {
            //This edit is not applicable for 2013.

        }

        public override void PE_HealthCareNumber_03_01_54(IMessages messages, IFieldEdit institutionNumber,
              String submittingProvince, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
        {
            //This edit is not applicable for 2013.
        }

        /// <summary>
        /// Four ancillary fields are passed here and none is read, so their values or nulls give no
        /// message.
        /// </summary>
        public override void PE_Ancillary_03_11_08(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit ancillary11, IFieldEdit ancillary12, IFieldEdit ancillary13, IFieldEdit ancillary14)
        {
            //This edit is not applicable for 2013.
        }

        /// <summary>
        /// Despite its HealthCareNumber name, this override takes only the admit category and main
        /// patient service fields, both unused. The name has to stay as it is to match the base
        /// member.
        /// </summary>
        public override void PE_HealthCareNumber_07_01_52(IMessages messages, IFieldEdit institutionNumber, 
            IFieldEdit admitCategory, IFieldEdit mainPatientService)
        {
            //This edit is not applicable for 2013.
        }

        /// <summary>
        /// The PE delivery time override has the same signature as the SK and NL delivery time
        /// overrides. All three are empty, so no province gets a delivery-time message for 2013.
        /// </summary>
        public override void PE_DeliveryTime_18_07_05(IMessages messages, IFieldEdit institutionNumber, String reproductiveCareLevel, IFieldEdit deliveryTime)
        { }

        /// <summary>
        /// The NL group starts here, with overrides for register number, health care number and
        /// residence code. Every one is empty, so no field combination a caller passes can produce
        /// a message.
        /// </summary>
        public override void NL_RegisterNumber_01_10_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit registerNumber,
          IFieldEdit entryCode, IFieldEdit admitCategory)
        {
            //This edit is not applicable for 2013.
        }

        public override void NL_HealthCareNumber_03_01_06(IMessages messages, IFieldEdit institutionNumber, String submittingProvince, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN)
        {
        }

        public override void NL_ResidenceCode_03_03_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit residenceCode)
        {
        }

        /// <summary>
        /// This override takes seventeen ancillary fields, from 11 to 27, as separate parameters,
        /// and reads none of them. A caller still has to supply all seventeen arguments to compile,
        /// but null is accepted for any of them.
        /// </summary>
        public override void NL_Ancillary_03_11_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary11, IFieldEdit ancillary12, IFieldEdit ancillary13, IFieldEdit ancillary14,
            IFieldEdit ancillary15, IFieldEdit ancillary16, IFieldEdit ancillary17, IFieldEdit ancillary18, IFieldEdit ancillary19, IFieldEdit ancillary20,
            IFieldEdit ancillary21, IFieldEdit ancillary22, IFieldEdit ancillary23, IFieldEdit ancillary24, IFieldEdit ancillary25, IFieldEdit ancillary26,
            IFieldEdit ancillary27)
        {
        }

        public override void NL_DatePatientLeftED_04_13_16(IMessages messages, IFieldEdit institutionNumber, String institutionType, IFieldEdit datePatientLeftED, IFieldEdit entryCode)
        {
        }

        public override void NL_MainPatientService_07_01_05(IMessages messages, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit patientService)
        {
            //This edit is not applicable for 2013.
        }

        public override void NL_Weight07_03_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit weight, IFieldEdit entryCode)
        {
            //This edit is not applicable for 2013.
        }

        /// <summary>
        /// The two transfer service overrides take the same parameters, ageYears included. An age
        /// of 0, a negative age or a very large age takes no branch, because there is nothing to
        /// branch on.
        /// </summary>
        public override void NL_TransferService_08_01_57(IMessages messages, Int32 occurrenceNumber, IFieldEdit institutionNumber, Int32 ageYears,
            List<IFieldEdit> transferService)
        {
        }

        public override void NL_TransferService_08_01_57_B(IMessages messages, Int32 occurrenceNumber, IFieldEdit institutionNumber, Int32 ageYears,
            List<IFieldEdit> transferService)
        {
        }

        /// <summary>
        /// The provider service and provider type lists would be read together at occurrenceNumber.
        /// Here neither is read, so the two lists may differ in length.
        /// </summary>
        public override void NL_ProviderService_09_03_05(IMessages messages, Int32 occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> providerServices, List<IFieldEdit> providerTypes)
        {
        }

        /// <summary>
        /// This takes the same parameter list as the BC and NS intervention provider overrides, and
        /// the name interventionAttributeStatus is singular here. All three bodies are empty.
        /// </summary>
        public override void NL_InterventionProviderNumber_11_06_54(IMessages messages, Int32 occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> interventionProviderNumbers, List<IFieldEdit> interventionProviderServices,
              List<IFieldEdit> episodeStartDates, List<IFieldEdit> interventionAttributeStatus, List<IFieldEdit> oohIndicators,
              List<IFieldEdit> preAdmitFlags, List<IFieldEdit> interventionCodes)
        {
        }

        /// <summary>
        /// The anaesthetist list comes last in this signature, while the BC version puts it second.
        /// The order of parameters has to match the base declaration, even though nothing reads
        /// them.
        /// </summary>
        public override void NL_Anaesthetist_11_11_16(IMessages messages, Int32 occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> episodeStartDates, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> interventionoohIndicators,
              List<IFieldEdit> anaestheticTechniques, List<IFieldEdit> interventionCodes, List<IFieldEdit> anaesthetist)
        {
        }

        /// <summary>
        /// The NL reproductive-care overrides from here on mirror the SK ones. The difference is
        /// the _A suffix on the previous-deliveries and abortions checks, where SK uses _B.
        /// </summary>
        public override void NL_DeliveryTime_18_07_05(IMessages messages, IFieldEdit institutionNumber, String reproductiveCareLevel, IFieldEdit deliveryTime)
        { }

        public override void NL_BreastfeedingDischarge_18_09_16(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit breastfeedingDischarge)
        {}

        public override void NL_PreviousTermDeliveries_18_01_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        {}

        public override void NL_PreviousPreTermDeliveries_18_02_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        {}

        public override void NL_PreviousSpontaneousAbortions_18_03_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
        {}

        public override void NL_PreviousTherapeuticAbortions_18_04_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions)
        {}

        public override void NL_GestationalAge_18_06_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit gestationalAge)
        {}

        /// <summary>
        /// The NS group starts here and is the largest group in the file. Its register number
        /// override takes an institutionType string that the NL version does not, and both bodies
        /// are empty.
        /// </summary>
        public override void NS_RegisterNumber_01_10_16(IMessages messages, IFieldEdit institutionNumber, String institutionType, IFieldEdit registerNumber,
          IFieldEdit entryCode, IFieldEdit admitCategory)
        {
        }

        /// <summary>
        /// The _A and _B health care number overrides differ only in whether hcnVersion is passed.
        /// Neither reads its arguments, so calling one, both or neither gives the same empty
        /// result.
        /// </summary>
        public override void NS_HealthCareNumber_03_01_09_A(IMessages messages, IFieldEdit institutionNumber, String submittingProvince, IFieldEdit healthCareNumber, IFieldEdit hcnVersion, IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
        {
        }

        public override void NS_HealthCareNumber_03_01_09_B(IMessages messages, IFieldEdit institutionNumber, String submittingProvince, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
        {
        }

        public override void NS_ResidenceCode_03_03_16(IMessages messages, IFieldEdit institutionNumber, String institutionType, IFieldEdit entryCode, IFieldEdit admitCategory, IFieldEdit residenceCode)
        {
        }

        /// <summary>
        /// This override takes ancillary11 on its own. The NS ancillary overrides that follow, for
        /// ancillary fields 20 to 27, have no explanatory comment but are empty in the same way.
        /// </summary>
        public override void NS_Ancillary_03_11_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary11)
        {
            //This edit is not applicable for 2013.
        }

        public override void NS_Ancillary_03_20_05(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary20)
        {
        }

        public override void NS_Ancillary_03_20_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary20, IFieldEdit ancillary21, IFieldEdit ancillary22)
        {
        }

        public override void NS_Ancillary_03_21_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary20, IFieldEdit ancillary21, IFieldEdit ancillary22)
        {
        }

        public override void NS_Ancillary_03_21_06(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary21, IFieldEdit ancillary22)
        {
        }

        /// <summary>
        /// losDays is passed as a string next to the admission and discharge dates. Nothing parses
        /// or compares them here, so an empty string, a non-numeric value or a discharge before
        /// admission gives no message.
        /// </summary>
        public override void NS_TotalLengthOfStay_03_21_51(IMessages messages, IFieldEdit institutionNumber, String losDays, IFieldEdit admissionDate, IFieldEdit dischargeDate, IFieldEdit ancillary21, IFieldEdit ancillary22)
        {
        }

        public override void NS_Ancillary_03_23_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary23)
        {
        }

        public override void NS_Ancillary_03_26_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary26, IFieldEdit ancillary27)
        {
        }

        public override void NS_DatePatientLeftED_04_13_16(IMessages messages, IFieldEdit institutionNumber, String institutionType, IFieldEdit datePatientLeftED, IFieldEdit entryCode)
        {
        }

        /// <summary>
        /// Three main patient service overrides with the same signature follow one another, and all
        /// are empty. Their relative order does not matter.
        /// </summary>
        public override void NS_MainPatientService_07_01_13(IMessages messages, IFieldEdit institutionNumber, IFieldEdit mainPatientService, IFieldEdit entryCode)
        {
            //This edit is not applicable for 2013.
        }

        public override void NS_MainPatientService_07_01_52(IMessages messages, IFieldEdit institutionNumber, IFieldEdit mainPatientService, IFieldEdit entryCode)
        {
            //This edit is not applicable for 2013.
        }

        public override void NS_MainPatientService_07_01_05(IMessages messages, IFieldEdit institutionNumber, IFieldEdit mainPatientService, IFieldEdit entryCode)
        {
            //This edit is not applicable for 2013.
        }

        /// <summary>
        /// The NS intervention provider override mirrors the BC and NL versions, with all seven
        /// lists ignored.
        /// </summary>
        public override void NS_InterventionProviderNumber_11_06_54(IMessages messages, Int32 occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> interventionProviderNumbers, List<IFieldEdit> interventionProviderServices, List<IFieldEdit> episodeStartDates, List<IFieldEdit> interventionAttributeStatus, List<IFieldEdit> oohIndicators, List<IFieldEdit> preAdmitFlags, List<IFieldEdit> interventionCodes)
        {
        }

        /// <summary>
        /// The NS project-field overrides from here down take patientService either as one field
        /// or, in this case, as a list. None of them reads it, and none reads any project number or
        /// project-field list.
        /// </summary>
        public override void NS_ProjectField_16_00_57(IMessages messages, Int32 occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> patientServices, List<IFieldEdit> projectNumbers)
        {
        }

        public override void NS_ProjectField1_16_01_16(IMessages messages, Int32 occurrenceNumber, IFieldEdit institutionNumber, IFieldEdit patientService, List<IFieldEdit> projectField1, List<IFieldEdit> projectField18, List<IFieldEdit> projectField19, List<IFieldEdit> projectField20, List<IFieldEdit> projectNumbers)
        {
        }

        /// <summary>
        /// The _B and _C variants take fewer project-field lists than the version without a suffix.
        /// All three are empty, so which variants run has no effect on messages.
        /// </summary>
        public override void NS_ProjectField1_16_01_16_B(IMessages messages, Int32 occurrenceNumber, IFieldEdit institutionNumber, IFieldEdit patientService, List<IFieldEdit> projectField1, List<IFieldEdit> projectField2, List<IFieldEdit> projectNumbers)
        {
        }

        public override void NS_ProjectField1_16_01_16_C(IMessages messages, Int32 occurrenceNumber, IFieldEdit institutionNumber, IFieldEdit patientService, List<IFieldEdit> projectField1, List<IFieldEdit> projectNumbers)
        {
        }

        /// <summary>
        /// This takes project field 2 together with fields 21 to 24, ignores them all, and gives no
        /// message.
        /// </summary>
        public override void NS_ProjectField1_16_02_16(IMessages messages, Int32 occurrenceNumber, IFieldEdit institutionNumber, IFieldEdit patientService, List<IFieldEdit> projectField2, List<IFieldEdit> projectField21,
            List<IFieldEdit> projectField22, List<IFieldEdit> projectField23, List<IFieldEdit> projectField24, List<IFieldEdit> projectNumbers)
        {
        }

        /// <summary>
        /// This override has no patientService parameter, unlike its _16 sibling just below, but it
        /// is empty the same way.
        /// </summary>
        public override void NS_ProjectField1_16_18_06(IMessages messages, Int32 occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectField18, List<IFieldEdit> projectField19, List<IFieldEdit> projectField20, List<IFieldEdit> projectNumbers)
        {
        }

        public override void NS_ProjectField1_16_18_16(IMessages messages, Int32 occurrenceNumber, IFieldEdit institutionNumber, IFieldEdit patientService, List<IFieldEdit> projectField1, List<IFieldEdit> projectField18, List<IFieldEdit> projectField19, List<IFieldEdit> projectField20, List<IFieldEdit> projectNumbers)
        {
        }

        /// <summary>
        /// The last two overrides in the file cover project fields 21 to 24 and end the NS group.
        /// Like every method above them, they return without reading an argument or writing to
        /// messages.
        /// </summary>
        public override void NS_ProjectField21_16_21_06(IMessages messages, Int32 occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectField21,
          List<IFieldEdit> projectField22, List<IFieldEdit> projectField23, List<IFieldEdit> projectField24, List<IFieldEdit> projectNumbers)
        {
            //This edit is not applicable for 2013.
        }

        public override void NS_ProjectField21_16_21_16(IMessages messages, Int32 occurrenceNumber, IFieldEdit institutionNumber, IFieldEdit patientService,
          List<IFieldEdit> projectField2, List<IFieldEdit> projectField21, List<IFieldEdit> projectField22, List<IFieldEdit> projectField23, List<IFieldEdit> projectField24, List<IFieldEdit> projectNumbers)
        {
            //This edit is not applicable for 2013.
        }
    }
}
