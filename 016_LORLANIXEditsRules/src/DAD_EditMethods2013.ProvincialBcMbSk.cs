/*
 * Implements province-specific record edits as overrides on DAD_EditMethods2013. Each ON method
 * reads one field's ValidateValue and tests it only when the institution number starts with "5"
 * and the reproductive care level matches. It then either creates a message under the edit's key
 * or records that key as not applicable, always ending in exactly one of those two outcomes. No
 * field or state is shared between the methods; each writes only into the IMessages it is handed,
 * so they can be called in any order. The BC, MB and SK overrides have empty bodies and add
 * nothing to the messages.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
    {
        /// <summary>
        /// Flags an out-of-range count of previous live births for care level "3": the value must
        /// be 0 to 20, or 99. Examples: "4" passes, "99" passes, "21" fails, and a non-numeric
        /// entry is forced to -1 and fails. A passing value still ends in
        /// AddNotApplicableMessageKey, exactly like a record that never met the institution or
        /// care-level condition.
        /// </summary>
        public override void ON_PreviousLiveBirths_18_05_05_A(IMessages messages, IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit previousLiveBirths)
        {
            // Only institution numbers whose first character is "5" are tested; any other goes
            // straight to the not-applicable key at the end.
            if (institutionNumber.Left(1) == "5")
            {
                int previousLiveBirthsValue =
                    cCommonMethods.ParseInteger(previousLiveBirths.ValidateValue);
                // Validity is decided by IsNumber, not by ParseInteger's result, so forcing -1
                // makes the outcome for text such as "ab" independent of what the parse returned.
                // Because -1 is below the lower bound and is not 99, such text is always reported
                // when the care level is "3".
                if (!cCommonMethods.IsNumber(previousLiveBirths.ValidateValue))
                {
                    previousLiveBirthsValue = -1;
                }

                // 99 is accepted separately because it lies outside 0–20 and would otherwise fail
                // the range test. The care level is compared as an exact string, so "03" or " 3"
                // does not match and the edit ends as not applicable.
                if (reproductiveCareLevel == "3" &&
                    (previousLiveBirthsValue < 0 ||
                     previousLiveBirthsValue > 20) &&
                    previousLiveBirthsValue != 99)
                {
                    // The message is tied to both the institution number and the offending field.
                    messages.Create("ON18 05 05A", institutionNumber, previousLiveBirths);
                    // Returning here keeps the not-applicable key from also being added for a
                    // record that has just produced a message.
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("ON18 05 05A");
        }

        /// <summary>
        /// Reports a message when the institution number starts with "5", the care level is "3" and
        /// IsTimeUnknown returns false for the delivery time. Any delivery time that IsTimeUnknown
        /// does not treat as unknown therefore produces the message. Every other combination,
        /// including an institution not starting with "5", records the key as not applicable.
        /// </summary>
        public override void ON_DeliveryTime_18_07_05(IMessages messages, IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit deliveryTime)
        {
            
            // The three conditions use short-circuit &&, so IsTimeUnknown is called only after the
            // institution and care-level checks pass.
            if (institutionNumber.Left(1) == "5" && reproductiveCareLevel == "3"
                                                 && !cCommonMethods.IsTimeUnknown(deliveryTime.ValidateValue))
            {
                messages.Create("ON18 07 05", institutionNumber, deliveryTime);
                return;
            }

            // Reached both when a condition fails and when the institution is out of scope; the
            // two cases are not distinguished in messages.
            messages.AddNotApplicableMessageKey("ON18 07 05");
        }

        /// <summary>
        /// Same shape as the live-births check, but for previous term deliveries and care level
        /// "4". Values 0 to 20 or 99 pass; non-numeric input becomes -1 and is reported.
        /// </summary>
        public override void ON_PreviousTermDeliveries_18_01_05_B(IMessages messages, IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        {

            // Institutions not starting with "5" skip parsing entirely and fall to the
            // not-applicable key.
            if (institutionNumber.Left(1) == "5")
            {
                int previousTermDeliveriesValue =
                    cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue);
                // Forcing -1 makes the result for non-numeric text independent of what
                // ParseInteger returns for it.
                if (!cCommonMethods.IsNumber(previousTermDeliveries.ValidateValue))
                {
                    previousTermDeliveriesValue = -1;
                }

                // Example with care level "4": "20" passes at the upper bound, "-3" fails, and
                // "99" passes. Any other level, such as "3", skips the test and ends as not
                // applicable.
                if (reproductiveCareLevel == "4" &&
                    (previousTermDeliveriesValue < 0 ||
                     previousTermDeliveriesValue > 20) &&
                    previousTermDeliveriesValue != 99)
                {
                    messages.Create("ON18 01 05B", institutionNumber, previousTermDeliveries);
                    return;
                }
            }

            // Every path that did not return after Create arrives here, so exactly one outcome is
            // recorded per call.
            messages.AddNotApplicableMessageKey("ON18 01 05B");
        }


        /// <summary>
        /// Previous pre-term deliveries get the identical care-level "4" rule: 0 to 20 or 99, with
        /// non-numeric text reported through the -1 fallback.
        /// </summary>
        public override void ON_PreviousPreTermDeliveries_18_02_05_B(IMessages messages, IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        {

            if (institutionNumber.Left(1) == "5")
            {
                int previousPreTermDeliveriesValue =
                    cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue);
                if (!cCommonMethods.IsNumber(previousPreTermDeliveries.ValidateValue))
                {
                    previousPreTermDeliveriesValue = -1;
                }

                if (reproductiveCareLevel == "4" &&
                    (previousPreTermDeliveriesValue < 0 ||
                     previousPreTermDeliveriesValue > 20) &&
                    previousPreTermDeliveriesValue != 99)
                {
                    // The key "ON18 02 05B" is used both here and for the not-applicable record
                    // below, so the two outcomes share one identifier.
                    messages.Create("ON18 02 05B", institutionNumber, previousPreTermDeliveries);
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("ON18 02 05B");
        }

        /// <summary>
        /// Applies the care-level "4" range rule (0–20 or 99) to previous spontaneous abortions.
        /// For example, "0" passes at the lower bound and "100" fails.
        /// </summary>
        public override void ON_PreviousSpontaneousAbortions_18_03_05_B(IMessages messages,
            IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
        {

            if (institutionNumber.Left(1) == "5")
            {
                int previousSpontaneousAbortionsValue =
                    cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue);
                if (!cCommonMethods.IsNumber(previousSpontaneousAbortions.ValidateValue))
                {
                    previousSpontaneousAbortionsValue = -1;
                }

                // 99 is exempted explicitly, since the range test alone would reject it.
                if (reproductiveCareLevel == "4" &&
                    (previousSpontaneousAbortionsValue < 0 ||
                     previousSpontaneousAbortionsValue > 20) &&
                    previousSpontaneousAbortionsValue != 99)
                {
                    messages.Create("ON18 03 05B", institutionNumber, previousSpontaneousAbortions);
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("ON18 03 05B");
        }

        /// <summary>
        /// Same rule for previous therapeutic abortions under key "ON18 04 05B". A value of "21" at
        /// care level "4" for a "5" institution produces the message.
        /// </summary>
        public override void ON_PreviousTherapeuticAbortions_18_04_05_B(IMessages messages,
            IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit previousTherapeuticAbortions)
        {

            if (institutionNumber.Left(1) == "5")
            {
                int previousTherapeuticAbortionsValue =
                    cCommonMethods.ParseInteger(previousTherapeuticAbortions.ValidateValue);
                if (!cCommonMethods.IsNumber(previousTherapeuticAbortions.ValidateValue))
                {
                    previousTherapeuticAbortionsValue = -1;
                }

                // A non-numeric value arrives here as -1 and meets the < 0 branch.
                if (reproductiveCareLevel == "4" &&
                    (previousTherapeuticAbortionsValue < 0 ||
                     previousTherapeuticAbortionsValue > 20) &&
                    previousTherapeuticAbortionsValue != 99)
                {
                    messages.Create("ON18 04 05B", institutionNumber, previousTherapeuticAbortions);
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("ON18 04 05B");
        }

        /// <summary>
        /// Checks gestational age at care level "4": accepted values are 1 to 45 or 99. Example:
        /// "40" passes, "0" and "46" fail, and "99" passes.
        /// </summary>
        public override void ON_GestationalAge_18_06_05(IMessages messages, IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit gestationalAge)
        {

            if (institutionNumber.Left(1) == "5")
            {
                // Unlike the other ON checks there is no IsNumber test here, so a non-numeric
                // value is judged by whatever integer ParseInteger returns for it.
                int gestationalAgeValue =
                    cCommonMethods.ParseInteger(gestationalAge.ValidateValue);

                // The lower bound is 1, not 0, so a gestational age of zero is reported.
                if (reproductiveCareLevel == "4" &&
                    (gestationalAgeValue < 1 ||
                     gestationalAgeValue > 45) &&
                    gestationalAgeValue != 99)
                {
                    messages.Create("ON18 06 05", institutionNumber, gestationalAge);
                    return;
                }
            }

            // As in the other ON methods, a valid gestational age and an out-of-scope record both
            // end with this not-applicable key.
            messages.AddNotApplicableMessageKey("ON18 06 05");
        }

        /// <summary>
        /// Empty override: calling it leaves messages untouched, neither creating a message nor
        /// adding a not-applicable key. Nothing is recorded for this BC health care number edit.
        /// </summary>
        public override void BC_HealthCareNumber_03_01_09_A(IMessages messages, string submittingProvince,
            string institutionType, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
        {
        }

        /// <summary>
        /// Also empty, so the second BC health care number variant records nothing either.
        /// </summary>
        public override void BC_HealthCareNumber_03_01_09_B(IMessages messages, string submittingProvince,
            IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
        { }

        /// <summary>
        /// The BC ancillary overrides below have no body, so the ancillary fields passed in are
        /// never read.
        /// </summary>
        public override void BC_Ancillary_03_11_08(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit ancillary11, IFieldEdit ancillary12, IFieldEdit ancillary13, IFieldEdit ancillary14)
        { }

        public override void BC_Ancillary_03_15_51(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit ancillary15)
        { }

        /// <summary>
        /// Takes the twelve ancillary fields 16 through 27 separately but reads none of them.
        /// </summary>
        public override void BC_Ancillary_03_16_08(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit ancillary16, IFieldEdit ancillary17, IFieldEdit ancillary18, IFieldEdit ancillary19,
            IFieldEdit ancillary20, IFieldEdit ancillary21, IFieldEdit ancillary22, IFieldEdit ancillary23,
            IFieldEdit ancillary24, IFieldEdit ancillary25, IFieldEdit ancillary26, IFieldEdit ancillary27)
        { }

        /// <summary>
        /// No body: admit category and readmission code are not examined and no message results.
        /// </summary>
        public override void BC_ReadmissionCode_04_08_16(IMessages messages, IFieldEdit institutionNumber,
            string institutionType, IFieldEdit admitCategory, IFieldEdit readmissionCode)
        { }

        public override void BC_DatePatientLeftED_04_13_16(IMessages messages, IFieldEdit institutionNumber,
            string institutionType, IFieldEdit entryCode, IFieldEdit datePatientLeftED)
        { }

        public override void BC_MainPatientService_07_01_57_A(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit mainPatientService, IFieldEdit entryCode)
        { }

        /// <summary>
        /// The BC main patient service variants A to D are all empty, whatever age or province is
        /// passed.
        /// </summary>
        public override void BC_MainPatientService_07_01_57_B(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit mainPatientService,
            IFieldEdit admitCategory)
        { }

        public override void BC_MainPatientService_07_01_57_C(IMessages messages, IFieldEdit institutionNumber,
            string submittingProvince, int ageYears, IFieldEdit mainPatientService)
        { }

        public override void BC_MainPatientService_07_01_57_D(IMessages messages, IFieldEdit institutionNumber,
            string submittingProvince, int ageYears, IFieldEdit mainPatientService)
        { }

        /// <summary>
        /// From here the BC overrides take one list of fields per occurrence. With empty bodies,
        /// neither occurrenceNumber nor the lists are indexed, so list lengths impose no
        /// requirement.
        /// </summary>
        public override void BC_MainPatientService_07_01_08(IMessages messages, int occurrenceNumber,
            IFieldEdit institutionNumber, List<IFieldEdit> patientService)
        { }

        public override void BC_InterventionProviderNumber_11_06_54(IMessages messages, int occurrenceNumber,
            IFieldEdit institutionNumber,
            List<IFieldEdit> interventionProviderNumbers, List<IFieldEdit> interventionProviderServices,
            List<IFieldEdit> episodeStartDates, List<IFieldEdit> interventionAttributeStatus,
            List<IFieldEdit> oohIndicators,
            List<IFieldEdit> preAdmitFlags, List<IFieldEdit> interventionCodes)
        { }

        /// <summary>
        /// The anaesthetist lists, including techniques and codes, are accepted but not read.
        /// </summary>
        public override void BC_Anaesthetist_11_11_16(IMessages messages, int occurrenceNumber,
            IFieldEdit institutionNumber,
            List<IFieldEdit> anaesthetists, List<IFieldEdit> episodeStartDates,
            List<IFieldEdit> anaestheticTechniques,
            List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators,
            List<IFieldEdit> interventionCodes)
        { }

        /// <summary>
        /// Empty; special care units for the occurrence are not checked.
        /// </summary>
        public override void BC_SpecialCareUnit_13_02_08(IMessages messages, int occurrenceNumber,
            IFieldEdit institutionNumber,
            List<IFieldEdit> specialCareUnits)
        { }

        /// <summary>
        /// The five project-field overrides 1 to 5 share one parameter shape and all do nothing.
        /// </summary>
        public override void BC_ProjectField1_16_01_05(IMessages messages, int occurrenceNumber,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectField1s, List<IFieldEdit> projectNumbers)
        { }

        public override void BC_ProjectField2_16_02_05(IMessages messages, int occurrenceNumber,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectField2s, List<IFieldEdit> projectNumbers)
        { }

        public override void BC_ProjectField3_16_03_05(IMessages messages, int occurrenceNumber,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectField3s, List<IFieldEdit> projectNumbers)
        { }

        public override void BC_ProjectField4_16_04_05(IMessages messages, int occurrenceNumber,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectField4s, List<IFieldEdit> projectNumbers)
        { }

        public override void BC_ProjectField5_16_05_05(IMessages messages, int occurrenceNumber,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectField5s, List<IFieldEdit> projectNumbers)
        { }

        /// <summary>
        /// Both BC project field 15/16 overrides take the institution type but, being empty, never
        /// compare it.
        /// </summary>
        public override void BC_ProjectField15_16_15_16(IMessages messages, int occurrenceNumber,
            IFieldEdit institutionNumber, string institutionType,
            List<IFieldEdit> projectField15s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectNumbers)
        { }

        public override void BC_ProjectField15_16_15_21(IMessages messages, int occurrenceNumber,
            IFieldEdit institutionNumber, string institutionType,
            List<IFieldEdit> projectField15s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectNumbers)
        { }

        public override void BC_ProjectNumber_16_18_08(IMessages messages, int occurrenceNumber,
            IFieldEdit institutionNumber,
            string institutionType, List<IFieldEdit> projectNumbers)
        { }

        /// <summary>
        /// BC_ProjectNumber_101 and BC_ProjectFields_101 are empty as well; the project fields 14
        /// to 24 passed to the latter are not read.
        /// </summary>
        public override void BC_ProjectNumber_101(IMessages messages, IFieldEdit institutionNumber, IFieldEdit entryCode,
            List<IFieldEdit> projectNumbers)
        { }

        public override void BC_ProjectFields_101(IMessages messages, int occurrenceNumber,
            IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField14s,
            List<IFieldEdit> projectField15s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s,
            List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s,
            List<IFieldEdit> projectField21s, List<IFieldEdit> projectField22s, List<IFieldEdit> projectField23s,
            List<IFieldEdit> projectField24s)
        { }

        /// <summary>
        /// The MB overrides start here; none has a body, so calling any of them adds nothing to
        /// messages.
        /// </summary>
        public override void MB_HealthCareNumber_03_01_XX(IMessages messages, IFieldEdit institutionNumber,
            string submittingProvince, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
        { }

        public override void MB_DatePatientLeftED_04_13_16(IMessages messages, IFieldEdit institutionNumber,
            string institutionType, IFieldEdit datePatientLeftED, IFieldEdit entryCode)
        { }

        public override void MB_DischargeDisposition_05_05_05(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit dischargeDisposition)
        { }

        /// <summary>
        /// Weight and entry code are passed in but not examined.
        /// </summary>
        public override void MB_Weight07_03_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit weight,
            IFieldEdit entryCode)
        { }

        /// <summary>
        /// Seven parallel intervention lists are accepted; none is read, so their lengths need not
        /// match here.
        /// </summary>
        public override void MB_InterventionProviderNumber_11_06_54(IMessages messages, int occurrenceNumber,
            IFieldEdit institutionNumber, List<IFieldEdit> episodeStartDates,
            List<IFieldEdit> interventionAttributeStatuses,
            List<IFieldEdit> interventionoohIndicators, List<IFieldEdit> interventionPreAdmitFlags,
            List<IFieldEdit> interventionCodes,
            List<IFieldEdit> interventionProviderNumbers, List<IFieldEdit> interventionProviderServices)
        { }

        public override void MB_Anaesthetist_11_11_16(IMessages messages, int occurrenceNumber,
            IFieldEdit institutionNumber, List<IFieldEdit> episodeStartDates,
            List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> interventionoohIndicators,
            List<IFieldEdit> anaestheticTechniques,
            List<IFieldEdit> interventionCodes, List<IFieldEdit> anaesthetist)
        { }

        public override void MB_SpecialCareUnit_13_02_08(IMessages messages, int occurrenceNumber,
            IFieldEdit institutionNumber, List<IFieldEdit> specialCareUnits)
        { }

        /// <summary>
        /// These MB maternal-history overrides take the same parameters as the ON methods but,
        /// being empty, apply no range rule and record no not-applicable key.
        /// </summary>
        public override void MB_PreviousTermDeliveries_18_01_05_A(IMessages messages, IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        { }

        public override void MB_PreviousPreTermDeliveries_18_02_05_A(IMessages messages, IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        { }

        public override void MB_PreviousSpontaneousAbortions_18_03_05_A(IMessages messages,
            IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
        { }

        public override void MB_PreviousTherapeuticAbortions_18_04_05_A(IMessages messages,
            IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions)
        { }

        public override void MB_PreviousLiveBirths_18_05_05(IMessages messages, IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit previousLiveBirths)
        { }

        /// <summary>
        /// Unlike ON_DeliveryTime_18_07_05, this MB delivery-time override never calls
        /// IsTimeUnknown and records nothing.
        /// </summary>
        public override void MB_DeliveryTime_18_07_05(IMessages messages, IFieldEdit institutionNumber,
            string reproductiveCareLevel,
            IFieldEdit deliveryTime)
        { }

        /// <summary>
        /// The B variants of the MB maternal edits are empty too, so neither variant adds a
        /// message.
        /// </summary>
        public override void MB_PreviousTermDeliveries_18_01_05_B(IMessages messages, IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        { }

        public override void MB_PreviousPreTermDeliveries_18_02_05_B(IMessages messages, IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        { }

        public override void MB_PreviousSpontaneousAbortions_18_03_05_B(IMessages messages,
            IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
        { }

        public override void MB_PreviousTherapeuticAbortions_18_04_05_B(IMessages messages,
            IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions)
        { }

        /// <summary>
        /// No gestational-age range is applied here, in contrast to the 1–45 or 99 rule in the ON
        /// method.
        /// </summary>
        public override void MB_GestationalAge_18_06_05(IMessages messages, IFieldEdit institutionNumber,
            string reproductiveCareLevel,
            IFieldEdit gestationalAge)
        { }

        /// <summary>
        /// The SK overrides begin here; each has an empty body and leaves messages unchanged.
        /// </summary>
        public override void SK_HealthCareNumber_03_01_09(IMessages messages, IFieldEdit institutionNumber,
            string submittingProvince, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN)
        { }

        public override void SK_ResidenceCode_03_03_08(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit residenceCode)
        { }

        public override void SK_ResponsibilityForPayment_03_06_05(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit responsibilityForPayment, IFieldEdit provinceIssuingHCN)
        { }

        public override void SK_Ancillary_03_11_05(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit ancillary)
        { }

        /// <summary>
        /// Diagnosis type and code are passed alongside the ancillary field but are not read.
        /// </summary>
        public override void SK_Ancillary_03_11_16(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit ancillary, IFieldEdit diagnosisType, IFieldEdit diagnosisCode)
        { }

        public override void SK_Ancillary_03_11_56(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit ancillary, IFieldEdit diagnosisType, IFieldEdit diagnosisCode)
        { }

        /// <summary>
        /// The paired SK ancillary overrides (12/13 and 14/15) do nothing with either field.
        /// </summary>
        public override void SK_Ancillary_03_12_05(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit ancillary12,
            IFieldEdit ancillary13)
        { }

        public override void SK_Ancillary_03_14_05(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit ancillary14,
            IFieldEdit ancillary15)
        { }

        public override void SK_Ancillary_03_12_16(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit ancillary12, IFieldEdit ancillary13, IFieldEdit ancillary14, IFieldEdit ancillary15)
        { }

        /// <summary>
        /// Receives ancillary fields 12 to 15 despite its name, and reads none of them.
        /// </summary>
        public override void SK_Ancillary_03_14_16(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit ancillary12, IFieldEdit ancillary13, IFieldEdit ancillary14, IFieldEdit ancillary15)
        { }

        public override void SK_Ancillary_03_16_08(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit ancillary16, IFieldEdit ancillary17, IFieldEdit ancillary18, IFieldEdit ancillary19,
            IFieldEdit ancillary20, IFieldEdit ancillary21, IFieldEdit ancillary22, IFieldEdit ancillary23,
            IFieldEdit ancillary24, IFieldEdit ancillary25, IFieldEdit ancillary26, IFieldEdit ancillary27)
        { }

        /// <summary>
        /// Date patient left and entry code are not compared; no message is produced.
        /// </summary>
        public override void SK_DatePatientLeft_04_13_16(IMessages messages, IFieldEdit institutionNumber,
            string institutionType, IFieldEdit datePatientLeftED, IFieldEdit entryCode)
        { }

        /// <summary>
        /// Takes seven parallel lists per occurrence; none is read, so mismatched lengths cause no
        /// error here.
        /// </summary>
        public override void SK_InterventionProviderNumber_11_06_54(IMessages messages, int occurrenceNumber,
            IFieldEdit institutionNumber,
            List<IFieldEdit> interventionProviderNumbers, List<IFieldEdit> interventionProviderServices,
            List<IFieldEdit> episodeStartDates, List<IFieldEdit> interventionAttributeStatus,
            List<IFieldEdit> oohIndicators,
            List<IFieldEdit> preAdmitFlags, List<IFieldEdit> interventionCodes)
        { }

        /// <summary>
        /// The project data fields 16 to 20 and the project number are accepted but unused.
        /// </summary>
        public override void SK_ProjectField16_16_16_16(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit projectNumber,
            IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField18,
            IFieldEdit projectDataField19,
            IFieldEdit projectDataField20)
        { }

        /// <summary>
        /// Empty; project numbers for the given occurrence are not checked.
        /// </summary>
        public override void SK_ProjectNumber_16_99_08(IMessages messages, int occurrenceNumber,
            IFieldEdit institutionNumber, string institutionType, List<IFieldEdit> projectNumbers)
        { }

        /// <summary>
        /// The two SK maternal overrides are empty, unlike the ON counterparts that enforce 0–20 or
        /// 99.
        /// </summary>
        public override void SK_PreviousTermDeliveries_18_01_05(IMessages messages, IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        { }

        public override void SK_PreviousPreTermDeliveries_18_02_05(IMessages messages, IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        { }

    }

}
