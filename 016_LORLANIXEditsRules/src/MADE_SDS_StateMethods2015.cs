/*
 * Builds per-field state results for a set of form fields. Each override of MADE_StateMethodsBase
 * takes a province code and the current values of related fields, then returns a cStateResult with
 * a fixed "FK…" field key, an occurrence number, Enable and None. The result comes in one of two
 * forms: a four-argument form, or a five-argument form ending in false. Many rules choose the
 * false-ending form only when provinceCode is "MB" and another field value or a base-class
 * patient-service check also matches; otherwise they fall back to the four-argument form.
 * Single-valued fields use occurrence 1, while three void methods near the end add one result per
 * occurrence of a repeating field to a caller-supplied IStateResults. The class declares no
 * fields, so its methods share no state and can be called in any order.
 */
namespace LORLANIX.EditsRules
{
    #region Using Directives

    using LORLANIX.ClassInterfaces;
    using System.Collections.Generic;

    #endregion

    /// <summary>
    /// Every public method here overrides a MADE_StateMethodsBase member. Callers that work through
    /// the base type get these rules once they hold an instance of this class. The patient-service
    /// checks it calls (mental health, delivery, undelivered, newborn, stillborn) come from that
    /// base class.
    /// </summary>
    public class MADE_SDS_StateMethods2015 : MADE_StateMethodsBase
    {
        /// <summary>
        /// Internal, so only code in the same assembly can create an instance. The body is empty
        /// because the class has no fields of its own to set up.
        /// </summary>
        internal MADE_SDS_StateMethods2015()
        {
        }

        /// <summary>
        /// Decided by provinceCode alone. "MB" gives the false-ending FK20602 result, and any other
        /// value, including null or empty, gives the four-argument form. String == is an ordinal,
        /// case-sensitive match, so "mb" or " MB" take the else branch.
        /// </summary>
        public override IStateResult MADE_AbstractType(string provinceCode)
        {
            if (provinceCode == "MB")
            {
                return new cStateResult("FK20602", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK20602", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

        /// <summary>
        /// Both conditions must hold for the false-ending FK20603 result. Because &amp;&amp;
        /// short-circuits, responsiblePayment.ValidateValue is read only when provinceCode is "MB",
        /// but responsiblePayment itself must be non-null in that case. Example: ("MB", "03") gives
        /// the false-ending form, and ("MB", "3") gives the four-argument form, because the
        /// comparison is an exact string match.
        /// </summary>
        public override IStateResult MADE_DeclarationNumber(string provinceCode
                                                            , IFieldEdit responsiblePayment)
        {
            if (provinceCode == "MB" && responsiblePayment.ValidateValue == "03") // MCP {mandatory when} M/D User Manual Exhibit 7.1 CEA-5
            {
                return new cStateResult("FK20603", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK20603", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

        }

        /// <summary>
        /// The result turns on provinceCode and entryCode.ValidateValue. Example: "MB" with entry
        /// code "E" gives the false-ending FK20604 result, while "MB" with "e" or an empty entry
        /// code gives the four-argument form, as does any other province whatever the entry code.
        /// </summary>
        public override IStateResult MADE_ERArrivalDate(string provinceCode
                                                        , IFieldEdit entryCode
                                                        , IFieldEdit institutionNumber
                                                        , string institutionType)
        {
            if (provinceCode == "MB" && entryCode.ValidateValue == "E")
            {
                return new cStateResult("FK20604", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK20604", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

        /// <summary>
        /// Uses the same condition as the arrival-date rule above, with key FK20605. If the
        /// entry-code test changes in either method, change both so that date and time get matching
        /// states for the same record.
        /// </summary>
        public override IStateResult MADE_ERArrivalTime(string provinceCode
                                                        , IFieldEdit entryCode
                                                        , IFieldEdit institutionNumber
                                                        , string insitutionType)
        {
            if (provinceCode == "MB" && entryCode.ValidateValue == "E")
            {
                return new cStateResult("FK20605", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK20605", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

        /// <summary>
        /// For provinces other than "MB", institutionFrom is never read and the four-argument
        /// FK20606 result is returned. For "MB", the switch reads institutionFrom.ValidateValue,
        /// and the default branch reads its Length, so that value must be non-null whenever the
        /// province is "MB".
        /// </summary>
        public override IStateResult MADE_TransferFromFacility(string provinceCode
                                                               , IFieldEdit institutionFrom)
        {
            if (provinceCode == "MB")
            {
                // A switch on a null string matches no case label and goes to default, where the
                // Length read then needs a non-null value.
                switch (institutionFrom.ValidateValue)
                {
                    case "61999":
                    case "62999":
                    case "69899":
                    case "69799":
                    case "69699":
                    case "69599":
                    case "69499":
                    case "69399": // SCPR
                        return new cStateResult("FK20606", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                    default:
                        {
                            if (institutionFrom.ValidateValue.Length > 0)
                            {
                                return new cStateResult("FK20606", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                            }
                            else
                            {
                                return new cStateResult("FK20606", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                            }
                        }
                }
            }
            else
            {
                return new cStateResult("FK20606", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

        }

        /// <summary>
        /// Nested on dispositionCode. For "MB", disposition "01" or "02" leads into the switch on
        /// institutionTo, "03" or "04" returns directly, and any other disposition, including an
        /// empty one, falls back to the four-argument form. Example: ("MB", "05", any institution)
        /// gives the four-argument FK20607 result.
        /// </summary>
        public override IStateResult MADE_TransferToFacility(string provinceCode
                                                             , IFieldEdit dispositionCode
                                                             , IFieldEdit institutionTo)
        {
            if (provinceCode == "MB")
            {
                // Either of the two disposition values selects the institution switch.
                // dispositionCode.ValidateValue is read twice here, and the else branch reads it
                // up to twice more.
                if ((dispositionCode.ValidateValue == "01") || (dispositionCode.ValidateValue == "02"))
                {
                    switch (institutionTo.ValidateValue)
                    {
                        case "61999":
                        case "62999":
                        case "69899":
                        case "69799":
                        case "69699":
                        case "69599":
                        case "69499": // AB add-on to Manitoba facility numbers 
                        case "69399": // SBAS
                            return new cStateResult("FK20607", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                        default:
                            return new cStateResult("FK20607", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                    }
                }
                else
                {
                    // Reached only for "MB" when the disposition was neither "01" nor "02". The
                    // existing comment marks this branch as informational.
                    if ((dispositionCode.ValidateValue == "03") || (dispositionCode.ValidateValue == "04"))
                    {
                        return new cStateResult("FK20607", 1, eFieldEnabled.Enable, eFieldStatus.None, false); // for informational messages only 
                    }
                    else
                    {
                        return new cStateResult("FK20607", 1, eFieldEnabled.Enable, eFieldStatus.None);
                    }
                }
            }
            else
            {
                // Non-"MB" provinces take this return without reading dispositionCode or
                // institutionTo.
                return new cStateResult("FK20607", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

        /// <summary>
        /// Order matters here. The institution test runs before the province test, so a record
        /// whose institutionNumber.Left(2) is not "60", "65" or "66" gets the four-argument FK20608
        /// result even for "MB", and CheckPatientServiceMentalHealth is never called for it.
        /// Example: Left(2) "65", province "MB" and a true mental-health check give the
        /// false-ending form; the same record with the check false gets the four-argument form.
        /// </summary>
        public override IStateResult MADE_Elopements(string provinceCode
                                                     , IFieldEdit admitCategory
                                                     , IFieldEdit institutionNumber
                                                     , List<IFieldEdit> patientServices)
        {
            if ((institutionNumber.Left(2) != "60") && // changed from Facility = 65xxx
                (institutionNumber.Left(2) != "65") && // changed from 6 to missing, to add 65xxx
                (institutionNumber.Left(2) != "66"))
            {
                return new cStateResult("FK20608", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
            else
            {
                // Only "MB" records reach the patient-service check. The inner if has no else, so
                // a false check drops through to the shared return below.
                if (provinceCode == "MB")
                {
                    if (CheckPatientServiceMentalHealth(patientServices))
                    {
                        return new cStateResult("FK20608", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                    }
                }
                // Shared fallback for listed institutions outside "MB" and for "MB" records whose
                // patient services fail the mental-health check.
                return new cStateResult("FK20608", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

        /// <summary>
        /// Follows the same decision order and institution list as the elopements rule, with key
        /// FK20609. When adding or removing an institution value in one of these two methods, check
        /// the other so they stay aligned.
        /// </summary>
        public override IStateResult MADE_LeaveCertificates(string provinceCode
                                                            , IFieldEdit admitCategory
                                                            , IFieldEdit institutionNumber
                                                            , List<IFieldEdit> patientServices)
        {
            if ((institutionNumber.Left(2) != "60") && // changed from Facility = 65xxx
                (institutionNumber.Left(2) != "65") && // changed from 6 to missing, to add 65xxx
                (institutionNumber.Left(2) != "66"))
            {
                return new cStateResult("FK20609", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
            else
            {
                // As in the elopements rule, the mental-health check runs only for "MB" records at
                // a listed institution.
                if (provinceCode == "MB")
                {
                    if (CheckPatientServiceMentalHealth(patientServices))
                    {
                        return new cStateResult("FK20609", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                    }
                }
                return new cStateResult("FK20609", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

        /// <summary>
        /// Only dispositions "07" and "09" under "MB" give the false-ending FK20610 result. The
        /// outer if has no else, so every other case, including "MB" with "08" or another province
        /// with "07", reaches the single fallback return.
        /// </summary>
        public override IStateResult MADE_Autopsy(string provinceCode
                                                  , IFieldEdit dispositionCode)
        {
            if (provinceCode == "MB")
            {
                if ((dispositionCode.ValidateValue == "07") || (dispositionCode.ValidateValue == "09"))
                {
                    return new cStateResult("FK20610", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            return new cStateResult("FK20610", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        public override IStateResult MADE_PrimaryAddress(string provinceCode
                                                         , IFieldEdit responsiblePayment)
        {
            if (provinceCode == "MB" && responsiblePayment.ValidateValue == "03") // MCP {mandatory when} M/D User Manual Exhibit 7.1 CEA-5
            {
                return new cStateResult("FK20704", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK20704", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        public override IStateResult MADE_PrimaryAddress2(string provinceCode
                                                          , IFieldEdit responsiblePayment)
        {
            if (provinceCode == "MB" && responsiblePayment.ValidateValue == "03") // MCP {mandatory when} M/D User Manual Exhibit 7.1 CEA-5
            {
                return new cStateResult("FK20705", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK20705", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// Switches on a bool: case true covers "MB" with responsible payment "03", and default
        /// covers everything else. Within case true, the listed hcnProvince values keep the
        /// four-argument result and any other value, including empty or null, gets the false-ending
        /// one. Example: ("MB", hcn "SK", payment "03") gives the false-ending FK20709 result, and
        /// ("MB", hcn "ON", "03") gives the four-argument form.
        /// </summary>
        public override IStateResult MADE_HealthInsuranceExpiryDate(string provinceCode
                                                                    , IFieldEdit hcnProvince
                                                                    , IFieldEdit responsiblePayment)
        {
            // The && short-circuits, so responsiblePayment is read only for "MB". hcnProvince is
            // read only inside case true.
            switch (provinceCode == "MB" && responsiblePayment.ValidateValue == "03")
            {
                case true:
                    {
                        // SCPR, if HCN_Prov is not MB, AB, BC or ON then "System Populated"
                        switch (hcnProvince.ValidateValue)
                        {
                            case "MB":
                            case "AB":
                            case "BC":
                            case "ON":
                                return new cStateResult("FK20709", 1, eFieldEnabled.Enable, eFieldStatus.None);
                            // A null or empty hcnProvince value matches none of the four labels
                            // and lands here.
                            default:
                                return new cStateResult("FK20709", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                        }
                    }
                default:
                    // Reached for any province other than "MB" and for "MB" with a payment value
                    // other than "03"; hcnProvince is not consulted.
                    return new cStateResult("FK20709", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

        /// <summary>
        /// Tries two base-class checks in order: the delivery check first, then the undelivered
        /// check. Under "MB", either check being true gives the same false-ending FK22002 result,
        /// so the undelivered check runs only when the delivery check returned false. Non-"MB"
        /// records call neither check.
        /// </summary>
        public override IStateResult MADE_AnestheticLabor(string provinceCode
                                                          , List<IFieldEdit> patientServices)
        {
            if (provinceCode == "MB" &&
                CheckPatientServiceObsDelivery(patientServices))
            {
                return new cStateResult("FK22002", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // Reached when the province is not "MB" or when the delivery check failed.
                // provinceCode is tested again because the outer else covers both cases.
                if (provinceCode == "MB" &&
                    CheckPatientServiceObsUnDelivered(patientServices))
                {
                    return new cStateResult("FK22002", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    return new cStateResult("FK22002", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
        }

        /// <summary>
        /// Uses the same two-stage delivery and undelivered test as the anesthetic-labor rule,
        /// keyed FK22003. Example: "MB" with only the undelivered check true still gets the
        /// false-ending form.
        /// </summary>
        public override IStateResult MADE_PrenatalVisitDate(string provinceCode
                                                            , List<IFieldEdit> patientServices)
        {
            if (provinceCode == "MB" &&
                CheckPatientServiceObsDelivery(patientServices))
            {
                return new cStateResult("FK22003", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                if (provinceCode == "MB" &&
                    CheckPatientServiceObsUnDelivered(patientServices))
                {
                    return new cStateResult("FK22003", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    return new cStateResult("FK22003", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
        }

        /// <summary>
        /// Returns the false-ending FK22004 result whatever provinceCode and patientServices hold,
        /// and calls no patient-service check.
        /// </summary>
        public override IStateResult MADE_NumberPrenatalVisits_old(string provinceCode
                                                               , List<IFieldEdit> patientServices)
        {
            return new cStateResult("FK22004", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Unlike the prenatal-visit-date rule, only the delivery check counts here. An "MB" record
        /// that passes only the undelivered check gets the four-argument FK22005 result.
        /// </summary>
        public override IStateResult MADE_NumberPrenatalVisits(string provinceCode
                                                               , List<IFieldEdit> patientServices)
        {
            if (provinceCode == "MB" &&
                CheckPatientServiceObsDelivery(patientServices))
            {
                return new cStateResult("FK22005", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK22005", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

        /// <summary>
        /// Accepts either delivery or undelivered records under "MB", like the anesthetic-labor
        /// rule, with key FK22006.
        /// </summary>
        public override IStateResult MADE_Gravida(string provinceCode
                                                  , List<IFieldEdit> patientServices)
        {
            if (provinceCode == "MB" &&
                CheckPatientServiceObsDelivery(patientServices))
            {
                return new cStateResult("FK22006", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // Second chance for "MB" records whose delivery check failed. The undelivered
                // check is called only after that failure.
                if (provinceCode == "MB" &&
                    CheckPatientServiceObsUnDelivered(patientServices))
                {
                    return new cStateResult("FK22006", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    return new cStateResult("FK22006", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
        }

        /// <summary>
        /// Same two-stage test as the gravida rule, keyed FK22007. The two rules give identical
        /// states for any given record.
        /// </summary>
        public override IStateResult MADE_Para(string provinceCode
                                               , List<IFieldEdit> patientServices)
        {
            if (provinceCode == "MB" &&
                CheckPatientServiceObsDelivery(patientServices))
            {
                return new cStateResult("FK22007", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                if (provinceCode == "MB" &&
                    CheckPatientServiceObsUnDelivered(patientServices))
                {
                    return new cStateResult("FK22007", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    return new cStateResult("FK22007", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
        }

        /// <summary>
        /// Delivery only. "MB" records that pass just the undelivered check fall to the
        /// four-argument FK22008 result.
        /// </summary>
        public override IStateResult MADE_Weight(string provinceCode
                                                 , List<IFieldEdit> patientServices)
        {
            if (provinceCode == "MB" &&
                CheckPatientServiceObsDelivery(patientServices))
            {
                return new cStateResult("FK22008", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK22008", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

        /// <summary>
        /// Delivery-only test, keyed FK22009. Non-"MB" provinces skip the patient-service check
        /// because of the short-circuit.
        /// </summary>
        public override IStateResult MADE_Education(string provinceCode
                                                    , List<IFieldEdit> patientServices)
        {
            if (provinceCode == "MB" &&
                CheckPatientServiceObsDelivery(patientServices))
            {
                return new cStateResult("FK22009", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK22009", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

        /// <summary>
        /// Delivery-only test keyed FK22010. The outcome does not depend on the
        /// smoking-during-pregnancy value; only the quit-date rule below reads a field value.
        /// </summary>
        public override IStateResult MADE_SmokingPerDay(string provinceCode
                                                        , List<IFieldEdit> patientServices)
        {
            if (provinceCode == "MB" &&
                CheckPatientServiceObsDelivery(patientServices))
            {
                return new cStateResult("FK22010", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK22010", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

        /// <summary>
        /// Delivery-only test keyed FK22023, with the same outcome for a given record as the
        /// smoking-per-day rule above.
        /// </summary>
        public override IStateResult MADE_SmokingDuringPregnancy(string provinceCode
                                                                , List<IFieldEdit> patientServices)
        {
            if (provinceCode == "MB" &&
                CheckPatientServiceObsDelivery(patientServices))
            {
                return new cStateResult("FK22023", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK22023", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

        /// <summary>
        /// Three conditions joined with &amp;&amp;, evaluated left to right. The patient-service
        /// check runs only for "MB", and smokingPregnancy is read only when that check passes.
        /// Example: "MB", delivery true and smokingPregnancy "Q" give the false-ending FK22011
        /// result; the same record with "q" or "Y" gets the four-argument form.
        /// </summary>
        public override IStateResult MADE_SmokingQuitDate(string provinceCode
                                                          , List<IFieldEdit> patientServices
                                                          , IFieldEdit smokingPregnancy)
        {
            if (provinceCode == "MB" &&
                CheckPatientServiceObsDelivery(patientServices) &&
                smokingPregnancy.ValidateValue == "Q")
            {
                return new cStateResult("FK22011", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK22011", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

        /// <summary>
        /// Delivery-only test keyed FK22012. The alcohol quit-date rule below adds a field-value
        /// condition on top of the same test.
        /// </summary>
        public override IStateResult MADE_AlcoholDuringPregnancy(string provinceCode
                                                                 , List<IFieldEdit> patientServices)
        {
            if (provinceCode == "MB" &&
                CheckPatientServiceObsDelivery(patientServices))
            {
                return new cStateResult("FK22012", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK22012", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

        /// <summary>
        /// Same three-part condition as the smoking quit-date rule, using alcoholDuringPregnancy
        /// "Q" and key FK22024. alcoholDuringPregnancy must be non-null only when the first two
        /// conditions already hold.
        /// </summary>
        public override IStateResult MADE_AlcoholQuitDate(string provinceCode
                                                          , List<IFieldEdit> patientServices
                                                          , IFieldEdit alcoholDuringPregnancy)
        {
            if (provinceCode == "MB" &&
                CheckPatientServiceObsDelivery(patientServices) &&
                alcoholDuringPregnancy.ValidateValue == "Q")
            {
                return new cStateResult("FK22024", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK22024", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

        /// <summary>
        /// Delivery-only test keyed FK22013. No field value beyond provinceCode and patientServices
        /// is consulted.
        /// </summary>
        public override IStateResult MADE_DaysAlcoholConsumed(string provinceCode
                                                              , List<IFieldEdit> patientServices)
        {
            if (provinceCode == "MB" &&
                CheckPatientServiceObsDelivery(patientServices))
            {
                return new cStateResult("FK22013", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK22013", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

        /// <summary>
        /// Delivery-only test keyed FK22014, giving the same outcome for a record as the
        /// days-consumed rule above.
        /// </summary>
        public override IStateResult MADE_DrinksPerDay(string provinceCode
                                                       , List<IFieldEdit> patientServices)
        {
            if (provinceCode == "MB" &&
                CheckPatientServiceObsDelivery(patientServices))
            {
                return new cStateResult("FK22014", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK22014", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

        /// <summary>
        /// Delivery-only test keyed FK22015. Undelivered records get the four-argument form here,
        /// unlike the gravida and para rules.
        /// </summary>
        public override IStateResult MADE_PreConceptionFolicAcid(string provinceCode
                                                                 , List<IFieldEdit> patientServices)
        {
            if (provinceCode == "MB" &&
                CheckPatientServiceObsDelivery(patientServices))
            {
                return new cStateResult("FK22015", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK22015", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

        /// <summary>
        /// Delivery-only test keyed FK22016, matching the pre-conception rule for any given record.
        /// </summary>
        public override IStateResult MADE_PostConceptionFolicAcid(string provinceCode
                                                                  , List<IFieldEdit> patientServices)
        {
            if (provinceCode == "MB" &&
                CheckPatientServiceObsDelivery(patientServices))
            {
                return new cStateResult("FK22016", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK22016", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

        /// <summary>
        /// The first-stage and second-stage date and time rules that follow all use this
        /// delivery-only test, each with its own key (FK22017, FK22018, FK22020, FK22021).
        /// </summary>
        public override IStateResult MADE_FirstStageDate(string provinceCode
                                                         , List<IFieldEdit> patientServices)
        {
            if (provinceCode == "MB" &&
                CheckPatientServiceObsDelivery(patientServices))
            {
                return new cStateResult("FK22017", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK22017", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

        /// <summary>
        /// Same delivery-only test as the first-stage date, keyed FK22018, so date and time for the
        /// first stage always get matching states.
        /// </summary>
        public override IStateResult MADE_FirstStageTime(string provinceCode
                                                         , List<IFieldEdit> patientServices)
        {
            if (provinceCode == "MB" &&
                CheckPatientServiceObsDelivery(patientServices))
            {
                return new cStateResult("FK22018", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK22018", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

        /// <summary>
        /// Delivery-only test keyed FK22020. A record outside "MB" never calls the delivery check.
        /// </summary>
        public override IStateResult MADE_SecondStageDate(string provinceCode
                                                          , List<IFieldEdit> patientServices)
        {
            if (provinceCode == "MB" &&
                CheckPatientServiceObsDelivery(patientServices))
            {
                return new cStateResult("FK22020", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK22020", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

        /// <summary>
        /// Delivery-only test keyed FK22021, paired with the second-stage date rule above.
        /// </summary>
        public override IStateResult MADE_SecondStageTime(string provinceCode
                                                          , List<IFieldEdit> patientServices)
        {
            if (provinceCode == "MB" &&
                CheckPatientServiceObsDelivery(patientServices))
            {
                return new cStateResult("FK22021", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK22021", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

        /// <summary>
        /// Ignores provinceCode and returns the false-ending FK22102 result. The four-parameter
        /// overload below uses the separate key FK22103.
        /// </summary>
        public override IStateResult MADE_PresentationAtDelivery_old(string provinceCode)
        {
            return new cStateResult("FK22102", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }


        /// <summary>
        /// All four conditions must hold for the false-ending FK22103 result: "MB", the base-class
        /// newborn check, abstractType "4" and entryCode "N". Because &amp;&amp; short-circuits,
        /// the newborn check runs only for "MB", and abstractType and entryCode are read only after
        /// it passes. Example: "MB", newborn true, abstract type "4" and entry "S" goes to the else
        /// branch.
        /// </summary>
        public override IStateResult MADE_PresentationAtDelivery(string provinceCode
                                                           , List<IFieldEdit> patientServices
                                                           , IFieldEdit abstractType
                                                           , IFieldEdit entryCode)
        {
            if (provinceCode == "MB" &&
                CheckPatientServiceNewborn(patientServices) &&
                abstractType.ValidateValue == "4" &&
                entryCode.ValidateValue == "N")
            {
                return new cStateResult("FK22103", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                switch (provinceCode == "MB" && entryCode.ValidateValue == "S")
                {
                    case true:
                        // SCPR: if Admit_Cat = “R” or “S” then bypass #101
                        return new cStateResult("FK22103", 1, eFieldEnabled.Enable, eFieldStatus.None);
                    default:
                        return new cStateResult("FK22103", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
        }

        /// <summary>
        /// Same four-part newborn test as the presentation rule, keyed FK22104. Stillborn records
        /// are not considered here, unlike in the gestation rule.
        /// </summary>
        public override IStateResult MADE_PositionAtDelivery(string provinceCode
                                                 , List<IFieldEdit> patientServices
                                                 , IFieldEdit abstractType
                                                 , IFieldEdit entryCode)
        {
            // A record failing any one of the four conditions, such as abstract type "3", goes to
            // the else branch.
            if (provinceCode == "MB" &&
                CheckPatientServiceNewborn(patientServices) &&
                abstractType.ValidateValue == "4" &&
                entryCode.ValidateValue == "N")
            {
                return new cStateResult("FK22104", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                switch (provinceCode == "MB" && entryCode.ValidateValue == "S")
                {
                    case true:
                        // SCPR: if Admit_Cat = “R” or “S” then bypass #101
                        return new cStateResult("FK22104", 1, eFieldEnabled.Enable, eFieldStatus.None);
                    default:
                        return new cStateResult("FK22104", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
        }

        /// <summary>
        /// Same four-part newborn test, keyed FK22105. The resuscitation-related rules below take a
        /// routineCare field and test it for "Y" before this test.
        /// </summary>
        public override IStateResult MADE_RoutineCare(string provinceCode
                                          , List<IFieldEdit> patientServices
                                          , IFieldEdit abstractType
                                          , IFieldEdit entryCode)
        {
            if (provinceCode == "MB" &&
                CheckPatientServiceNewborn(patientServices) &&
                abstractType.ValidateValue == "4" &&
                entryCode.ValidateValue == "N")
            {
                return new cStateResult("FK22105", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                switch (provinceCode == "MB" && entryCode.ValidateValue == "S")
                {
                    case true:
                        // SCPR: if Admit_Cat = “R” or “S” then bypass #101
                        return new cStateResult("FK22105", 1, eFieldEnabled.Enable, eFieldStatus.None);
                    default:
                        return new cStateResult("FK22105", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
        }

        /// <summary>
        /// routineCare is tested first, even before provinceCode, so a "Y" value gives the
        /// false-ending FK22106 result for any province and skips the newborn check entirely. Only
        /// a value other than "Y" leads to the usual four-part test. Example: province "AB" with
        /// routineCare "Y" gives the false-ending form, and "AB" with "N" gives the four-argument
        /// form.
        /// </summary>
        public override IStateResult MADE_FreeFlowOxygen(string provinceCode
                                                 , List<IFieldEdit> patientServices
                                                 , IFieldEdit abstractType
                                                 , IFieldEdit entryCode
                                                 , IFieldEdit routineCare)
        {
            if (routineCare.ValidateValue == "Y")
            {
                // [2016-02-25] Modified to exit if routine_care = Y to match the Rules_defs    
                return new cStateResult("FK22106", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // Reached only when routineCare is not "Y". From here the method behaves like the
                // routine-care rule itself.
                if (provinceCode == "MB" &&
                    CheckPatientServiceNewborn(patientServices) &&
                    abstractType.ValidateValue == "4" &&
                    entryCode.ValidateValue == "N")
                {
                    return new cStateResult("FK22106", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    switch (provinceCode == "MB" && entryCode.ValidateValue == "S")
                    {
                        // SCPR: if Admit_Cat = “R” or “S” then bypass #101
                        case true:
                            return new cStateResult("FK22106", 1, eFieldEnabled.Enable, eFieldStatus.None);
                        default:
                            return new cStateResult("FK22106", 1, eFieldEnabled.Enable, eFieldStatus.None);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same routineCare-first order as the free-flow oxygen rule, keyed FK22107.
        /// routineCare must be non-null for every call, since it is read before any other
        /// condition.
        /// </summary>
        public override IStateResult MADE_BagVentilation(string provinceCode
                                         , List<IFieldEdit> patientServices
                                         , IFieldEdit abstractType
                                         , IFieldEdit entryCode
                                         , IFieldEdit routineCare)
        {
            if (routineCare.ValidateValue == "Y")
            {
                // [2016-02-25] Modified to exit if routine_care = Y to match the Rules_defs        
                return new cStateResult("FK22107", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // Four-part newborn test, applied only after routineCare failed the "Y" check.
                if (provinceCode == "MB" &&
                    CheckPatientServiceNewborn(patientServices) &&
                    abstractType.ValidateValue == "4" &&
                    entryCode.ValidateValue == "N")
                {
                    return new cStateResult("FK22107", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    switch (provinceCode == "MB" && entryCode.ValidateValue == "S")
                    {
                        // SCPR: if Admit_Cat = “R” or “S” then bypass #101
                        case true:
                            return new cStateResult("FK22107", 1, eFieldEnabled.Enable, eFieldStatus.None);
                        default:
                            return new cStateResult("FK22107", 1, eFieldEnabled.Enable, eFieldStatus.None);
                    }
                }
            }
        }

        /// <summary>
        /// routineCare-first rule keyed FK22108. "Y" short-circuits everything, including the
        /// province check.
        /// </summary>
        public override IStateResult MADE_IntubationNotMeconium(string provinceCode
                                                , List<IFieldEdit> patientServices
                                                , IFieldEdit abstractType
                                                , IFieldEdit entryCode
                                                , IFieldEdit routineCare)
        {
            if (routineCare.ValidateValue == "Y")
            {
                // [2016-02-25] Modified to exit if routine_care = Y to match the Rules_defs        
                return new cStateResult("FK22108", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // Under "MB", newborn records with abstract type "4" and entry "N" get the
                // false-ending result here even though routineCare was not "Y".
                if (provinceCode == "MB" &&
                    CheckPatientServiceNewborn(patientServices) &&
                    abstractType.ValidateValue == "4" &&
                    entryCode.ValidateValue == "N")
                {
                    return new cStateResult("FK22108", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    switch (provinceCode == "MB" && entryCode.ValidateValue == "S")
                    {
                        // SCPR: if Admit_Cat = “R” or “S” then bypass #101
                        case true:
                            return new cStateResult("FK22108", 1, eFieldEnabled.Enable, eFieldStatus.None);
                        default:
                            return new cStateResult("FK22108", 1, eFieldEnabled.Enable, eFieldStatus.None);
                    }
                }
            }
        }

        /// <summary>
        /// routineCare-first rule keyed FK22109, with the same structure as the other resuscitation
        /// rules.
        /// </summary>
        public override IStateResult MADE_MedicationResuscitation(string provinceCode
                                                  , List<IFieldEdit> patientServices
                                                  , IFieldEdit abstractType
                                                  , IFieldEdit entryCode
                                                  , IFieldEdit routineCare)
        {
            if (routineCare.ValidateValue == "Y")
            {
                // [2016-02-25] Modified to exit if routine_care = Y to match the Rules_defs        
                return new cStateResult("FK22109", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // Standard newborn test, reached only when routineCare is not "Y".
                if (provinceCode == "MB" &&
                    CheckPatientServiceNewborn(patientServices) &&
                    abstractType.ValidateValue == "4" &&
                    entryCode.ValidateValue == "N")
                {
                    return new cStateResult("FK22109", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    switch (provinceCode == "MB" && entryCode.ValidateValue == "S")
                    {
                        // SCPR: if Admit_Cat = “R” or “S” then bypass #101
                        case true:
                            return new cStateResult("FK22109", 1, eFieldEnabled.Enable, eFieldStatus.None);
                        default:
                            return new cStateResult("FK22109", 1, eFieldEnabled.Enable, eFieldStatus.None);
                    }
                }
            }
        }

        /// <summary>
        /// routineCare-first rule keyed FK22110. Example: "MB", routineCare "N", newborn false
        /// gives the four-argument form.
        /// </summary>
        public override IStateResult MADE_NarconMaloxone(string provinceCode
                                         , List<IFieldEdit> patientServices
                                         , IFieldEdit abstractType
                                         , IFieldEdit entryCode
                                         , IFieldEdit routineCare)
        {
            if (routineCare.ValidateValue == "Y")
            {
                // [2016-02-25] Modified to exit if routine_care = Y to match the Rules_defs        
                return new cStateResult("FK22110", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // Reached only when routineCare is not "Y". The newborn check runs here only for
                // "MB".
                if (provinceCode == "MB" &&
                    CheckPatientServiceNewborn(patientServices) &&
                    abstractType.ValidateValue == "4" &&
                    entryCode.ValidateValue == "N")
                {
                    return new cStateResult("FK22110", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    switch (provinceCode == "MB" && entryCode.ValidateValue == "S")
                    {
                        // SCPR: if Admit_Cat = “R” or “S” then bypass #101
                        case true:
                            return new cStateResult("FK22110", 1, eFieldEnabled.Enable, eFieldStatus.None);
                        default:
                            return new cStateResult("FK22110", 1, eFieldEnabled.Enable, eFieldStatus.None);
                    }
                }
            }
        }

        /// <summary>
        /// routineCare-first rule keyed FK22111. It and the five rules above (FK22106 to FK22111)
        /// all check routineCare before anything else.
        /// </summary>
        public override IStateResult MADE_ChestCompressions(string provinceCode
                                            , List<IFieldEdit> patientServices
                                            , IFieldEdit abstractType
                                            , IFieldEdit entryCode
                                            , IFieldEdit routineCare)
        {
            if (routineCare.ValidateValue == "Y")
            {
                // [2016-02-25] Modified to exit if routine_care = Y to match the Rules_defs        
                return new cStateResult("FK22111", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // Reached only when routineCare is not "Y", applying the same four-part newborn
                // test.
                if (provinceCode == "MB" &&
                    CheckPatientServiceNewborn(patientServices) &&
                    abstractType.ValidateValue == "4" &&
                    entryCode.ValidateValue == "N")
                {
                    return new cStateResult("FK22111", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    switch (provinceCode == "MB" && entryCode.ValidateValue == "S")
                    {
                        // SCPR: if Admit_Cat = “R” or “S” then bypass #101
                        case true:
                            return new cStateResult("FK22111", 1, eFieldEnabled.Enable, eFieldStatus.None);
                        default:
                            return new cStateResult("FK22111", 1, eFieldEnabled.Enable, eFieldStatus.None);
                    }
                }
            }
        }

        /// <summary>
        /// Plain four-part newborn test keyed FK22112, without the routineCare check used by the
        /// resuscitation rules.
        /// </summary>
        public override IStateResult MADE_Feeding(string provinceCode
                                                  , List<IFieldEdit> patientServices
                                                  , IFieldEdit abstractType
                                                  , IFieldEdit entryCode)
        {
            if (provinceCode == "MB" &&
                CheckPatientServiceNewborn(patientServices) &&
                abstractType.ValidateValue == "4" &&
                entryCode.ValidateValue == "N")
            {
                return new cStateResult("FK22112", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                switch (provinceCode == "MB" && entryCode.ValidateValue == "S")
                {
                    // SCPR: if Admit_Cat = “R” or “S” then bypass #101
                    case true:
                        return new cStateResult("FK22112", 1, eFieldEnabled.Enable, eFieldStatus.None);
                    default:
                        return new cStateResult("FK22112", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
        }

        /// <summary>
        /// Four-part newborn test keyed FK22113. Entry code "S" does not qualify here, unlike in
        /// the gestation rule.
        /// </summary>
        public override IStateResult MADE_Meconium(string provinceCode
                                                   , List<IFieldEdit> patientServices
                                                   , IFieldEdit abstractType
                                                   , IFieldEdit entryCode)
        {
            if (provinceCode == "MB" &&
                CheckPatientServiceNewborn(patientServices) &&
                abstractType.ValidateValue == "4" &&
                entryCode.ValidateValue == "N")
            {
                return new cStateResult("FK22113", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                switch (provinceCode == "MB" && entryCode.ValidateValue == "S")
                {
                    // SCPR: if Admit_Cat = “R” or “S” then bypass #101
                    case true:
                        return new cStateResult("FK22113", 1, eFieldEnabled.Enable, eFieldStatus.None);
                    default:
                        return new cStateResult("FK22113", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
        }

        /// <summary>
        /// Four-part newborn test keyed FK22114, matching the five-minute score rule below for any
        /// given record.
        /// </summary>
        public override IStateResult MADE_Apgar1Min(string provinceCode
                                                    , List<IFieldEdit> patientServices
                                                    , IFieldEdit abstractType
                                                    , IFieldEdit entryCode)
        {
            if (provinceCode == "MB" &&
                CheckPatientServiceNewborn(patientServices) &&
                abstractType.ValidateValue == "4" &&
                entryCode.ValidateValue == "N")
            {
                return new cStateResult("FK22114", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                switch (provinceCode == "MB" && entryCode.ValidateValue == "S")
                {
                    // SCPR: if Admit_Cat = “R” or “S” then bypass #101
                    case true:
                        return new cStateResult("FK22114", 1, eFieldEnabled.Enable, eFieldStatus.None);
                    default:
                        return new cStateResult("FK22114", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
        }

        /// <summary>
        /// Four-part newborn test keyed FK22115.
        /// </summary>
        public override IStateResult MADE_Apgar5Min(string provinceCode
                                                    , List<IFieldEdit> patientServices
                                                    , IFieldEdit abstractType
                                                    , IFieldEdit entryCode)
        {
            if (provinceCode == "MB" &&
                CheckPatientServiceNewborn(patientServices) &&
                abstractType.ValidateValue == "4" &&
                entryCode.ValidateValue == "N")
            {
                return new cStateResult("FK22115", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                switch (provinceCode == "MB" && entryCode.ValidateValue == "S")
                {
                    // SCPR: if Admit_Cat = “R” or “S” then bypass #101
                    case true:
                        return new cStateResult("FK22115", 1, eFieldEnabled.Enable, eFieldStatus.None);
                    default:
                        return new cStateResult("FK22115", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
        }

        /// <summary>
        /// Broader than the other newborn rules: either the newborn or the stillborn base-class
        /// check qualifies, and entry code "S" is accepted alongside "N". The stillborn check runs
        /// only when the newborn check is false. Example: "MB", stillborn true, abstract type "4"
        /// and entry "S" give the false-ending FK22116 result; the same record with abstract type
        /// "3" reaches the fallback.
        /// </summary>
        public override IStateResult MADE_Gestation(string provinceCode
                                                    , List<IFieldEdit> patientServices
                                                    , IFieldEdit abstractType
                                                    , IFieldEdit entryCode)
        {
            if (provinceCode == "MB" &&
                (CheckPatientServiceNewborn(patientServices) ||
                 CheckPatientServiceStillborn(patientServices)))
            {
                // The nested ifs have no else branches, so any failed condition drops through to
                // the single return after the block.
                if (abstractType.ValidateValue == "4")
                {
                    if (entryCode.ValidateValue == "N" || entryCode.ValidateValue == "S")
                    {
                        return new cStateResult("FK22116", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                    }
                }
            }

            return new cStateResult("FK22116", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so the guard reads provinceCode != "MB" || (not
        /// newborn &amp;&amp; not stillborn). It returns the four-argument FK22117 result when the
        /// province is not "MB" or when neither check passes. Example: "MB" with only the stillborn
        /// check true gets past the guard into the else block.
        /// </summary>
        public override IStateResult MADE_MotherPHIN(string provinceCode
                                                     , List<IFieldEdit> patientServices
                                                     , IFieldEdit abstractType
                                                     , IFieldEdit entryCode
                                                     , IFieldEdit responsiblePayment
                                                     , IFieldEdit hcnProvince)
        {
            if (provinceCode != "MB" ||
                !CheckPatientServiceNewborn(patientServices) && !CheckPatientServiceStillborn(patientServices))
            {
                return new cStateResult("FK22117", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
            else
            {

                // SCPR, if NL manitoba_resident = “MB” and Entry_Code = “S” then “Required”
                if (hcnProvince.ValidateValue == "MB" && entryCode.ValidateValue == "S")
                {
                    // Checked before the abstract-type test, so an "MB" hcnProvince with entry "S"
                    // qualifies whatever abstractType and responsiblePayment hold.
                    return new cStateResult("FK22117", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    // Reached for "MB" newborn or stillborn records outside the hcnProvince "MB"
                    // with entry "S" combination. Abstract type "4", entry "N" and responsible
                    // payment "01" must all hold together. Example: hcn "AB", entry "S" misses
                    // both tests and gets the four-argument result.
                    if (abstractType.ValidateValue == "4" && entryCode.ValidateValue == "N" &&
                        responsiblePayment.ValidateValue == "01")
                    {
                        return new cStateResult("FK22117", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                    }
                    else
                    {
                        return new cStateResult("FK22117", 1, eFieldEnabled.Enable, eFieldStatus.None);
                    }
                }
            }
        }

        /// <summary>
        /// occurrenceNumber selects the mode. A positive value adds one result for that occurrence
        /// without reading dateDesignatedALC, zero adds one result per list entry using each
        /// entry's own OccurrenceNumber, and a negative value adds nothing. Example:
        /// occurrenceNumber 0 with entries numbered 1, 2 and 3 includes three FK22303 results for
        /// occurrences 1, 2 and 3, all sharing one admitCategory decision.
        /// </summary>
        public override void MADE_DateDesignatedALC(IStateResults stateResults
                                                    , int occurrenceNumber
                                                    , string provinceCode
                                                    , IFieldEdit admitCategory
                                                    , List<IFieldEdit> dateDesignatedALC)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckMADE_DateDesignatedALC(occurrenceNumber
                                                                 , provinceCode
                                                                 , admitCategory));
            }
            else
            {
                if (occurrenceNumber == 0)
                {
                    // An empty list includes nothing, and a null list would throw when the foreach
                    // starts.
                    foreach (IFieldEdit thisDateDesignatedALC in dateDesignatedALC)
                    {
                        stateResults.Include(CheckMADE_DateDesignatedALC(thisDateDesignatedALC.OccurrenceNumber
                                                                         , provinceCode
                                                                         , admitCategory));
                    }
                }
            }
        }

        /// <summary>
        /// Builds the result for a single occurrence, passing occurrenceNumber through unchanged.
        /// Under "MB", admit category "R" or "S" gives the false-ending FK22303 form. The switch
        /// has no default, so other categories and all non-"MB" provinces reach the four-argument
        /// return.
        /// </summary>
        private IStateResult CheckMADE_DateDesignatedALC(int occurrenceNumber
                                                         , string provinceCode
                                                         , IFieldEdit admitCategory)
        {
            // changed 2016-10-06, from FK223001, to remove err 205s
            if (provinceCode == "MB")
            {
                // A null category value matches neither label and falls out of the switch to the
                // return below.
                switch (admitCategory.ValidateValue)
                {
                    case "R":
                    case "S":
                        return new cStateResult("FK22303", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false); // SAEM 
                }
            }
            return new cStateResult("FK22303", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// Handles occurrences the same three ways as the ALC-date method, delegating to
        /// CheckMADE_DateReassignedAcute with key FK22304. A positive occurrenceNumber does not
        /// read dateReassignAcute.
        /// </summary>
        public override void MADE_DateReassignedAcute(IStateResults stateResults
                                                      , int occurrenceNumber
                                                      , string provinceCode
                                                      , IFieldEdit admitCategory
                                                      , List<IFieldEdit> dateReassignAcute)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckMADE_DateReassignedAcute(occurrenceNumber
                                                                   , provinceCode
                                                                   , admitCategory));
            }
            else
            {
                if (occurrenceNumber == 0)
                {
                    // Each entry's own OccurrenceNumber is used, so the results follow the
                    // numbering stored on the fields rather than their position in the list.
                    foreach (IFieldEdit thisDateReassignAcute in dateReassignAcute)
                    {
                        stateResults.Include(CheckMADE_DateReassignedAcute(thisDateReassignAcute.OccurrenceNumber
                                                                           , provinceCode
                                                                           , admitCategory));
                    }
                }
            }
        }

        /// <summary>
        /// Same admit-category rule as the ALC-date check, but with key FK22304. Under "MB", "R" or
        /// "S" gives the false-ending form, and anything else gives the four-argument form.
        /// </summary>
        private IStateResult CheckMADE_DateReassignedAcute(int occurrenceNumber
                                                           , string provinceCode
                                                           , IFieldEdit admitCategory)
        {
            // changed 2016-10-06, from FK223001, to remove err 205s
            if (provinceCode == "MB")
            {
                switch (admitCategory.ValidateValue)
                {
                    case "R":
                    case "S":
                        return new cStateResult("FK22304", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false); // SAEM 
                }
            }
            return new cStateResult("FK22304", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// Unlike the two methods above, the positive path indexes the list. Occurrence n reads
        /// facilityStudyDates[n - 1], so occurrence 1 uses the first entry, and a value greater
        /// than Count throws ArgumentOutOfRangeException from the List indexer. Zero iterates the
        /// list and passes each entry with its own OccurrenceNumber; a negative value includes
        /// nothing.
        /// </summary>
        public override void MADE_StudyCode(IStateResults stateResults
                                            , int occurrenceNumber
                                            , string provinceCode
                                            , List<IFieldEdit> facilityStudyDates)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckMADE_StudyCode(occurrenceNumber
                                                         , provinceCode
                                                         , facilityStudyDates[occurrenceNumber - 1]));
            }
            else
            {
                if (occurrenceNumber == 0)
                {
                    // The entry itself is handed to the check along with its OccurrenceNumber, so
                    // the two always belong to the same field.
                    foreach (IFieldEdit thisDate in facilityStudyDates)
                    {
                        stateResults.Include(CheckMADE_StudyCode(thisDate.OccurrenceNumber
                                                                 , provinceCode
                                                                 , thisDate));
                    }
                }
            }
        }

        /// <summary>
        /// Reads facilityStudyDate.ValidateValue.Length when provinceCode is "MB", so that value
        /// must be non-null for "MB" records. For other provinces, &amp;&amp; short-circuits and
        /// the date is not read. The occurrence number is copied into the FK22504 result unchanged.
        /// </summary>
        private IStateResult CheckMADE_StudyCode(int occurrenceNumber
                                                 , string provinceCode
                                                 , IFieldEdit facilityStudyDate)
        {
            if (provinceCode == "MB" && facilityStudyDate.ValidateValue.Length > 0)
            {
                return new cStateResult("FK22504", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK22504", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }
    }
}
