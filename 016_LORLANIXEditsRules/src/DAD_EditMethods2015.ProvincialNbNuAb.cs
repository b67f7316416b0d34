/*
 * Runs the 2015 edit rules for three institution-number prefixes ("3", "V" and "8"), overriding
 * the rule methods of DAD_EditMethods2014. Each rule reads the ValidateValue of the fields passed
 * in and reports its outcome on the shared IMessages: Create with the rule key and the fields
 * involved when the rule fires, or AddNotApplicableMessageKey with the same key when it does not.
 * Each rule test shown here ends in exactly one of those two calls. Rules over repeated
 * occurrences have a public entry that chooses the occurrence or occurrences to test. A private
 * Check helper tests one occurrence and returns whether it raised a message, so the entry can stop
 * at the first hit.
 */
namespace LORLANIX.EditsRules;

using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

public partial class DAD_EditMethods2015: DAD_EditMethods2014
{
    /// <inheritdoc/>
    public override void NB_Anaesthetist_11_11_16(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> episodeStartDates, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> interventionOOHIndicators, List<IFieldEdit> anaestheticTechniques, List<IFieldEdit> interventionCodes, List<IFieldEdit> anaesthetist)
    {
        // A positive occurrenceNumber is 1-based, so occurrence 3 reads index 2 of every list. All
        // lists must be aligned by occurrence and hold at least that many entries. A negative
        // number matches neither branch and records nothing.
        if (occurrenceNumber > 0)
        {
            this.CheckNB_Anaesthetist_11_11_16(messages, institutionNumber, episodeStartDates[occurrenceNumber - 1], interventionAttributeStatuses[occurrenceNumber - 1], interventionOOHIndicators[occurrenceNumber - 1], anaestheticTechniques[occurrenceNumber - 1], interventionCodes[occurrenceNumber - 1], anaesthetist[occurrenceNumber - 1]);
        }
        else if (occurrenceNumber == 0)
        {
            // Zero means every occurrence is tested. episodeStartDates drives the loop, and each
            // field's own OccurrenceNumber indexes the other lists, so those numbers must be
            // 1-based positions within the lists.
            foreach (var field in episodeStartDates)
            {
                // The loop stops at the first occurrence that raises a message, so at most one
                // NB11 11 16 message is created per call. Each occurrence tested before it adds a
                // not-applicable key. An empty list tests nothing and records nothing.
                if (this.CheckNB_Anaesthetist_11_11_16(messages, institutionNumber, field, interventionAttributeStatuses[field.OccurrenceNumber - 1], interventionOOHIndicators[field.OccurrenceNumber - 1], anaestheticTechniques[field.OccurrenceNumber - 1], interventionCodes[field.OccurrenceNumber - 1], anaesthetist[field.OccurrenceNumber - 1]))
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Tests one intervention occurrence. It returns true after creating the message so the
    /// all-occurrences loop can stop, and false after recording the not-applicable key.
    /// </summary>
    private bool CheckNB_Anaesthetist_11_11_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit episodeStartDate, IFieldEdit interventionAttributeStatus, IFieldEdit interventionOOHIndicator, IFieldEdit anaestheticTechnique, IFieldEdit interventionCode, IFieldEdit anaesthetist)
    {
        // The set is matched against the exact anaesthetic technique value with ordinal,
        // case-sensitive comparison, so "u" is not treated like "U".
        var dependenciesFAEth = new HashSet<string>
        {
            "5", "7", "8", "9", "U",
        };

        // The message needs every condition at once: an institution starting with "3", an episode
        // start date present, an attribute status not starting with "A", an out-of-hospital
        // indicator and an intervention code that are not "Y" or "CANCELLED" (case-insensitively),
        // a technique outside the set, and no anaesthetist. For example, technique "2" with an
        // empty anaesthetist fires, while technique "5" does not.
        if (institutionNumber.Left(1) == "3" &&
            episodeStartDate.ValidateValue.Length > 0 &&
            interventionAttributeStatus.Left(1) != "A" &&
            interventionOOHIndicator.ValidateValue.ToUpper() != "Y" &&
            interventionCode.ValidateValue.ToUpper() != "CANCELLED" &&
            !dependenciesFAEth.Contains(anaestheticTechnique.ValidateValue) &&
            anaesthetist.ValidateValue.Length == 0)
        {
            // All seven fields are passed so that the message can refer to each value that took
            // part in the decision.
            messages.Create("NB11 11 16", institutionNumber, episodeStartDate, interventionAttributeStatus, interventionOOHIndicator, interventionCode, anaestheticTechnique, anaesthetist);
            return true;
        }

        // Reached whenever any single condition above fails, including for institutions that do
        // not start with "3".
        messages.AddNotApplicableMessageKey("NB11 11 16");
        return false;
    }

    /// <inheritdoc/>
    public override void NB_SpecialCareUnit_13_02_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> specialCareUnits)
    {
        // Same occurrence selection as the anaesthetist rule. Here the only list is
        // specialCareUnits, so in the loop below each field is passed directly without any index
        // lookup.
        if (occurrenceNumber > 0)
        {
            this.CheckNB_SpecialCareUnit_13_02_05(messages, institutionNumber, specialCareUnits[occurrenceNumber - 1]);
        }
        else if (occurrenceNumber == 0)
        {
            // Stops at the first unit that raises NB13 02 05. Units tested before it each record
            // the not-applicable key.
            foreach (var field in specialCareUnits)
            {
                if (this.CheckNB_SpecialCareUnit_13_02_05(messages, institutionNumber, field))
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Fires for a non-empty special care unit code that is not in the accepted set. An empty code
    /// is never reported by this rule.
    /// </summary>
    private bool CheckNB_SpecialCareUnit_13_02_05(IMessages messages, IFieldEdit institutionNumber, IFieldEdit specialCareUnit)
    {
        // Membership is an exact string match, so "30" is accepted but " 30" or "030" is not.
        var dependenciesFDyqM = new HashSet<string>
        {
            "30", "35", "40", "45", "50", "51", "52", "53", "60", "70", "90", "93", "95", "98", "99",
        };

        // Example: unit "31" under institution "3xxxx" is non-empty and not in the set, so the
        // message is created. Unit "35" is in the set and records not-applicable.
        if (institutionNumber.Left(1) == "3" &&
            specialCareUnit.ValidateValue.Length > 0 &&
            !dependenciesFDyqM.Contains(specialCareUnit.ValidateValue))
        {
            messages.Create("NB13 02 05", institutionNumber, specialCareUnit);
            return true;
        }

        // Covers institutions that do not start with "3", empty unit codes and codes in the set.
        messages.AddNotApplicableMessageKey("NB13 02 05");
        return false;
    }

    /// <inheritdoc/>
    public override void NB_DeliveryTime_18_07_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit deliveryTime)
    {
        // The message is raised when the delivery time is not unknown. Under care level "3" a
        // known time is what gets reported, while a time that IsTimeUnknown accepts records
        // not-applicable.
        if (institutionNumber.Left(1) == "3" &&
            reproductiveCareLevel == "3" &&
            !cCommonMethods.IsTimeUnknown(deliveryTime.ValidateValue))
        {
            messages.Create("NB18 07 05", institutionNumber, deliveryTime);
        }
        else
        {
            messages.AddNotApplicableMessageKey("NB18 07 05");
        }
    }

    /// <inheritdoc/>
    public override void NB_PreviousTermDeliveries_18_01_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
    {
        // The count is parsed before the care level is checked. The parsed value is only used when
        // the level is "4".
        if (institutionNumber.Left(1) == "3")
        {
            var pTD = cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue);

            if (reproductiveCareLevel == "4")
            {
                // IsNumber is tested first, so a non-numeric value is reported whatever
                // ParseInteger returned. Numeric values pass when they fall within 0 to 20 or
                // equal 99. For example, 21 and -1 are reported, while 0, 20 and 99 are not.
                if (!cCommonMethods.IsNumber(previousTermDeliveries.ValidateValue) ||
                    (pTD is < 0 or > 20 && pTD is not 99))
                {
                    messages.Create("NB18 01 05B", institutionNumber, previousTermDeliveries);
                    return;
                }
            }
        }

        // Also reached for level-"4" records whose count is valid, and for every other care level.
        messages.AddNotApplicableMessageKey("NB18 01 05B");
    }

    /// <inheritdoc/>
    public override void NB_PreviousPreTermDeliveries_18_02_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
    {
        // Same structure and accepted range (0 to 20, or 99) as NB18 01 05B, applied to the
        // pre-term delivery count under care level "4".
        if (institutionNumber.Left(1) == "3")
        {
            var pTD = cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue);

            if (reproductiveCareLevel == "4")
            {
                if (!cCommonMethods.IsNumber(previousPreTermDeliveries.ValidateValue) ||
                    (pTD is < 0 or > 20 && pTD is not 99))
                {
                    messages.Create("NB18 02 05B", institutionNumber, previousPreTermDeliveries);
                    return;
                }
            }
        }

        messages.AddNotApplicableMessageKey("NB18 02 05B");
    }

    /// <inheritdoc/>
    public override void NB_PreviousSpontaneousAbortions_18_03_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
    {
        // Same check for spontaneous abortions: care level "4", a numeric value, and 0 to 20 or 99
        // accepted.
        if (institutionNumber.Left(1) == "3")
        {
            var pSA = cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue);

            if (reproductiveCareLevel == "4")
            {
                if (!cCommonMethods.IsNumber(previousSpontaneousAbortions.ValidateValue) ||
                    (pSA is < 0 or > 20 && pSA is not 99))
                {
                    messages.Create("NB18 03 05B", institutionNumber, previousSpontaneousAbortions);
                    return;
                }
            }
        }

        messages.AddNotApplicableMessageKey("NB18 03 05B");
    }

    /// <inheritdoc/>
    public override void NB_PreviousTherapeuticAbortions_18_04_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions)
    {
        // Same check for therapeutic abortions under institution prefix "3" and care level "4".
        if (institutionNumber.Left(1) == "3")
        {
            var pTA = cCommonMethods.ParseInteger(previosuTherapeuticAbortions.ValidateValue);

            if (reproductiveCareLevel == "4")
            {
                if (!cCommonMethods.IsNumber(previosuTherapeuticAbortions.ValidateValue) ||
                    (pTA is < 0 or > 20 && pTA is not 99))
                {
                    messages.Create("NB18 04 05B", institutionNumber, previosuTherapeuticAbortions);
                    return;
                }
            }
        }

        messages.AddNotApplicableMessageKey("NB18 04 05B");
    }

    /// <inheritdoc/>
    public override void NB_GestationalAge_18_06_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit gestationalAge)
    {
        // Gestational age under care level "4" accepts 1 to 45 or 99. Zero is reported here,
        // whereas the count rules above accept it.
        if (institutionNumber.Left(1) == "3")
        {
            var gA = cCommonMethods.ParseInteger(gestationalAge.ValidateValue);

            if (reproductiveCareLevel == "4")
            {
                // Unlike the count rules, IsNumber is not consulted, so the outcome for
                // non-numeric text depends only on what ParseInteger returns for it. For example,
                // 46 is reported while 40 and 99 pass.
                if (gA is < 1 or > 45 &&
                    gA is not 99)
                {
                    messages.Create("NB18 06 05", institutionNumber, gestationalAge);
                    return;
                }
            }
        }

        messages.AddNotApplicableMessageKey("NB18 06 05");
    }

    /// <inheritdoc/>
    public override void NU_ResidenceCode_03_03_05(IMessages messages, IFieldEdit institutionNumber, IFieldEdit residenceCode)
    {
        // Residence codes are only tested for institution numbers starting with "V".
        if (institutionNumber.Left(1) == "V")
        {
            var rC = cCommonMethods.ParseInteger(residenceCode.ValidateValue);

            // Each "is < a or > b" clause is true when the code lies outside a to b. The message
            // needs the code to be outside every accepted range (0–70, 72–74, 76–77, 701–712,
            // 7051–7056, 7110–7111) and not 80. For example, 71 is outside every range and is
            // reported, 703 falls in 701–712 and passes, and 75 is reported.
            if (rC is < 0 or > 70 &&
                rC is < 72 or > 74 &&
                rC is < 76 or > 77 &&
                rC is < 701 or > 712 &&
                rC is < 7051 or > 7056 &&
                rC is < 7110 or > 7111 &&
                rC is not 80)
            {
                messages.Create("NU03 03 05", institutionNumber, residenceCode);
            }
            else
            {
                messages.AddNotApplicableMessageKey("NU03 03 05");
            }
        }
        else
        {
            messages.AddNotApplicableMessageKey("NU03 03 05");
        }
    }

    /// <inheritdoc/>
    public override void NU_ResidenceCode_03_03_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit residenceCode)
    {
        // Fires only when the residence code is empty for a "V" institution. Its content is judged
        // by NU03 03 05 above.
        if (institutionNumber.Left(1) == "V" &&
            residenceCode.ValidateValue.Length == 0)
        {
            messages.Create("NU03 03 16", institutionNumber, residenceCode);
        }
        else
        {
            messages.AddNotApplicableMessageKey("NU03 03 16");
        }
    }

    /// <inheritdoc/>
    public override void NU_InterventionProviderNumber_11_06_54(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> episodeStartDates, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> interventionOOHIndicators, List<IFieldEdit> interventionPreAdmitFlags, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionProviderNumbers, List<IFieldEdit> interventionProviderServices)
    {
        // Same 1-based occurrence selection as the anaesthetist rule, across seven aligned lists
        // keyed by occurrence number.
        if (occurrenceNumber > 0)
        {
            this.CheckNU_InterventionProviderNumber_11_06_54(messages, institutionNumber, episodeStartDates[occurrenceNumber - 1], interventionAttributeStatuses[occurrenceNumber - 1], interventionOOHIndicators[occurrenceNumber - 1], interventionPreAdmitFlags[occurrenceNumber - 1], interventionCodes[occurrenceNumber - 1], interventionProviderNumbers[occurrenceNumber - 1], interventionProviderServices[occurrenceNumber - 1]);
        }
        else if (occurrenceNumber == 0)
        {
            // Loops in the order of the episodeStartDates list and stops after the first
            // occurrence that raises NU11 06 54.
            foreach (var field in episodeStartDates)
            {
                if (this.CheckNU_InterventionProviderNumber_11_06_54(messages, institutionNumber, field, interventionAttributeStatuses[field.OccurrenceNumber - 1], interventionOOHIndicators[field.OccurrenceNumber - 1], interventionPreAdmitFlags[field.OccurrenceNumber - 1], interventionCodes[field.OccurrenceNumber - 1], interventionProviderNumbers[field.OccurrenceNumber - 1], interventionProviderServices[field.OccurrenceNumber - 1]))
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Tests one intervention occurrence and returns whether the message was created.
    /// </summary>
    private bool CheckNU_InterventionProviderNumber_11_06_54(IMessages messages, IFieldEdit institutionNumber, IFieldEdit episodeStartDate, IFieldEdit interventionAttributeStatus, IFieldEdit interventionOOHIndicator, IFieldEdit interventionPreAdmitFlag, IFieldEdit interventionCode, IFieldEdit interventionProviderNumber, IFieldEdit interventionProviderService)
    {
        // Same exclusions as the anaesthetist rule, plus a pre-admit flag that must not be "Y".
        // The rule fires if either the provider number or the provider service is empty. For
        // example, a number present with an empty service still fires.
        if (institutionNumber.Left(1) == "V" &&
            episodeStartDate.ValidateValue.Length > 0 &&
            interventionAttributeStatus.Left(1) != "A" &&
            interventionOOHIndicator.ValidateValue.ToUpper() != "Y" &&
            interventionPreAdmitFlag.ValidateValue.ToUpper() != "Y" &&
            interventionCode.ValidateValue.ToUpper() != "CANCELLED" &&
            (interventionProviderNumber.ValidateValue.Length == 0 || interventionProviderService.ValidateValue.Length == 0))
        {
            messages.Create("NU11 06 54", institutionNumber, episodeStartDate, interventionAttributeStatus, interventionOOHIndicator, interventionPreAdmitFlag, interventionCode, interventionProviderNumber, interventionProviderService);
            return true;
        }

        messages.AddNotApplicableMessageKey("NU11 06 54");
        return false;
    }

    /// <inheritdoc/>
    public override void NU_PreviousTermDeliveries_18_01_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
    {
        // The NU "A" count rules match the NB "B" rules, except that they use the "V" prefix and
        // care level "3".
        if (institutionNumber.Left(1) == "V")
        {
            var pTD = cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue);

            if (reproductiveCareLevel == "3")
            {
                // Accepts numeric values from 0 to 20, or 99. For example, "abc" fails IsNumber
                // and is reported, and 25 is reported.
                if (!cCommonMethods.IsNumber(previousTermDeliveries.ValidateValue) ||
                    (pTD is < 0 or > 20 && pTD is not 99))
                {
                    messages.Create("NU18 01 05A", institutionNumber, previousTermDeliveries);
                    return;
                }
            }
        }

        // Reached for valid counts, other care levels and institutions that do not start with "V".
        messages.AddNotApplicableMessageKey("NU18 01 05A");
    }

    /// <inheritdoc/>
    public override void NU_PreviousPreTermDeliveries_18_02_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
    {
        // Same care-level-"3" range check, applied to pre-term deliveries.
        if (institutionNumber.Left(1) == "V")
        {
            var pPTD = cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue);

            if (reproductiveCareLevel == "3")
            {
                if (!cCommonMethods.IsNumber(previousPreTermDeliveries.ValidateValue) ||
                    (pPTD is < 0 or > 20 && pPTD is not 99))
                {
                    messages.Create("NU18 02 05A", institutionNumber, previousPreTermDeliveries);
                    return;
                }
            }
        }

        messages.AddNotApplicableMessageKey("NU18 02 05A");
    }

    /// <inheritdoc/>
    public override void NU_PreviousSpontaneousAbortions_18_03_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
    {
        // Same care-level-"3" range check, applied to spontaneous abortions.
        if (institutionNumber.Left(1) == "V")
        {
            var pSA = cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue);

            if (reproductiveCareLevel == "3")
            {
                if (!cCommonMethods.IsNumber(previousSpontaneousAbortions.ValidateValue) ||
                    (pSA is < 0 or > 20 && pSA is not 99))
                {
                    messages.Create("NU18 03 05A", institutionNumber, previousSpontaneousAbortions);
                    return;
                }
            }
        }

        messages.AddNotApplicableMessageKey("NU18 03 05A");
    }

    /// <inheritdoc/>
    public override void NU_PreviousTherapeuticAbortions_18_04_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions)
    {
        // Same care-level-"3" range check, applied to therapeutic abortions.
        if (institutionNumber.Left(1) == "V")
        {
            var pTA = cCommonMethods.ParseInteger(previosuTherapeuticAbortions.ValidateValue);

            if (reproductiveCareLevel == "3")
            {
                if (!cCommonMethods.IsNumber(previosuTherapeuticAbortions.ValidateValue) ||
                    (pTA is < 0 or > 20 && pTA is not 99))
                {
                    messages.Create("NU18 04 05A", institutionNumber, previosuTherapeuticAbortions);
                    return;
                }
            }
        }

        messages.AddNotApplicableMessageKey("NU18 04 05A");
    }

    /// <inheritdoc/>
    public override void NU_PreviousLiveBirths_18_05_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousLiveBirths)
    {
        // Same care-level-"3" range check for previous live births. This rule has no level-"4"
        // counterpart here.
        if (institutionNumber.Left(1) == "V")
        {
            var pLB = cCommonMethods.ParseInteger(previousLiveBirths.ValidateValue);

            if (reproductiveCareLevel == "3")
            {
                if (!cCommonMethods.IsNumber(previousLiveBirths.ValidateValue) ||
                    (pLB is < 0 or > 20 && pLB is not 99))
                {
                    messages.Create("NU18 05 05", institutionNumber, previousLiveBirths);
                    return;
                }
            }
        }

        messages.AddNotApplicableMessageKey("NU18 05 05");
    }

    /// <inheritdoc/>
    public override void NU_DeliveryTime_18_07_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit deliveryTime)
    {
        // As with NB18 07 05, a delivery time that is known under care level "3" is what gets
        // reported.
        if (institutionNumber.Left(1) == "V" &&
            reproductiveCareLevel == "3" &&
            !cCommonMethods.IsTimeUnknown(deliveryTime.ValidateValue))
        {
            messages.Create("NU18 07 05", institutionNumber, deliveryTime);
        }
        else
        {
            messages.AddNotApplicableMessageKey("NU18 07 05");
        }
    }

    /// <inheritdoc/>
    public override void NU_PreviousPreTermDeliveries_18_02_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
    {
        // The NU "B" count rules repeat the "A" rules with care level "4" in place of "3".
        if (institutionNumber.Left(1) == "V")
        {
            var pPTD = cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue);

            if (reproductiveCareLevel == "4")
            {
                if (!cCommonMethods.IsNumber(previousPreTermDeliveries.ValidateValue) ||
                    (pPTD is < 0 or > 20 && pPTD is not 99))
                {
                    messages.Create("NU18 02 05B", institutionNumber, previousPreTermDeliveries);
                    return;
                }
            }
        }

        messages.AddNotApplicableMessageKey("NU18 02 05B");
    }

    /// <inheritdoc/>
    public override void NU_PreviousSpontaneousAbortions_18_03_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
    {
        // Care level "4" check for spontaneous abortions: numeric, and 0 to 20 or 99.
        if (institutionNumber.Left(1) == "V")
        {
            var pSA = cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue);

            if (reproductiveCareLevel == "4")
            {
                if (!cCommonMethods.IsNumber(previousSpontaneousAbortions.ValidateValue) ||
                    (pSA is < 0 or > 20 && pSA is not 99))
                {
                    messages.Create("NU18 03 05B", institutionNumber, previousSpontaneousAbortions);
                    return;
                }
            }
        }

        messages.AddNotApplicableMessageKey("NU18 03 05B");
    }

    /// <inheritdoc/>
    public override void NU_PreviousTherapeuticAbortions_18_04_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions)
    {
        // Care level "4" check for therapeutic abortions: numeric, and 0 to 20 or 99.
        if (institutionNumber.Left(1) == "V")
        {
            var pTA = cCommonMethods.ParseInteger(previosuTherapeuticAbortions.ValidateValue);

            if (reproductiveCareLevel == "4")
            {
                if (!cCommonMethods.IsNumber(previosuTherapeuticAbortions.ValidateValue) ||
                    (pTA is < 0 or > 20 && pTA is not 99))
                {
                    messages.Create("NU18 04 05B", institutionNumber, previosuTherapeuticAbortions);
                    return;
                }
            }
        }

        messages.AddNotApplicableMessageKey("NU18 04 05B");
    }

    /// <inheritdoc/>
    public override void NU_GestationalAge_18_06_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit gestationalAge)
    {
        // Gestational age for "V" institutions under care level "4". It accepts 1 to 45 or 99 and
        // has no IsNumber test.
        if (institutionNumber.Left(1) == "V")
        {
            var gA = cCommonMethods.ParseInteger(gestationalAge.ValidateValue);

            if (reproductiveCareLevel == "4")
            {
                // For example, 0 or 50 is reported, while 1, 45 and 99 pass.
                if (gA is < 1 or > 45 &&
                    gA is not 99)
                {
                    messages.Create("NU18 06 05", institutionNumber, gestationalAge);
                    return;
                }
            }
        }

        messages.AddNotApplicableMessageKey("NU18 06 05");
    }

    /// <inheritdoc/>
    public override void AB_ResidenceCode_03_03_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit residenceCode, string institutionType)
    {
        // The AB rules gate on institution numbers starting with "8". This one also requires
        // institution type "1" and fires when the residence code is empty.
        if (institutionNumber.Left(1) == "8" &&
            residenceCode.ValidateValue.Length == 0 &&
            institutionType == "1")
        {
            messages.Create("AB03 03 16", institutionNumber, residenceCode);
        }
        else
        {
            messages.AddNotApplicableMessageKey("AB03 03 16");
        }
    }

    /// <inheritdoc/>
    public override void AB_Ancillary_03_20_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary20)
    {
        // Fires when ancillary field 20 is empty for any "8" institution, whatever its type.
        if (institutionNumber.Left(1) == "8" &&
            ancillary20.ValidateValue.Length == 0)
        {
            messages.Create("AB03 20 08", institutionNumber, ancillary20);
        }
        else
        {
            messages.AddNotApplicableMessageKey("AB03 20 08");
        }
    }

    /// <inheritdoc/>
    public override void AB_Ancillary_03_11_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary11, IFieldEdit ancillary12, IFieldEdit ancillary13, IFieldEdit ancillary14, IFieldEdit ancillary15, IFieldEdit ancillary16, IFieldEdit ancillary17, IFieldEdit ancillary18, IFieldEdit ancillary19)
    {
        // Fires if any one of ancillary fields 11 to 19 holds a value. Only when all nine are
        // empty does it record not-applicable.
        if (institutionNumber.Left(1) == "8")
        {
            // The conditions short-circuit at the first non-empty field, but the message still
            // passes all nine fields.
            if (ancillary11.ValidateValue.Length > 0 ||
                ancillary12.ValidateValue.Length > 0 ||
                ancillary13.ValidateValue.Length > 0 ||
                ancillary14.ValidateValue.Length > 0 ||
                ancillary15.ValidateValue.Length > 0 ||
                ancillary16.ValidateValue.Length > 0 ||
                ancillary17.ValidateValue.Length > 0 ||
                ancillary18.ValidateValue.Length > 0 ||
                ancillary19.ValidateValue.Length > 0)
            {
                messages.Create("AB03 11 08", institutionNumber, ancillary11, ancillary12, ancillary13, ancillary14, ancillary15, ancillary16, ancillary17, ancillary18, ancillary19);
                return;
            }
        }

        messages.AddNotApplicableMessageKey("AB03 11 08");
    }

    /// <inheritdoc/>
    public override void AB_Ancillary_03_21_05(IMessages messages, IFieldEdit institutionNumber, string institutionType, IFieldEdit ancillary21)
    {
        // An exact-match list of full institution numbers, compared against the whole
        // ValidateValue rather than its first character.
        var dependenciesMoMrQ = new HashSet<string>
        {
            "80148", "80020", "80016", "80042", "80041", "80043", "80044", "80071", "80079", "80117", "80092", "80099", "80056", "80576"
        };

        if (institutionNumber.Left(1) == "8")
        {
            // Institution type "5" fires regardless of ancillary 21. Otherwise, a listed
            // institution fires only when ancillary 21 is non-empty and not "1", "2" or "3". For
            // example, a listed institution with "4" is reported, while one with an empty value is
            // not.
            if (institutionType == "5" || (dependenciesMoMrQ.Contains(institutionNumber.ValidateValue) && ancillary21.ValidateValue.Length != 0 && ancillary21.ValidateValue != "1" && ancillary21.ValidateValue != "2" && ancillary21.ValidateValue != "3"))
            {
                messages.Create("AB03 21 05", institutionNumber);
                return;
            }
        }

        messages.AddNotApplicableMessageKey("AB03 21 05");
    }

    /// <inheritdoc/>
    public override void AB_Ancillary_03_21_08(IMessages messages, IFieldEdit institutionNumber, string institutionType, IFieldEdit ancillary21)
    {
        // The same institution list as AB03 21 05, declared again for this rule.
        var dependenciesKukAZ = new HashSet<string>
        {
            "80148", "80020", "80016", "80042", "80041", "80043", "80044", "80071", "80079", "80117", "80092", "80099", "80056", "80576"
        };

        // Complements AB03 21 05: an institution whose type is not "5" and that is not in the list
        // fires whenever ancillary 21 holds any value.
        if (institutionNumber.Left(1) == "8" && institutionType != "5" && !dependenciesKukAZ.Contains(institutionNumber.ValidateValue) && ancillary21.ValidateValue.Length != 0)
        {
            messages.Create("AB03 21 08", institutionNumber);
            return;
        }

        messages.AddNotApplicableMessageKey("AB03 21 08");
    }

    /// <inheritdoc/>
    public override void AB_Ancillary_03_22_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary22, IFieldEdit ancillary23, IFieldEdit ancillary24, IFieldEdit ancillary25, IFieldEdit ancillary26, IFieldEdit ancillary27)
    {
        // Fires only when all six ancillary fields 22 to 27 are filled. If any one of them is
        // empty, the rule records not-applicable.
        if (institutionNumber.Left(1) == "8" &&
            ancillary22.ValidateValue.Length != 0 &&
            ancillary23.ValidateValue.Length != 0 &&
            ancillary24.ValidateValue.Length != 0 &&
            ancillary25.ValidateValue.Length != 0 &&
            ancillary26.ValidateValue.Length != 0 &&
            ancillary27.ValidateValue.Length != 0)
        {
            messages.Create("AB03 22 08", institutionNumber, ancillary22, ancillary23, ancillary24, ancillary25, ancillary26, ancillary27);
            return;
        }

        messages.AddNotApplicableMessageKey("AB03 22 08");
    }

    /// <inheritdoc/>
    public override void AB_DatePatientLeftED_04_13_16(IMessages messages, IFieldEdit institutionNumber, string institutionType, IFieldEdit datePatientLeftED, IFieldEdit entryCode)
    {
        // Fires for a type "1" institution starting with "8" when the entry code is "E"
        // (case-insensitively) and the date the patient left is empty.
        if (institutionNumber.Left(1) == "8" &&
            institutionType == "1" &&
            entryCode.ValidateValue.ToUpper() == "E" &&
            datePatientLeftED.ValidateValue.Length == 0)
        {
            messages.Create("AB04 13 16", institutionNumber, datePatientLeftED, entryCode);
        }
        else
        {
            messages.AddNotApplicableMessageKey("AB04 13 16");
        }
    }

    /// <inheritdoc/>
    public override void AB_DiagnosisCode_10_02_83(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, IFieldEdit institutionNumber, int ageDays, List<IFieldEdit> diagnosisTypes)
    {
        // Same 1-based occurrence selection as the other multi-occurrence rules, pairing each
        // diagnosis code with the diagnosis type at the same index. The ageDays value is shared by
        // every occurrence.
        if (occurrenceNumber > 0)
        {
            this.CheckAB_DiagnosisCode_10_02_83(messages, diagnosisCodes[occurrenceNumber - 1], institutionNumber, ageDays, diagnosisTypes[occurrenceNumber - 1]);
        }
        else if (occurrenceNumber == 0)
        {
            // Zero walks diagnosisCodes in list order. Each code's OccurrenceNumber must be a
            // valid 1-based index into diagnosisTypes.
            foreach (var field in diagnosisCodes)
            {
                // Stops after the first occurrence for which the check returns true. Later
                // diagnosis codes are not tested.
                if (this.CheckAB_DiagnosisCode_10_02_83(messages, field, institutionNumber, ageDays, diagnosisTypes[field.OccurrenceNumber - 1]))
                {
                    break;
                }
            }
        }
    }
}
