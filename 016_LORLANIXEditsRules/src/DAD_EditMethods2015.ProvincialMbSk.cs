/*
 * Applies fiscal-2015 overrides of per-field data edits: each public method checks one record
 * against one rule and either calls messages.Create with the edit key and the fields involved, or
 * calls messages.AddNotApplicableMessageKey with that key. The MB rules act only when the
 * institution number starts with "6" and the SK rules only when it starts with "7"; any other
 * institution number always leads to the not-applicable call. The intervention, anaesthetist and
 * special care unit edits run per occurrence. A positive occurrence number checks that one entry
 * in the parallel lists, and zero walks all entries and stops at the first that creates a message.
 * Private Check helpers report through their bool result whether a message was created.
 */
using System.Collections.Generic;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// These edit definitions are appended to and change the fnction of those defined in 2014 fiscal year.
    /// </summary>
    public partial class DAD_EditMethods2015 : DAD_EditMethods2014
    {
        /// <summary>
        /// Every condition is joined by short-circuit &amp;&amp;, so the provincial number
        /// validation runs only after the other tests pass. The issuing province is upper-cased
        /// before comparison, but submittingProvince must equal "MB" exactly. A message is created
        /// only when every test holds and the provincial validator returns false for the number and
        /// its issuing province. For example, a number of "000000000" skips the validator and falls
        /// to the not-applicable branch.
        /// </summary>
        public override void MB_HealthCareNumber_03_01_XX(IMessages messages, IFieldEdit institutionNumber,
           string submittingProvince, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
        {
            //DAD10901
            if (Check_None_HCN_9_EntryCode_S(healthCareNumber, entryCode) && //DAD10701 following particular 9
                (institutionNumber.Left(1) == "6") //DAD10801
                && (submittingProvince == "MB") && //DAD10101
                (provinceIssuingHCN.ValidateValue.ToUpper() == "MB") && //DAD11001
                (healthCareNumber.ValidateValue != "000000000") && //DAD10702
                !cHealthCareNumberProvincialValidations.Execute(
                healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue)) //DAD10703
                messages.Create("MB03 01 XX", institutionNumber, healthCareNumber, provinceIssuingHCN);
            else
                messages.AddNotApplicableMessageKey("MB03 01 XX");
        }

        /// <summary>
        /// Both the outer institution test and the inner field test end in the same not-applicable
        /// call, so a record produces exactly one of the two outcomes.
        /// </summary>
        public override void MB_DatePatientLeftED_04_13_16(IMessages messages, IFieldEdit institutionNumber,
            string institutionType, IFieldEdit datePatientLeftED, IFieldEdit entryCode)
        {
            //DAD11801
            if (institutionNumber.Left(1) == "6") //DAD11701
            {
                // A message needs all three at once: institution type exactly "1", entry code "E"
                // in either case, and an empty left-emergency date. A filled date, or entry code
                // "S", makes the edit not applicable.
                if ((institutionType == "1") && //DAD11904
                    (entryCode.ValidateValue.ToUpper() == "E") && //DAD12001
                    (datePatientLeftED.ValidateValue.Length == 0)) //DAD12002
                    messages.Create("MB04 13 16", institutionNumber, datePatientLeftED, entryCode);
                else
                    messages.AddNotApplicableMessageKey("MB04 13 16");
            }
            else
                messages.AddNotApplicableMessageKey("MB04 13 16");
        }

        /// <summary>
        /// An empty discharge disposition is accepted, and only a non-empty value outside the
        /// allowed set creates a message.
        /// </summary>
        public override void MB_DischargeDisposition_05_05_05(IMessages messages,
            IFieldEdit institutionNumber, IFieldEdit dischargeDisposition)
        {
            //DAD13201
            if (institutionNumber.Left(1) == "6") //DAD13101
            {
                // This set is built on every call. Membership is an exact string match, so the
                // codes must be two characters with a leading zero.
                var vValidEntry = new HashSet<string> { "01", //DAD13301
                    "02", //DAD13302
                    "03", //DAD13303
                    "04", //DAD13304
                    "05", //DAD13305
                    "06", //DAD13306
                    "07", //DAD13308
                    "08", //DAD13308
                    "09", //DAD13309
                    "10", //DAD13310
                    "11", //DAD13311
                    "12"  //DAD13312
                };
                // For example, "1" is not "01", so it is outside the set and creates a message,
                // while "" fails the length test first and goes to the not-applicable branch.
                if ((dischargeDisposition.ValidateValue.Length > 0) && //DAD13402
                    !vValidEntry.Contains(dischargeDisposition.ValidateValue)) //DAD13403
                    messages.Create("MB05 05 05", institutionNumber, dischargeDisposition);
                else
                    messages.AddNotApplicableMessageKey("MB05 05 05");
            }
            else
                messages.AddNotApplicableMessageKey("MB05 05 05");
        }

        /// <summary>
        /// The weight field is required only when the entry code is "S"; for example, entry code
        /// "s" with an empty weight creates a message because the code is upper-cased first.
        /// </summary>
        public override void MB_Weight07_03_16(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit weight, IFieldEdit entryCode)
        {
            //DAD14701
            if (institutionNumber.Left(1) == "6") //DAD14601
            {
                // Both parts must hold. Any non-empty weight, whatever its content, passes this
                // edit.
                if ((entryCode.ValidateValue.ToUpper() == "S") && //DAD15101
                    (weight.ValidateValue.Length == 0)) //DAD15102
                    messages.Create("MB07 03 16", institutionNumber, weight, entryCode);
                else
                    messages.AddNotApplicableMessageKey("MB07 03 16");
            }
            else
                messages.AddNotApplicableMessageKey("MB07 03 16");
        }

        //This one has an extra validation over any other edit.
        public override void MB_InterventionProviderNumber_11_06_54(IMessages messages,
            int occurrenceNumber,
            IFieldEdit institutionNumber,
            List<IFieldEdit> episodeStartDates,
            List<IFieldEdit> interventionAttributeStatuses,
            List<IFieldEdit> interventionOOHIndicators,
            List<IFieldEdit> interventionPreAdmitFlags,
            List<IFieldEdit> interventionCodes,
            List<IFieldEdit> interventionProviderNumbers,
            List<IFieldEdit> interventionProviderServices)
        {
            // occurrenceNumber is 1-based: a value of 3 reads index 2 of every list, so all eight
            // lists must hold at least that many entries. A negative value matches neither branch,
            // and no message or not-applicable key is recorded.
            if (occurrenceNumber > 0)
            {
                this.CheckMB_InterventionProviderNumber_11_06_54(messages, institutionNumber,
                    episodeStartDates[occurrenceNumber - 1],
                    interventionAttributeStatuses[occurrenceNumber - 1],
                    interventionOOHIndicators[occurrenceNumber - 1],
                    interventionPreAdmitFlags[occurrenceNumber - 1],
                    interventionCodes[occurrenceNumber - 1],
                    interventionProviderNumbers[occurrenceNumber - 1],
                    interventionProviderServices[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                // In the all-occurrences mode, the other lists are indexed by each start date's
                // own OccurrenceNumber and not by its position in the loop. Each occurrence that
                // passes adds the not-applicable key again before the loop moves on.
                foreach (IFieldEdit f in episodeStartDates)
                {
                    if (this.CheckMB_InterventionProviderNumber_11_06_54(messages, institutionNumber,
                        f,
                        interventionAttributeStatuses[f.OccurrenceNumber - 1],
                        interventionOOHIndicators[f.OccurrenceNumber - 1],
                        interventionPreAdmitFlags[f.OccurrenceNumber - 1],
                        interventionCodes[f.OccurrenceNumber - 1],
                        interventionProviderNumbers[f.OccurrenceNumber - 1],
                        interventionProviderServices[f.OccurrenceNumber - 1]))
                    {
                        // Stops at the first occurrence that creates a message, so at most one
                        // "MB11 06 54" message comes from a single call.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when a message was created; the caller uses this to end its loop.
        /// </summary>
        private bool CheckMB_InterventionProviderNumber_11_06_54(IMessages messages,
            IFieldEdit institutionNumber,
            IFieldEdit episodeStartDate,
            IFieldEdit interventionAttributeStatus,
            IFieldEdit interventionOOHIndicator,
            IFieldEdit interventionPreAdmitFlag,
            IFieldEdit interventionCode,
            IFieldEdit interventionProviderNumber,
            IFieldEdit interventionProviderService)
        {
            //DAD33001
            if ((institutionNumber.Left(1) == "6") && //DAD32501
                (episodeStartDate.ValidateValue.Length > 0) && //DAD32802
                (interventionAttributeStatus.Left(1) != "A") && //DAD32901
                (interventionOOHIndicator.ValidateValue.ToUpper() != "Y") && //DAD33001
                (interventionPreAdmitFlag.ValidateValue.ToUpper() != "Y") && //DAD33001
                (interventionCode.ValidateValue.ToUpper() != "CANCELLED")) //DAD33102
            {
                // The record counts as failing when either the provider number or the provider
                // service is empty. With both filled, control drops to the not-applicable call
                // below.
                if ((interventionProviderNumber.ValidateValue.Length == 0) ||  //DAD33301
                    (interventionProviderService.ValidateValue.Length == 0))  //DAD33401
                {
                    messages.Create("MB11 06 54",
                        institutionNumber,
                        episodeStartDate,
                        interventionAttributeStatus,
                        interventionOOHIndicator,
                        interventionPreAdmitFlag,
                        interventionCode,
                        interventionProviderNumber,
                        interventionProviderService);
                    return true;
                }
            }
            // Reached both when the gating conditions fail and when both provider fields are
            // filled.
            messages.AddNotApplicableMessageKey("MB11 06 54");
            return false;
        }

        /// <summary>
        /// Follows the same 1-based dispatch as the intervention provider edit: a positive number
        /// checks one entry, and zero scans every entry in episodeStartDates until the first
        /// message.
        /// </summary>
        public override void MB_Anaesthetist_11_11_16(IMessages messages,
            int occurrenceNumber,
            IFieldEdit institutionNumber,
            List<IFieldEdit> episodeStartDates,
            List<IFieldEdit> interventionAttributeStatuses,
            List<IFieldEdit> interventionOOHIndicators,
            List<IFieldEdit> anaestheticTechniques,
            List<IFieldEdit> interventionCodes,
            List<IFieldEdit> anaesthetist)
        {
            if (occurrenceNumber > 0)
            {
                this.CheckMB_Anaesthetist_11_11_16(messages, institutionNumber,
                        episodeStartDates[occurrenceNumber - 1],
                        interventionAttributeStatuses[occurrenceNumber - 1],
                        interventionOOHIndicators[occurrenceNumber - 1],
                        anaestheticTechniques[occurrenceNumber - 1],
                        interventionCodes[occurrenceNumber - 1],
                        anaesthetist[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                // As in the other scanning dispatchers, each list is indexed through the start
                // date's OccurrenceNumber.
                foreach (IFieldEdit f in episodeStartDates)
                {
                    if (this.CheckMB_Anaesthetist_11_11_16(messages, institutionNumber,
                        f,
                        interventionAttributeStatuses[f.OccurrenceNumber - 1],
                        interventionOOHIndicators[f.OccurrenceNumber - 1],
                        anaestheticTechniques[f.OccurrenceNumber - 1],
                        interventionCodes[f.OccurrenceNumber - 1],
                        anaesthetist[f.OccurrenceNumber - 1]
                        ))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when "MB11 11 16" was created, which tells the scanning caller to
        /// stop.
        /// </summary>
        private bool CheckMB_Anaesthetist_11_11_16(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit episodeStartDate, IFieldEdit interventionAttributeStatus,
            IFieldEdit interventionOOHIndicator, IFieldEdit anaestheticTechnique,
            IFieldEdit interventionCode, IFieldEdit anaesthetist)
        {
            //DAD35101
            if (institutionNumber.Left(1) == "6") //DAD34501
            {
                // These anaesthetic technique codes exempt an occurrence from needing an
                // anaesthetist. The lookup is case-sensitive, so "u" is not matched and does not
                // exempt.
                var TAttsValidList = new HashSet<string> {
                "5",
                "7", "8", "9", "U" };

                // A message needs a non-empty start date, a status not starting with "A", an
                // out-of-hospital indicator other than "Y", a code other than "CANCELLED", a
                // technique outside the exempt set, and an empty anaesthetist. For example,
                // technique "3" with no anaesthetist creates a message.
                if ((episodeStartDate.ValidateValue.Length > 0) && //DAD34802
                    (interventionAttributeStatus.Left(1) != "A") && //DAD35001
                    (interventionOOHIndicator.ValidateValue.ToUpper() != "Y") && //DAD35101
                    (interventionCode.ValidateValue.ToUpper() != "CANCELLED") && //DAD35102
                    !TAttsValidList.Contains(anaestheticTechnique.ValidateValue) && //DAD35103
                    (anaesthetist.ValidateValue.Length == 0)) //DAD35202
                {
                    messages.Create("MB11 11 16",
                        institutionNumber,
                        episodeStartDate,
                        interventionAttributeStatus,
                        interventionOOHIndicator,
                        interventionCode,
                        anaestheticTechnique,
                        anaesthetist);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("MB11 11 16");
            return false;
        }

        /// <summary>
        /// Single-list variant of the occurrence dispatch. Zero scans specialCareUnits directly and
        /// stops at the first "98" found.
        /// </summary>
        public override void MB_SpecialCareUnit_13_02_08(IMessages messages,
            int occurrenceNumber,
            IFieldEdit institutionNumber,
            List<IFieldEdit> specialCareUnits)
        {
            if (occurrenceNumber > 0)
            {
                this.CheckMB_SpecialCareUnit_13_02_08(messages, institutionNumber,
                        specialCareUnits[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in specialCareUnits)
                {
                    if (this.CheckMB_SpecialCareUnit_13_02_08(messages, institutionNumber,
                        f))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The two institution numbers listed are exempt, and any other institution starting with
        /// "6" may not report special care unit "98".
        /// </summary>
        private bool CheckMB_SpecialCareUnit_13_02_08(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit specialCareUnit)
        {
            //DAD36801
            if ((institutionNumber.Left(1) == "6") && //DAD36701
                (institutionNumber.ValidateValue != "60016") && //DAD36702
                (institutionNumber.ValidateValue != "66016") && //DAD36703
                (specialCareUnit.ValidateValue == "98")) //DAD36802
            {
                // Returns true so the scanning caller stops after the first offending unit.
                messages.Create("MB13 02 08", institutionNumber, specialCareUnit);
                return true;
            }
            messages.AddNotApplicableMessageKey("MB13 02 08");
            return false;
        }

        /// <summary>
        /// The value is parsed before the care level is tested, but it is used only at level "3";
        /// at any other level the method goes straight to the not-applicable call.
        /// </summary>
        public override void MB_PreviousTermDeliveries_18_01_05_A(IMessages messages, IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        {
            //DAD39401
            if (institutionNumber.Left(1) == "6") //DAD39301
            {
                int vCheck = cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue);
                if (reproductiveCareLevel == "3") //DAD39402
                {
                    // Accepted values are numeric and fall in 0 to 20, or equal 99. For example,
                    // "25" is above 20 and not 99, so it creates a message, while "99" passes. A
                    // non-numeric value creates a message through IsNumber whatever ParseInteger
                    // returned.
                    if (!cCommonMethods.IsNumber(previousTermDeliveries.ValidateValue) || //DAD39501
                        ((vCheck < 0 || vCheck > 20) && (vCheck != 99))) //DAD39504
                    {
                        messages.Create("MB18 01 05", institutionNumber, previousTermDeliveries);
                        // Returning here keeps the not-applicable call below from also running for
                        // the same key.
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("MB18 01 05");
        }

        /// <summary>
        /// Same numeric rule as the term deliveries edit (0 to 20 or 99, level "3" only), applied
        /// to previous pre-term deliveries under its own key.
        /// </summary>
        public override void MB_PreviousPreTermDeliveries_18_02_05_A(IMessages messages,
           IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        {
            //DAD39701
            if (institutionNumber.Left(1) == "6") //DAD39601
            {
                int vCheck = cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue);
                if (reproductiveCareLevel == "3") //DAD39602
                {
                    if (!cCommonMethods.IsNumber(previousPreTermDeliveries.ValidateValue) || //DAD39701
                        ((vCheck < 0 || vCheck > 20) && (vCheck != 99))) //DAD39705
                    {
                        messages.Create("MB18 02 05", institutionNumber, previousPreTermDeliveries);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("MB18 02 05");
        }

        /// <summary>
        /// Same level "3" numeric range rule, applied to previous spontaneous abortions.
        /// </summary>
        public override void MB_PreviousSpontaneousAbortions_18_03_05_A(IMessages messages,
            IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
        {
            //DAD39901
            if (institutionNumber.Left(1) == "6") //DAD39801
            {
                int vCheck = cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue);
                if (reproductiveCareLevel == "3") //DAD39802
                {
                    if (!cCommonMethods.IsNumber(previousSpontaneousAbortions.ValidateValue) || //DAD39901
                        ((vCheck < 0 || vCheck > 20) && (vCheck != 99))) //DAD39904
                    {
                        messages.Create("MB18 03 05", institutionNumber, previousSpontaneousAbortions);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("MB18 03 05");
        }

        /// <summary>
        /// Same level "3" numeric range rule, applied to previous therapeutic abortions.
        /// </summary>
        public override void MB_PreviousTherapeuticAbortions_18_04_05_A(IMessages messages,
            IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions)
        {
            //DAD40101
            if (institutionNumber.Left(1) == "6") //DAD40001
            {
                int vCheck = cCommonMethods.ParseInteger(previosuTherapeuticAbortions.ValidateValue); //Validate Value is set in it's constructor normally
                if (reproductiveCareLevel == "3") //DAD40002
                {
                    if (!cCommonMethods.IsNumber(previosuTherapeuticAbortions.ValidateValue) || //DAD40101
                        ((vCheck < 0 || vCheck > 20) && (vCheck != 99))) //DAD40104
                    {
                        messages.Create("MB18 04 05", institutionNumber, previosuTherapeuticAbortions);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("MB18 04 05");
        }

        /// <summary>
        /// Same level "3" numeric range rule, applied to previous live births.
        /// </summary>
        public override void MB_PreviousLiveBirths_18_05_05(IMessages messages,
            IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousLiveBirths)
        {
            //DAD40301
            if (institutionNumber.Left(1) == "6") //DAD40201
            {
                int vCheck = cCommonMethods.ParseInteger(previousLiveBirths.ValidateValue);
                if (reproductiveCareLevel == "3") //DAD40202
                {
                    if (!cCommonMethods.IsNumber(previousLiveBirths.ValidateValue) || //DAD40301
                        ((vCheck < 0 || vCheck > 20) && (vCheck != 99))) //DAD40304
                    {
                        messages.Create("MB18 05 05", institutionNumber, previousLiveBirths);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("MB18 05 05");
        }

        /// <summary>
        /// No parsing here: at care level "3" a message is created whenever
        /// cCommonMethods.IsTimeUnknown returns false for the delivery time.
        /// </summary>
        public override void MB_DeliveryTime_18_07_05(IMessages messages,
            IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit deliveryTime)
        {
            //DAD40701
            if (institutionNumber.Left(1) == "6") //DAD40601
            {
                if (reproductiveCareLevel == "3") //DAD40602
                {
                    if (!cCommonMethods.IsTimeUnknown(deliveryTime.ValidateValue)) //DAD40701
                    {
                        messages.Create("MB18 07 05", institutionNumber, deliveryTime);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("MB18 07 05");
        }

        //
        //NEW FOR 2015
        //

        //MB18_01_05B
        public override void MB_PreviousTermDeliveries_18_01_05_B(IMessages messages, IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        {
            //DAD39401
            if (institutionNumber.Left(1) == "6") //DAD39301
            {
                // The "B" variants repeat the level "3" rules with the same 0 to 20 or 99 range.
                // They apply at care level "4" and report under keys ending in "B", so the two
                // versions never fire for the same record.
                int vCheck = cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue);
                if (reproductiveCareLevel == "4") //DAD39402
                {
                    if (!cCommonMethods.IsNumber(previousTermDeliveries.ValidateValue) || //DAD39501
                        ((vCheck < 0 || vCheck > 20) && (vCheck != 99))) //DAD39504
                    {
                        messages.Create("MB18 01 05B", institutionNumber, previousTermDeliveries);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("MB18 01 05B");
        }

        //MB18_02_05B
        public override void MB_PreviousPreTermDeliveries_18_02_05_B(IMessages messages,
           IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        {
            //DAD39701
            if (institutionNumber.Left(1) == "6") //DAD39601
            {
                // Level "4" counterpart of the pre-term deliveries edit, reporting "MB18 02 05B".
                int vCheck = cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue);
                if (reproductiveCareLevel == "4") //DAD39602
                {
                    if (!cCommonMethods.IsNumber(previousPreTermDeliveries.ValidateValue) || //DAD39701
                        ((vCheck < 0 || vCheck > 20) && (vCheck != 99))) //DAD39705
                    {
                        messages.Create("MB18 02 05B", institutionNumber, previousPreTermDeliveries);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("MB18 02 05B");
        }

        //MB18_03_05B
        public override void MB_PreviousSpontaneousAbortions_18_03_05_B(IMessages messages,
            IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
        {
            //DAD39901
            if (institutionNumber.Left(1) == "6") //DAD39801
            {
                // Level "4" counterpart of the spontaneous abortions edit, reporting "MB18 03
                // 05B".
                int vCheck = cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue);
                if (reproductiveCareLevel == "4") //DAD39802
                {
                    if (!cCommonMethods.IsNumber(previousSpontaneousAbortions.ValidateValue) || //DAD39901
                        ((vCheck < 0 || vCheck > 20) && (vCheck != 99))) //DAD39904
                    {
                        messages.Create("MB18 03 05B", institutionNumber, previousSpontaneousAbortions);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("MB18 03 05B");
        }

        //MB18_04_05B
        public override void MB_PreviousTherapeuticAbortions_18_04_05_B(IMessages messages,
            IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions)
        {
            //DAD40101
            if (institutionNumber.Left(1) == "6") //DAD40001
            {
                // Level "4" counterpart of the therapeutic abortions edit, reporting "MB18 04
                // 05B".
                int vCheck = cCommonMethods.ParseInteger(previosuTherapeuticAbortions.ValidateValue); //Validate Value is set in it's constructor normally
                if (reproductiveCareLevel == "4") //DAD40002
                {
                    if (!cCommonMethods.IsNumber(previosuTherapeuticAbortions.ValidateValue) || //DAD40101
                        ((vCheck < 0 || vCheck > 20) && (vCheck != 99))) //DAD40104
                    {
                        messages.Create("MB18 04 05B", institutionNumber, previosuTherapeuticAbortions);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("MB18 04 05B");
        }

        //MB18_06_05
        public override void MB_GestationalAge_18_06_05(IMessages messages,
            IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit gestationalAge)
        {
            //DAD39601
            if (institutionNumber.Left(1) == "6") //DAD39501
            {
                // Unlike the delivery-count edits, this one has no IsNumber test, so the outcome
                // rests on whatever ParseInteger returns.
                int vCheck = cCommonMethods.ParseInteger(gestationalAge.ValidateValue);
                if (reproductiveCareLevel == "4") //DAD39502
                {
                    // Accepted values are 1 to 45, or 99. For example, 0 and 46 create a message,
                    // while 30 and 99 pass.
                    if (((vCheck < 1) || (vCheck > 45)) && (vCheck != 99)) //DAD39601 & DAD39603
                    {
                        messages.Create("MB18 06 05", institutionNumber, gestationalAge);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("MB18 06 05");
        }

        #region SK
        /// <summary>
        /// Any non-empty residence code creates a message for institutions starting with "7",
        /// whatever its value; only an empty code is not applicable.
        /// </summary>
        public override void SK_ResidenceCode_03_03_08(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit residenceCode)
        {
            //DAD3801s
            if ((institutionNumber.Left(1) == "7") && //DAD3703
                (residenceCode.ValidateValue.Length != 0)) //DAD3801
                messages.Create("SK03 03 08", institutionNumber, residenceCode);
            else
                messages.AddNotApplicableMessageKey("SK03 03 08");
        }

        /// <summary>
        /// A message is created when the payment responsibility is exactly "01" and the issuing
        /// province is anything other than "SK", including an empty value or lower-case "sk", since
        /// the comparison is case-sensitive.
        /// </summary>
        public override void SK_ResponsibilityForPayment_03_06_05(IMessages messages,
            IFieldEdit institutionNumber, IFieldEdit responsibilityForPayment, IFieldEdit provinceIssuingHCN)
        {
            //DAD3901
            if ((institutionNumber.Left(1) == "7") && //DAD3802
                (responsibilityForPayment.ValidateValue == "01") && //DAD3803
                (provinceIssuingHCN.ValidateValue != "SK")) //DAD3904
                messages.Create("SK03 06 05", institutionNumber, responsibilityForPayment, provinceIssuingHCN);
            else
                messages.AddNotApplicableMessageKey("SK03 06 05");
        }

        public override void SK_Ancillary_03_11_16(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit ancillary, IFieldEdit diagnosisType, IFieldEdit diagnosisCode)
        {
            //DAD5501
            if (institutionNumber.Left(1) == "7") //DAD5302
            {
                // These diagnosis types bring a diagnosis under this edit. The lookup is exact, so
                // lower-case "m", "w", "x" or "y" do not match.
                var vDiagValidList = new HashSet<string> { "M",  //DAD5401
                    "1",//DAD5402
                    "2",//DAD5403
                    "6",//DAD5404
                    "W",//DAD5405
                    "X",//DAD5406
                    "Y"}; //DAD5407

                // A message needs an empty ancillary field, a diagnosis type from the set, and a
                // diagnosis code starting with "F". For example, type "1" with code "F32" and no
                // ancillary value creates a message.
                if ((ancillary.ValidateValue.Length == 0) && (vDiagValidList.Contains(diagnosisType.ValidateValue)) && //DAD5703
                    (diagnosisCode.Left(1) == "F")) //DAD5801
                    messages.Create("SK03 11 16", institutionNumber, ancillary, diagnosisType, diagnosisCode);
                else
                    messages.AddNotApplicableMessageKey("SK03 11 16");
            }
            else
                messages.AddNotApplicableMessageKey("SK03 11 16");
        }

        /// <summary>
        /// Each ancillary value is range-checked only when it is non-empty, so empty fields never
        /// trigger this edit.
        /// </summary>
        public override void SK_Ancillary_03_14_05(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit ancillary14, IFieldEdit ancillary15)
        {
            //DAD6502 & DAD6503
            if (institutionNumber.Left(1) == "7") //DAD6209
            {
                int vCheck = cCommonMethods.ParseInteger(ancillary14.ValidateValue);
                int vCheck2 = cCommonMethods.ParseInteger(ancillary15.ValidateValue);
                // Either field alone can fail. For example, ancillary14 "150" is above 99 and
                // creates a message even when ancillary15 is "5".
                if (((ancillary14.ValidateValue.Length != 0) && ((vCheck < 0) || (vCheck > 99))) ||//DAD6501 
                    ((ancillary15.ValidateValue.Length != 0) && ((vCheck2 < 0) || (vCheck2 > 99))))//DAD6502
                    messages.Create("SK03 14 05", institutionNumber, ancillary14, ancillary15);
                else
                    messages.AddNotApplicableMessageKey("SK03 14 05");
            }
            else
                messages.AddNotApplicableMessageKey("SK03 14 05");
        }

        /// <summary>
        /// Flags a record where ancillary 14 and 15 are both filled while 12 and 13 are both empty.
        /// If any one of the four tests fails, the edit is not applicable.
        /// </summary>
        public override void SK_Ancillary_03_12_16(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit ancillary12, IFieldEdit ancillary13, IFieldEdit ancillary14, IFieldEdit ancillary15)
        {
            //DAD6701
            if (institutionNumber.Left(1) == "7") //DAD6201
            {
                if ((ancillary14.ValidateValue.Length != 0) && //DAD6601
                    (ancillary15.ValidateValue.Length != 0) && //DAD6602
                    (ancillary12.ValidateValue.Length == 0) && //DAD6701
                    (ancillary13.ValidateValue.Length == 0)) //DAD6702
                    messages.Create("SK03 12 16", institutionNumber, ancillary12, ancillary13, ancillary14, ancillary15);
                else
                    messages.AddNotApplicableMessageKey("SK03 12 16");
            }
            else
                messages.AddNotApplicableMessageKey("SK03 12 16");
        }

        /// <summary>
        /// Mirror image of the previous edit: it flags 14 and 15 both empty while 12 and 13 are
        /// both filled. The same four fields are passed to the message, so the two edits can never
        /// both fire for one record.
        /// </summary>
        public override void SK_Ancillary_03_14_16(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit ancillary12, IFieldEdit ancillary13, IFieldEdit ancillary14, IFieldEdit ancillary15)
        {
            //DAD6801
            if (institutionNumber.Left(1) == "7") //DAD6306
            {
                if ((ancillary14.ValidateValue.Length == 0) && //DAD6801
                    (ancillary15.ValidateValue.Length == 0) && //DAD6802
                    (ancillary12.ValidateValue.Length != 0) && //DAD6603
                    (ancillary13.ValidateValue.Length != 0)) //DAD6604
                    messages.Create("SK03 14 16", institutionNumber, ancillary12, ancillary13, ancillary14, ancillary15);
                else
                    messages.AddNotApplicableMessageKey("SK03 14 16");
            }
            else
                messages.AddNotApplicableMessageKey("SK03 14 16");
        }

        #endregion
    }
}
