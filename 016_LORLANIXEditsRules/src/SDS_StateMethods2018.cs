/*
 * Decides, for the 2018 rule set, whether each form field should be enabled or disabled. It does
 * this by reading other fields' validated values and plain codes such as province, institution
 * type and reproductive care, and wraps the answer in a cStateResult holding the field key, an
 * occurrence number, an eFieldEnabled value, eFieldStatus.None and a boolean. Most methods
 * override a single-field rule from SDS_StateMethods2016 and return one result. The repeating
 * intervention fields go through public dispatchers that add results to a caller-supplied
 * IStateResults, either for one occurrence or, when passed zero, for every occurrence. Shared
 * logic sits in CheckBloodFields, which nine blood-product fields reuse, and in private Check
 * methods for the intervention grids. Code lists are built as locals on each call, so calls share
 * no mutable state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Common;
using ct = LORLANIX.Common.cCommonMethods;

namespace LORLANIX.EditsRules
{
    #region May 2024 Implementation


    /// <summary>
    /// Overrides the 2016 rule methods field by field. Any rule not overridden here keeps the base
    /// class behaviour, so this class only needs to be read for the fields whose 2018 logic
    /// differs.
    /// </summary>
    public class SDS_StateMethods2018 : SDS_StateMethods2016
    {
        #region MED-604 - Replace ParseIntegerSigned with ParseInteger
        /// <summary>
        /// Only forwards the lookup cache to the base constructor; this class adds no fields of its
        /// own. Being internal, instances can be created only from inside this assembly.
        /// </summary>
        internal SDS_StateMethods2018(CachedLookUps cachedLookUps) : base(cachedLookUps)
        {

        }
        #endregion

        #region Blood - MED-1682 ED1.0.0.0 Change Requests - May 2024
        /// <summary>
        /// Field#: FK21824-FK21856
        /// Field Label: Any Blood Products
        /// Edit#: 496
        /// MED-2236 2018 UPDATED WITH ADDITIONAL FIELDS AND LOGIC
        /// </summary>
        protected override IStateResult CheckBloodFields(
            string fieldKey,
            string institutionType,
            IFieldEdit institutionNumber,
            IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator,
            IFieldEdit redCell,
            IFieldEdit platelets,
            IFieldEdit plasma,
            IFieldEdit albumin,
            IFieldEdit otherBlood,
            //MED-2554
            IFieldEdit cryoprecipitatePlasma,
            IFieldEdit cryosupernatantPlasma,
            IFieldEdit iVIG_SCIG,
            //MED-2552
            IFieldEdit pCC,
            IFieldEdit fEIBA,
            IFieldEdit antithrombinIII,
            IFieldEdit fibrinogen,
            IFieldEdit c1Inhibitor,
            IFieldEdit proteinC_OtherFactors)
        {

            
            // Transfusion indicator is the first gate for every blood-product field that routes
            // here. ToUpper makes "y" and "Y" equivalent, and ValidateValue is read directly, so
            // it must not be null. Because this method is a protected override, the public
            // wrappers below reach it through virtual dispatch, and a further subclass override
            // would take their place.
            if (transfusionIndicator.ValidateValue.ToUpper()  != "Y")
            {
                // Any value other than Y, including empty or "N", disables the product field with
                // the true flag. When the indicator is Y, the result is enabled with false,
                // whether or not the institution number starts with "6" and whatever the other
                // product answers are. For example, indicator "Y", institution "6…" and no product
                // marked Y still yields Enable.
                return new cStateResult(fieldKey, 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }

            else if (   institutionNumber.Left(1) == "6"  
                && redCell.ValidateValue.ToUpper()  != "Y" 
                && platelets.ValidateValue.ToUpper() != "Y" 
                && plasma.ValidateValue.ToUpper() != "Y" 
                && albumin.ValidateValue.ToUpper() != "Y" 
                && otherBlood.ValidateValue.ToUpper() != "Y"
                && cryoprecipitatePlasma.ValidateValue.ToUpper() != "Y"
                && cryosupernatantPlasma.ValidateValue.ToUpper() != "Y"
                && iVIG_SCIG.ValidateValue.ToUpper() != "Y"
                && pCC.ValidateValue.ToUpper() != "Y"
                && fEIBA.ValidateValue.ToUpper() != "Y"
                && antithrombinIII.ValidateValue.ToUpper() != "Y"
                && fibrinogen.ValidateValue.ToUpper() != "Y"
                && c1Inhibitor.ValidateValue.ToUpper() != "Y"
                && proteinC_OtherFactors.ValidateValue.ToUpper() != "Y"
            )
            {
                //MED-2363 BR6-019-33666
                return new cStateResult(fieldKey, 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                //MED-2363 BR6-019-33681
                return new cStateResult(fieldKey, 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

        }
        #endregion

        #region Begin Edits -2018

        #region MED-577 Submitting Province Specific Edits
        /// <summary>
        /// Field#: FK20105
        /// Field Label: Province/Territory of Residence
        /// MED-2236 2018 UPDATED WITH ADDITIONAL FIELDS AND LOGIC
        /// </summary>
        public override IStateResult SDS_ResidenceCode(
            string submittingProvince,
            string institutionType,
            IFieldEdit entryCode,
            IFieldEdit admissionCategory)
        {
            // The switch is an exact, case-sensitive string match, so a lowercase code such as
            // "nb" does not hit its case and falls to default. Province codes are compared as
            // given, with no ToUpper here.
            switch (submittingProvince)
            {
                // These five codes share one case body, and each yields an enabled residence field
                // without looking at the entry code or admission category.
                case "NF":
                case "NL":
                case "NB":
                case "NT":
                case "NU":
                    // Key FK20105 with occurrence 1, because residence is a single, non-repeating
                    // field.
                    return new cStateResult("FK20105", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                //LORLANIX-4532
                case "MB":
                    // MB gets its own case but the same enabled result as the group above.
                    return new cStateResult("FK20105", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                //MED-2236
                case "YT":
                // YT, PE, SK and BC form another group with an unconditional enabled result.
                case "PE":
                case "SK":
                case "BC":    
                    return new cStateResult("FK20105", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

                // Only NS makes the result depend on the entry and admission fields; both are
                // upper-cased before comparing.
                case "NS":
                    // Both conditions must hold to enable. For example, entry "E" with admission
                    // "U" enables the field, while entry "s" (upper-cased to S) or admission "R"
                    // disables it.
                    if (entryCode.ValidateValue.ToUpper()  != "S" && admissionCategory.ValidateValue.ToUpper()  != "R")
                    {
                        return new cStateResult("FK20105", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

                    }
                    else
                    {
                        // Reached when the entry code is S or the admission category is R, for NS
                        // only.
                        return new cStateResult("FK20105", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
                    }
                // AB and ON share a body that branches on institutionType.
                case "AB":
                case "ON":
                    // Institution type is compared as an exact string, so "1" matches but " 1"
                    // does not.
                    if (institutionType == "1")
                    {
                        // Institution type 1 under AB or ON yields an enabled field.
                        return new cStateResult("FK20105", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                    }
                    else
                    {
                        // Any other institution type under AB or ON also yields the enabled
                        // result, so for these two provinces the field is enabled in every case.
                        return new cStateResult("FK20105", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                    }

                //MED-2363
                default:
                    // Every province code not listed above, including an empty string, disables
                    // the residence field with the true flag.
                    return new cStateResult("FK20105", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        #endregion

        #region MED-577  Submitting Province Specific Edits
        /// <summary>
        /// Field#: FK20022
        /// Field Label: Patient Registration Number
        /// MED-2236 2018 UPDATED WITH ADDITIONAL FIELDS AND LOGIC
        /// </summary>
        public override IStateResult SDS_RegisterNumber(
            string submittingProvince,
            string institutionType,
            IFieldEdit entryCode,
            IFieldEdit admissionCategory)
        {            
            // Checked before the province, so an S entry code or R admission category disables the
            // registration number for every province. Comparisons are case-insensitive through
            // ToUpper.
            if (entryCode.ValidateValue.ToUpper() == "S" || admissionCategory.ValidateValue.ToUpper()  == "R")            
            {
                // Disable pairs with the true flag, the same pairing this file uses for every
                // other rule that turns a field off.
                return new cStateResult("FK20022", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                // Province is compared case-sensitively against five codes. This check runs only
                // after the S/R test has passed.
                if (submittingProvince == "NB" || submittingProvince == "ON" || submittingProvince == "YT" || submittingProvince == "NL" || submittingProvince == "NS")
                {
                    // For the five listed provinces the registration number stays enabled.
                    return new cStateResult("FK20022", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

                }
                else
                {
                    //MED-2018  BR6-019-33512
                    return new cStateResult("FK20022", 1, eFieldEnabled.Enable, eFieldStatus.None, false);   

                }
            }
        }
        #endregion

        #region Field#: FK20502
        /// <summary>
        /// Field#: FK20502
        /// Field Label: Birthweight Grams
        /// MED-2236 2018 UPDATED WITH ADDITIONAL FIELDS AND LOGIC
        /// </summary>
        public override IStateResult SDS_Weight(int ageDays, IFieldEdit institutionNumber, IFieldEdit entryCode, IFieldEdit birthDate)
        {
            //8/6/2020 - Remove this Edit - confirmed on August 5, 2020 call with Web Team
            return new cStateResult("FK20502", 1, eFieldEnabled.Disable, eFieldStatus.None, true);           
        }
        #endregion

        /// <summary>
        /// Field#: FK20120
        /// Field Label: Birthweight Kilograms
        /// MED-2236 2018 UPDATED WITH ADDITIONAL FIELDS AND LOGIC
        /// </summary>
        public override IStateResult SDS_WeightKg(int ageDays,            
            IFieldEdit institutionNumber,
            IFieldEdit entryCode,
            IFieldEdit birthDate)
        {
            //MED-2432 BR6-019-33788
            if (entryCode.ValidateValue.ToUpper()  == "N" || ageDays < 29)
            {
                // Reached when the entry code is N or the patient is under 29 days old. IsDate on
                // the birth date decides whether this early return is taken. For example, ageDays
                // 10 with a parseable birth date returns here.
                if (cCommonMethods.IsDate(birthDate.ValidateValue))
                {
                    // Early enabled result for a newborn-style record that has a usable birth
                    // date.
                    return new cStateResult("FK20120", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }                
            }
            // Tests the first character from Left(1) of the institution number against "6" or "0".
            // Records that fail the first test, or whose birth date is not a date, continue to
            // here.
            if (institutionNumber.Left(1) == "6" || institutionNumber.Left(1) == "0")
            {
                // Entry code S is compared after ToUpper, so "s" also qualifies.
                if (entryCode.ValidateValue.ToUpper()  == "S")
                {
                    // Enabled result for institutions 6… or 0… with entry code S.
                    return new cStateResult("FK20120", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            // Fallthrough for every other record. Every path in this method ends in an enabled
            // FK20120 result, for example ageDays 400 with entry "E".
            return new cStateResult("FK20120", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        #endregion

        #region ED1.0.0.0 changes
        /// <summary>
        /// Field#: FK20309
        /// Field Label: Date Patient Left ED/Assessment Centre
        /// MED-2236 2018 UPDATED WITH ADDITIONAL FIELDS AND LOGIC
        /// </summary>
        public override IStateResult SDS_DatePatientLeftED(
            string submittingProvince, 
            string institutionType,
            IFieldEdit timePatientLeftED,
            IFieldEdit institutionNumber,            
            IFieldEdit entryCode)
        {
            // The order of tests matters. The entry code is checked first, then the institution
            // type, then the companion time field, and only then the institution number prefix.
            if (entryCode.ValidateValue.ToUpper()  != "E")
            {
                // Any entry code other than E (case-insensitive), including empty, disables the
                // date field.
                return new cStateResult("FK20309", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (institutionType != "1")
            {
                // With entry code E, institution types other than exactly "1" disable the field.
                return new cStateResult("FK20309", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (timePatientLeftED.ValidateValue.Length > 0)
            {
                // If the time the patient left has any text, the date field is enabled, so that a
                // time is never left without its date.
                return new cStateResult("FK20309", 1, eFieldEnabled.Enable, eFieldStatus.None, false);              
            }
            else
            {
                // The time is empty here. The institution number's first character must be one of
                // 5, 6, 9, 8, 0 or 2 for the method to produce a result.
                if (institutionNumber.Left(1) == "5" || institutionNumber.Left(1) == "6" || institutionNumber.Left(1) == "9"
                   || institutionNumber.Left(1) == "8" || institutionNumber.Left(1) == "0" || institutionNumber.Left(1) == "2")
                {
                    // At this point both conditions are already known to be true from the earlier
                    // checks, so this test passes whenever it is reached.
                    if (institutionType == "1" && entryCode.ValidateValue.ToUpper()  == "E")
                    {
                        //MED-2363 BR6-019-26478 
                        return new cStateResult("FK20309", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

                    }
                }            
            }            
            // Returns null, not a cStateResult, when entry is E, type is 1, the time is empty and
            // the institution number starts with a character outside the list (for example "1…" or
            // "7…"). Callers must accept a null result.
            return null;
        }
        #endregion

        #region ED1.0.0.0 changes
        /// <summary>
        /// Field#: FK20310
        /// Field Label: Time Patient Left ED/Assessment Centre
        /// MED-2236 2018 UPDATED WITH ADDITIONAL FIELDS AND LOGIC
        /// </summary>
        public override IStateResult SDS_TimePatientLeftED(            
            string institutionType,
            IFieldEdit datePatientLeftED,           
            IFieldEdit entryCode)
        {
            // Mirrors the date rule above, but with fewer conditions. Entry code, institution type
            // and then the companion date decide the state.
            if (entryCode.ValidateValue.ToUpper()  != "E")
            {
                // A non-E entry code disables the time field with the true flag.
                return new cStateResult("FK20310", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (institutionType != "1")
            {
                // An institution type other than "1" disables the time field even for ED entries.
                return new cStateResult("FK20310", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (datePatientLeftED.ValidateValue.Length > 0)
            {
                // Once a leave date has text, the time field is enabled.
                return new cStateResult("FK20310", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // With entry E, type 1 and an empty date, this returns null instead of a result.
                // Callers must handle a null IStateResult from this method.
                return null;
            }           
        }
        #endregion

        #region ED1.0.0.0 changes
        /// <summary>
        /// Field#: FK20404
        /// Field Label: Institution Transferred To
        /// MED-2236 2018 UPDATED WITH ADDITIONAL FIELDS AND LOGIC
        /// </summary>       
        public override IStateResult SDS_InstitutionTo(IFieldEdit dischargeDisposition)
        {
            // Codes are matched as exact two-character strings, so "5" will not match "05". The
            // list is rebuilt on every call.
            List<string>inpatientDDICodes = new List<string>() { "05","08","09","61","62","65","66","67","72","73","74"};
            // A second list, checked only when the value is not in the first list.
            List<string>nonInpatientDDICodes = new List<string>() { "01", "20", "30", "40", "90" };
            // Contains uses ordinal string equality on the raw ValidateValue, with no trimming or
            // case change.
            if (inpatientDDICodes.Contains(dischargeDisposition.ValidateValue))
            {
                // A disposition in the first list disables the Institution Transferred To field.
                return new cStateResult("FK20404", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (nonInpatientDDICodes.Contains(dischargeDisposition.ValidateValue))
            {
                // A disposition in the second list enables the field.
                return new cStateResult("FK20404", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // Any value in neither list, including an empty disposition, also enables the
                // field. For example, "99" lands here.
                return new cStateResult("FK20404", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }
        #endregion

        #region MED-2661 OOI Changes NS - May 2024
        /// <summary>
        /// For ON limit to one occurrence.
        /// Field#: FK21317
        /// Fld. Description: Intervention Provider
        /// Edit#: 598
        /// MED-2236 2018 UPDATED WITH ADDITIONAL FIELDS AND LOGIC
        /// </summary>
        /// 
        public override void SDS_InterventionProviderService(            
           IStateResults stateResults,
           int occurrenceNumber,
           IFieldEdit institutionNumber,           
           List<IFieldEdit> intervProviderNumbers,
           List<IFieldEdit> intervProviderServices,
           List<IFieldEdit> intervEpisodeStartDates,
           List<IFieldEdit> interventionCodes,
           List<IFieldEdit> intervAttStatuses,
           List<IFieldEdit> intervOOHIndicators,
           List<IFieldEdit> intervPreAdmitFlags
                       )
        {

            // A positive occurrence checks one row. Zero checks every row listed in
            // interventionCodes. A negative value adds nothing to stateResults.
            if (occurrenceNumber > 0)
            {
                // Occurrence numbers are 1-based while the lists are 0-based, so occurrence 3
                // reads index 2 of each list. Every list passed in must hold at least
                // occurrenceNumber entries or the indexer throws.
                stateResults.Include(
                    CheckSDS_InterventionProviderService(
                        occurrenceNumber,
                        institutionNumber,
                        intervProviderNumbers[occurrenceNumber - 1],
                        intervProviderServices[occurrenceNumber - 1],
                        intervEpisodeStartDates[occurrenceNumber - 1],                      
                        interventionCodes[occurrenceNumber - 1],
                        intervAttStatuses[occurrenceNumber - 1],
                        intervOOHIndicators[occurrenceNumber - 1],
                        intervPreAdmitFlags[occurrenceNumber - 1],                        
                        intervProviderNumbers,
                        intervProviderServices
                        )
                    );
            }
            else if (occurrenceNumber == 0)
            {
                // Each intervention-code entry drives one check keyed by its own OccurrenceNumber,
                // which must be 1 or more to index the parallel lists.
                foreach (IFieldEdit item in interventionCodes)
                {                    
                    // Results are added one by one through Include, so stateResults collects a
                    // result for each intervention row in list order.
                    stateResults.Include(
                        CheckSDS_InterventionProviderService(
                            item.OccurrenceNumber,
                            institutionNumber,
                            intervProviderNumbers[item.OccurrenceNumber - 1],
                            item,
                            intervEpisodeStartDates[item.OccurrenceNumber - 1],                            
                            interventionCodes[item.OccurrenceNumber - 1],
                            intervAttStatuses[item.OccurrenceNumber - 1],
                            intervOOHIndicators[item.OccurrenceNumber - 1],
                            intervPreAdmitFlags[item.OccurrenceNumber - 1],                            
                            intervProviderNumbers,
                            intervProviderServices
                            )
                        );
                }
            }
        } 
        #endregion

        /// <summary>
        /// Works out the Intervention Provider state for one occurrence. It receives that row's
        /// fields plus the whole provider-number and provider-service lists, so that it can look
        /// back at the previous row.
        /// </summary>
        private IStateResult CheckSDS_InterventionProviderService(            
           int occurrenceNumber,
           IFieldEdit institutionNumber,         
           IFieldEdit intervProviderNumber,
           IFieldEdit intervProviderService,
           IFieldEdit intervEpisodeStartDate,          
           IFieldEdit interventionCode,
           IFieldEdit intervAttStatus,
           IFieldEdit intervOOHIndicator,
           IFieldEdit intervPreAdmitFlag,           
           List<IFieldEdit> intervProviderNumbers,
           List<IFieldEdit> intervProviderServices)
        {

            #region MED-2661 OOI Changes NS - May 2024
            // A provider number already entered on this row keeps the field enabled, ahead of
            // every other test.
            if (intervProviderNumber.ValidateValue.Length > 0)
            {
                // Result uses this row's occurrence number, not 1, so each grid row gets its own
                // state.
                return new cStateResult("FK21317", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else if (interventionCode.ValidateValue.Length == 0 
                && occurrenceNumber>1)
            {
                // Guarded by occurrenceNumber > 1, so index occurrenceNumber − 2 is never
                // negative. It points to the previous row: for occurrence 3 it reads index 1,
                // which is occurrence 2. The field is disabled only when the code is empty and the
                // previous row has neither a provider number nor a service.
                if ((intervProviderNumbers[occurrenceNumber - 2].ValidateValue.Length == 0)
                    &&
                    (intervProviderServices[occurrenceNumber - 2].ValidateValue.Length==0))
                {
                    //10-APR-2024 indexing of the list of strings was off; changed param to -2 instead of -1
                    return new cStateResult("FK21317", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
                }
            }
            else if (institutionNumber.Left(1) == "6" || institutionNumber.Left(1) == "9")
            {
                //MED-2363 XREF TO OHS #20-1015
                //now excluding CANCELLED for EDIT
                if ( cCommonMethods.IsDate(intervEpisodeStartDate.ValidateValue) 
                    && (intervAttStatus.Left(1) != "A") 
                    && intervOOHIndicator.ValidateValue.ToUpper()  != "Y" 
                    && intervPreAdmitFlag.ValidateValue.ToUpper()  != "Y"
                    && interventionCode.ValidateValue.ToUpper() != "CANCELLED")
                {
                    // For institutions starting with 6 or 9, this is reached when the start date
                    // parses, the status attribute does not start with A, the out-of-hospital and
                    // pre-admit flags are not Y, and the code is not CANCELLED.
                    return new cStateResult("FK21317", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }

            // Shared fallthrough. It also catches an empty code on occurrence 1, and an empty code
            // whose previous row still has data, so those rows stay enabled.
            return new cStateResult("FK21317", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            #endregion
        }

        #region MED-2243  Reproductive Care Synchronized Edits
        /// <summary>
        /// Field#: FK21902
        /// Field Label: Babies Previously Delivered (Term)
        /// MED-2236 2018 UPDATED WITH ADDITIONAL FIELDS AND LOGIC
        /// </summary>
        public override IStateResult SDS_PrevTermDelivery(
            string reproductiveCare, 
            string provinceCode,
            IFieldEdit previousTerm,
            IFieldEdit previousPreTerm,
            IFieldEdit previousSpontaneous,
            IFieldEdit previousTherapeutic,
            IFieldEdit previousLiveBirth,
            IFieldEdit gestationalAge)
        {
            // Reproductive care code 3 is tested first. It is an exact string compare, so "03"
            // does not match.
            if (reproductiveCare == "3") 
            {
                // The PE test is evaluated, but both branches below build the same enabled result.
                if (provinceCode == "PE")
                {
                    // PE with care code 3 enables the term-delivery count.
                    return new cStateResult("FK21902", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    // Every other province with care code 3 is enabled too.
                    return new cStateResult("FK21902", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }                                         
            }

            else if (reproductiveCare == "5")
            {
                // For care code 5, the CheckReprodFieldsObs helper is called with the five
                // previous-delivery fields, and its answer picks between two returns.
                if (CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                {
                    // Enabled when the helper returns true.
                    return new cStateResult("FK21902", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    // Enabled also when the helper returns false, so care code 5 enables the field
                    // either way.
                    return new cStateResult("FK21902", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            else if (reproductiveCare == "4")
            {
                // The || chain short-circuits, so CheckReprodfieldsTA runs only for provinces not
                // in the list. ON, for example, never calls it.
                if (provinceCode == "ON" || provinceCode == "MB" || provinceCode == "NB" || provinceCode == "NL"
                    || provinceCode == "NS" || provinceCode == "NU" || provinceCode == "YT" || provinceCode == "AB"
                    || CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, gestationalAge))
                {
                    // Listed province, or a true helper result, enables the field.
                    return new cStateResult("FK21902", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    // An unlisted province with a false helper result is enabled as well.
                    return new cStateResult("FK21902", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }

            } 
            else
            {
                // Any care code other than 3, 4 or 5, including empty or "1", disables the field
                // with the true flag.
                return new cStateResult("FK21902", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        #endregion

        #region MED-2243  Reproductive Care Synchronized Edits
        /// <summary>
        /// Field#: FK21903
        /// Field Label: Babies Previously Delivered (Premature)
        /// MED-2236 2018 UPDATED WITH ADDITIONAL FIELDS AND LOGIC
        /// </summary>
        /// 
        public override IStateResult SDS_PrevPreTermDelivery(
            string reproductiveCare,
            string provinceCode,
            IFieldEdit previousTerm,
            IFieldEdit previousPreTerm,
            IFieldEdit previousSpontaneous,
            IFieldEdit previousTherapeutic,
            IFieldEdit previousLiveBirth,
            IFieldEdit gestationalAge)
        {           
            // Same structure as the term-delivery rule, keyed FK21903. Care codes 3, 5 and 4 lead
            // to enabled results.
            if (reproductiveCare == "3")
            {
                // PE is split out, but both outcomes for care code 3 are identical.
                if (provinceCode == "PE")
                {
                    // Enabled for PE with care code 3.
                    return new cStateResult("FK21903", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    // Enabled for every other province with care code 3.
                    return new cStateResult("FK21903", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }                          
            }
            else if (reproductiveCare == "5")
            {
                // The helper runs for care code 5, and either answer enables the field.
                if (CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK21903", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    // A false helper result with care code 5 still enables the premature count.
                    return new cStateResult("FK21903", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            else if (reproductiveCare == "4")
            {
                // Short-circuit again: CheckReprodfieldsTA is reached only for provinces outside
                // the eight listed.
                if (provinceCode == "ON" || provinceCode == "MB" || provinceCode == "NB" || provinceCode == "NL"
                    || provinceCode == "NS" || provinceCode == "NU" || provinceCode == "YT" || provinceCode == "AB"
                    || CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, gestationalAge))
                {
                    return new cStateResult("FK21903", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    // Unlisted province and a false helper result still enable the field.
                    return new cStateResult("FK21903", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }

            }
            else
            {
                // Codes other than 3, 4 and 5 disable the premature-delivery count.
                return new cStateResult("FK21903", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        #endregion

        #region MED-2243  Reproductive Care Synchronized Edits
        /// <summary>
        /// Field#: FK21904
        /// Field Label: Babies Previously Delivered (Miscarriage)
        /// MED-2236 2018 UPDATED WITH ADDITIONAL FIELDS AND LOGIC
        /// </summary>
        public override IStateResult SDS_PrevSpontAbortions(
            string reproductiveCare,
            string provinceCode,
            IFieldEdit previousTerm,
            IFieldEdit previousPreTerm,
            IFieldEdit previousSpontaneous,
            IFieldEdit previousTherapeutic,
            IFieldEdit previousLiveBirth,
            IFieldEdit gestationalAge)
        {
            // Care code 3 splits into three province-dependent branches here, unlike the two term
            // rules above.
            if (reproductiveCare == "3")
            {
                // NL, NS, NB and BC are tested first, without calling any helper.
                if (provinceCode == "NL" || provinceCode == "NS" || provinceCode == "NB" || provinceCode == "BC")
                {
                    // Enabled for those four provinces.
                    return new cStateResult("FK21904", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else if (
                    provinceCode == "ON" || provinceCode == "MB" || provinceCode == "NU" 
                    || provinceCode == "PE" || provinceCode == "YT"|| provinceCode == "AB" 
                    || CheckReprodFieldsObs(previousTerm,
                     previousPreTerm,
                     previousSpontaneous,
                     previousTherapeutic, previousLiveBirth))
                {
                    // Reached for the second province group, or when CheckReprodFieldsObs returns
                    // true for any other province. The helper is not called for the listed ones.
                    return new cStateResult("FK21904", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    // An unlisted province whose helper result is false is enabled too, so care
                    // code 3 enables the miscarriage count in every case.
                    return new cStateResult("FK21904", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }                         
            }
            else if (reproductiveCare == "5")
            {
                // Care code 5 calls the same helper, and both answers enable the field.
                if (CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK21904", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    return new cStateResult("FK21904", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            else if (reproductiveCare == "4")
            {
                // The care-code-4 province list matches the term rules, and CheckReprodfieldsTA
                // runs only when no listed province matches.
                if (provinceCode == "ON" || provinceCode == "MB" || provinceCode == "NB" || provinceCode == "NL"
                    || provinceCode == "NS" || provinceCode == "NU" || provinceCode == "YT" || provinceCode == "AB"
                    || CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, gestationalAge))
                {
                    return new cStateResult("FK21904", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    // An unlisted province with a false helper result still enables the field.
                    return new cStateResult("FK21904", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }

            }
            else
            {
                // Care codes other than 3, 4 and 5 disable FK21904.
                return new cStateResult("FK21904", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        #endregion

        #region MED-2243  Reproductive Care Synchronized Edits
        /// <summary>
        /// Field#: FK21905
        /// Field Label: Babies Previously Delivered (Therapeutic Abortion)
        /// MED-2236 2018 UPDATED WITH ADDITIONAL FIELDS AND LOGIC
        /// </summary>
        /// 
        public override IStateResult SDS_PrevTherAbortions(
            string reproductiveCare,
            string provinceCode,
            IFieldEdit previousTerm,
            IFieldEdit previousPreTerm,
            IFieldEdit previousSpontaneous,
            IFieldEdit previousTherapeutic,
            IFieldEdit previousLiveBirth,
            IFieldEdit gestationalAge)
        {
            // Therapeutic-abortion count follows the miscarriage rule's shape, but with its own
            // province lists.
            if (reproductiveCare == "3")
            {
                // First group: NL, NS, NB and BC.
                if (provinceCode == "NL" || provinceCode == "NS" || provinceCode == "NB" || provinceCode == "BC")
                {
                    return new cStateResult("FK21905", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else if (provinceCode == "ON" || provinceCode == "MB" || provinceCode == "NT" || provinceCode == "NU"
                 || provinceCode == "PE" || provinceCode == "YT" || CheckReprodFieldsObs(previousTerm, previousPreTerm,
                     previousSpontaneous, previousTherapeutic, previousLiveBirth))
                {
                    // Reached for the second province group or a true CheckReprodFieldsObs result.
                    return new cStateResult("FK21905", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    // Fallthrough for care code 3, also enabled.
                    return new cStateResult("FK21905", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }              
            }
            else if (reproductiveCare == "5")
            {
                // Care code 5 enables the field whatever the helper returns.
                if (CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK21905", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

                }
                else
                {
                    return new cStateResult("FK21905", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            else if (reproductiveCare == "4")
            {
                // For care code 4, this list has seven provinces and no AB, so AB reaches
                // CheckReprodfieldsTA here. The enabled result is the same either way.
                if (provinceCode == "ON" || provinceCode == "MB" || provinceCode == "NB" || provinceCode == "NL"
                    || provinceCode == "NS" || provinceCode == "NU" || provinceCode == "YT"
                    || CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, gestationalAge))
                {
                    return new cStateResult("FK21905", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    // Unlisted province with a false helper result still yields Enable.
                    return new cStateResult("FK21905", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }

            }
            else
            {
                // Other care codes disable the therapeutic-abortion count.
                return new cStateResult("FK21905", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        #endregion

        #region MED-2243  Reproductive Care Synchronized Edits
        /// <summary>
        /// Field#: FK21906
        /// Field Label: Babies Previously Delivered (Live Birth)
        /// MED-2236 2018 UPDATED WITH ADDITIONAL FIELDS AND LOGIC
        /// </summary>
        public override IStateResult SDS_PrevLiveBirths(
            string reproductiveCare,
            string provinceCode,
            IFieldEdit previousTerm,
            IFieldEdit previousPreTerm,
            IFieldEdit previousSpontaneous,
            IFieldEdit previousTherapeutic,
            IFieldEdit previousLiveBirth)
        {
            // Live births handle only care codes 3 and 5. Care code 4 has no branch and falls to
            // the disabled result below.
            if (reproductiveCare == "3")
            {
                // NL, NS, NB and BC go first for care code 3.
                if (provinceCode == "NL" || provinceCode == "NS" || provinceCode == "NB" || provinceCode == "BC")
                {
                    return new cStateResult("FK21906", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

                }
                else if 
                    (
                    provinceCode == "ON" || provinceCode == "MB" || provinceCode == "NB" || provinceCode == "NU" 
                    || provinceCode == "PE" || provinceCode == "YT"|| provinceCode == "AB"
                    || CheckReprodFieldsObs(previousTerm, previousPreTerm,
                        previousSpontaneous, previousTherapeutic, previousLiveBirth)
                    )
                {
                    // Second province group, or a true CheckReprodFieldsObs result. NB also
                    // appears here, but it is already caught by the first test.
                    return new cStateResult("FK21906", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    // Any other province with care code 3 is enabled as well.
                    return new cStateResult("FK21906", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }                          

            }
            else if (reproductiveCare == "5")
            {
                // Care code 5 calls the helper, and both outcomes enable FK21906.
                if (CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK21906", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    // A false helper result still enables the live-birth count for care code 5.
                    return new cStateResult("FK21906", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

                }
            }
            else
            {
                // Every code other than 3 and 5 disables the field. For example, care code "4"
                // gives Disable here, while the other previous-delivery counts stay enabled for
                // it.
                return new cStateResult("FK21906", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        } 
        #endregion

        #region MED-2243  Reproductive Care Synchronized Edits
        /// <summary>
        /// Field#: FK21911
        /// Field Label: Breast Feeding At Discharge
        /// MED-2236 2018 UPDATED WITH ADDITIONAL FIELDS AND LOGIC
        /// </summary>
        public override IStateResult SDS_BreastFeedingDischarge(
            string reproductiveCare,
            string provinceCode)
        {
            //10-APR-2024 removed bfd terminology
            //Reproductive care 3 Province PE/NL requirement
            if (reproductiveCare == "3")
            {
                // PE or NL with care code 3 returns early. Other care-code-3 provinces fall
                // through to the general test below and get the same enabled result.
                if (provinceCode == "PE" || provinceCode == "NL") 
                {
                    // Early enabled result for PE or NL.
                    return new cStateResult("FK21911", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                
            }

            // Care codes 2 and 3 enable breast feeding at discharge.
            if (reproductiveCare == "2" || reproductiveCare == "3")
            {
                // Enabled for care code 2, or for 3 in provinces other than PE and NL.
                return new cStateResult("FK21911", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // Any other code, for example "4" or empty, disables the field with the true flag.
                return new cStateResult("FK21911", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        } 
        #endregion

        #region MED-2243  Reproductive Care Synchronized Edits
        /// <summary>
        /// MED-2236 2018 UPDATED WITH ADDITIONAL FIELDS AND LOGIC
        /// Field#: FK21907
        /// Field Label: Gestational Age
        /// </summary>
        public override IStateResult SDS_GestationalAge(
            string reproductiveCare,
            string provinceCode,
            IFieldEdit previousTerm,
            IFieldEdit previousPreTerm,
            IFieldEdit previousSpontaneous,
            IFieldEdit previousTherapeutic,
            IFieldEdit gestationalAge)
        {
            // Care codes 1, 3, 5 and 7 enable gestational age with no province or helper check.
            if (reproductiveCare == "1" || reproductiveCare == "3" || reproductiveCare == "5"
                        || reproductiveCare == "7")
            {
                // Enabled result for the four direct codes.
                return new cStateResult("FK21907", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else if (reproductiveCare == "4")
            {
                // Care code 4 uses the same eight-province list as the term rules, calling
                // CheckReprodfieldsTA only for unlisted provinces.
                if (provinceCode == "ON" || provinceCode == "MB" || provinceCode == "NB" || provinceCode == "NL"
                                || provinceCode == "NS" || provinceCode == "NU" || provinceCode == "YT" || provinceCode == "AB"
                                || CheckReprodfieldsTA(previousTerm, previousPreTerm,
                                 previousSpontaneous, previousTherapeutic, gestationalAge))
                {
                    // Listed province, or a true helper result.
                    return new cStateResult("FK21907", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    // Unlisted province with a false helper result is still enabled.
                    return new cStateResult("FK21907", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            else
            {
                // Codes such as "2", "6" or empty disable gestational age.
                return new cStateResult("FK21907", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        } 
        #endregion

        #region MED-2243  Reproductive Care Synchronized Edits
        /// <summary>
        /// Field#: FK21909
        /// Field Label: Time of Delivery- Baby(s)
        /// MED-2236 2018 UPDATED WITH ADDITIONAL FIELDS AND LOGIC
        /// </summary>
        public override IStateResult SDS_DeliveryTime(
            string reproductiveCare,
            string provinceCode)
        {
            // The province list is checked first, but it only chooses between two equal outcomes.
            // Care code 3 decides the result in both paths.
            if (provinceCode == "ON" || provinceCode == "MB" || provinceCode == "NB" || provinceCode == "NL"
               || provinceCode == "NS" || provinceCode == "NT" || provinceCode == "NU" || provinceCode == "PE"
               || provinceCode == "YT" || provinceCode == "AB")
            {
                if (reproductiveCare == "3")
                {
                    // Early enabled result for a listed province with care code 3.
                    return new cStateResult("FK21909", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }                             
            }          

            // Reached by unlisted provinces, or by listed ones whose care code is not 3.
            if (reproductiveCare == "3")
            {
                // Care code 3 enables the delivery time for any province, listed or not.
                return new cStateResult("FK21909", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // Every other care code disables the delivery time.
                return new cStateResult("FK21909", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        } 
        #endregion

        #region ED1.0.0.0 changes
        /// <summary>
        /// MED-2236 2018 UPDATED WITH ADDITIONAL FIELDS AND LOGIC
        /// Field#: FK21910
        /// Field Label: Last Menstrual Date
        /// </summary>
        public override IStateResult SDS_LastMensesDate(
            string reproductiveCare,            
            IFieldEdit gestationalAge)
        {
            // Gestational age "99" is compared as an exact string, but only together with care
            // code 4.
            if (reproductiveCare == "4" && gestationalAge.ValidateValue == "99")
            {
                // Care code 4 with gestational age 99 enables the last menstrual date.
                return new cStateResult("FK21910", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else if (reproductiveCare == "4")
            {
                // Care code 4 with any other gestational age, including empty, is enabled as well.
                return new cStateResult("FK21910", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // Any care code other than 4 disables the last menstrual date.
                return new cStateResult("FK21910", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        #endregion

        #region LORLANIX-5805 2018 Update edits-Autopsy Performed
        /// <summary>
        /// Field#: FK22204
        /// Field Label: Autopsy Performed
        /// </summary>
        public override IStateResult SDS_AutopsyPerformed(
           IFieldEdit entryCode,
           IFieldEdit admissionCategory,
           IFieldEdit dischargeDisposition)
        {
            // Local list of disposition codes, matched exactly against ValidateValue and rebuilt
            // on each call.
            List<string> mortalityCodes = new List<string>() { "72", "73", "74" };
            //MED-1682 ED changes, MED-1682 remove "N"
            //MED-2268 Corrected EC value of D.O.A to "N"
            if (entryCode.ValidateValue.ToUpper()  == "S" || admissionCategory.ValidateValue.ToUpper() == "S"
                || mortalityCodes.Contains(dischargeDisposition.ValidateValue))
            {
                // Enabled when either code field is S (case-insensitive), or the disposition is in
                // mortalityCodes. For example, entry "E", admission "U" and disposition "73"
                // enables the field.
                return new cStateResult("FK22204", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // Disabled when neither code is S and the disposition is not in the list, for
                // example disposition "01".
                return new cStateResult("FK22204", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        #endregion

        #region LORLANIX-5805 2018 Update edits -Coroners Case
        /// <summary>
        /// Field#: FK22205
        /// Field Label: Coroners Case
        /// </summary>
        public override IStateResult SDS_CoronerCase(
           IFieldEdit entryCode,
           IFieldEdit admissionCategory,
           IFieldEdit dischargeDisposition)
        {
            // Same mortalityCodes list and the same three-way OR as the autopsy rule, keyed
            // FK22205.
            List<string> mortalityCodes = new List<string>() { "72", "73", "74" };
            //MED-1682 ED changes, MED-1682 remove "N"
            //MED-2268 Corrected EC value of D.O.A to "N"
            if (entryCode.ValidateValue.ToUpper() == "S" || admissionCategory.ValidateValue.ToUpper() == "S"
                || mortalityCodes.Contains(dischargeDisposition.ValidateValue))
            {
                // Any one of the three conditions enables the coroner's case field.
                return new cStateResult("FK22205", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // No S code and no listed disposition disables the field.
                return new cStateResult("FK22205", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        #endregion

        #region LORLANIX-5805 2018 Update edits - Death in OR
        /// <summary>
        /// Field#: FK22202
        /// Field Label: Death In Operating Room
        /// </summary>
        public override IStateResult SDS_DeathInOR(
            IFieldEdit dischargeDisposition,
            IFieldEdit mainInterventionLine)
        {
            //MED-2268 added codes for ON
            if (dischargeDisposition.ValidateValue == "72" || dischargeDisposition.ValidateValue == "74")
            {
                // Only dispositions 72 and 74 are considered; 73 is not part of this rule.
                if (mainInterventionLine.ValidateValue.Length > 0)
                {
                    // Disposition 72 or 74 with a main intervention line entered gives Enable.
                    return new cStateResult("FK22202", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }

            // Same disposition test repeated for the empty-line case.
            if (dischargeDisposition.ValidateValue == "72" || dischargeDisposition.ValidateValue == "74")
            {
                // Disposition 72 or 74 with no main intervention line.
                if (mainInterventionLine.ValidateValue.Length == 0)
                {
                    // Together with the block above, 72 and 74 enable the field whether or not the
                    // intervention line has text.
                    return new cStateResult("FK22202", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            // Everything else is disabled, including disposition "73". That code enables the other
            // death fields in this file, but not this one.
            return new cStateResult("FK22202", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }
        #endregion

        #region LORLANIX-5805 2018 Update edits - Death 2 hours Post Operative
        /// <summary>
        /// Field#: FK22206
        /// Field Label: Death LESS THAN Two Hours Post-Operative
        /// </summary>
        public override IStateResult SDS_DeathLessTwoPO(IFieldEdit dischargeDisposition)
        {
            //MED-2268 added codes for ON
            List<string> mortalityCodes = new List<string>() { "72", "73", "74" };

            // The following seven death fields share this rule: a disposition in mortalityCodes
            // enables the field, and any other value disables it with the true flag.
            if (mortalityCodes.Contains(dischargeDisposition.ValidateValue))
            {
                // For example, disposition "72" enables death within two hours post-operative.
                return new cStateResult("FK22206", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // Disposition "01" or an empty value disables the field.
                return new cStateResult("FK22206", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        #endregion

        #region LORLANIX-5805 2018 Update edits - Death between 2 - 10 hours Post Opp
        /// <summary>
        /// Field#: FK22207
        /// Field Label: Death WITHIN Two to Ten Hours of Post-Operative
        /// </summary>
        public override IStateResult SDS_DeathTwoTenPO(IFieldEdit dischargeDisposition)
        {
            //MED-2268 added codes for ON
            List<string> mortalityCodes = new List<string>() { "72", "73", "74" };

            // Same mortality-code test as the rule above, keyed FK22207.
            if (mortalityCodes.Contains(dischargeDisposition.ValidateValue))
            {
                return new cStateResult("FK22207", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // Any disposition not in the list disables the two-to-ten-hour field.
                return new cStateResult("FK22207", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        #endregion

        #region LORLANIX-5805 2018 Update edits - Death after 10 hours Post Opp
        /// <summary>
        /// Field#: FK22208
        /// Field Label: Death GREATER THAN Ten Hours Post-Operative
        /// </summary>
        public override IStateResult SDS_DeathGreaterTenPO(IFieldEdit dischargeDisposition)
        {
            //MED-2268 added codes for ON
            List<string> mortalityCodes = new List<string>() { "72", "73", "74" };

            // Same mortality-code test, keyed FK22208.
            if (mortalityCodes.Contains(dischargeDisposition.ValidateValue))
            {
                return new cStateResult("FK22208", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // A non-mortality disposition disables the over-ten-hours field.
                return new cStateResult("FK22208", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        #endregion

        #region LORLANIX-5805 2018 Update edits - Death After Admit
        /// <summary>
        /// Field#: FK22209
        /// Field Label: Death After Admit
        /// </summary>
        public override IStateResult SDS_DeathAfterAdmit(
            IFieldEdit dischargeDisposition)
        {
            //MED-2268 added codes for ON, automatically updated w MED-2023
            List<string> mortalityCodes = new List<string>() { "72", "73", "74" };

            // Same mortality-code test, keyed FK22209.
            if (mortalityCodes.Contains(dischargeDisposition.ValidateValue))
            {
                return new cStateResult("FK22209", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // Disabled for dispositions outside the list.
                return new cStateResult("FK22209", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        #endregion

        #region LORLANIX-5805 2018 Update edits - Trauma Death
        /// <summary>
        /// Field#: FK22210
        /// Field Label: Trauma Death
        /// </summary>
        public override IStateResult SDS_TraumaDeath(IFieldEdit dischargeDisposition)
        {
            //MED-2268 added codes for ON
            List<string> mortalityCodes = new List<string>() { "72", "73", "74" };

            // Same mortality-code test, keyed FK22210.
            if (mortalityCodes.Contains(dischargeDisposition.ValidateValue))
            {
                return new cStateResult("FK22210", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // Disabled when the disposition is not a listed mortality code.
                return new cStateResult("FK22210", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        #endregion

        #region LORLANIX-5805 2018 Update edits - Pregnancy Death
        /// <summary>
        /// Field#: FK22211
        /// Field Label: Pregnancy Death
        /// </summary>
        public override IStateResult SDS_PregnancyDeath(IFieldEdit dischargeDisposition)
        {
            //MED-2268 added codes for ON
            List<string> mortalityCodes = new List<string>() { "72", "73", "74" };

            // Same mortality-code test, keyed FK22211.
            if (mortalityCodes.Contains(dischargeDisposition.ValidateValue))
            {
                return new cStateResult("FK22211", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // Disabled for any other disposition.
                return new cStateResult("FK22211", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        #endregion

        #region LORLANIX-5805 2018 Update edits - Death Other than Above
        /// <summary>
        /// Field#: FK22212
        /// Field Label: Other Than Above
        /// </summary>
        public override IStateResult SDS_OtherDeath(IFieldEdit dischargeDisposition)
        {
            //MED-2268 added codes for ON
            List<string> mortalityCodes = new List<string>() { "72", "73", "74" };

            // Same mortality-code test, keyed FK22212.
            if (mortalityCodes.Contains(dischargeDisposition.ValidateValue))
            {
                return new cStateResult("FK22212", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // Disabled when the disposition is not in mortalityCodes.
                return new cStateResult("FK22212", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        #endregion

        #region LORLANIX-6309 SDS 2018 & 2019 remove MH only edits (MEDS Portal files)

        #region LORLANIX-6309 - Leave Edit
        /// <summary>
        /// Field#: FK21602
        /// Field Label: Source of Referral
        /// </summary>
        public override IStateResult SDS_ReferralSource(
            string mentalHealthFlag,
            string provinceCode)
        {
            // Returns a fixed enabled result; the mental-health flag and province are not
            // consulted.
            return new cStateResult("FK21602", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        #endregion LORLANIX-6309 - Edit leaved

        #region LORLANIX-6309 - Remove Edit
        /// <summary>
        /// Field#: FK21603
        /// Field Label: Method of Admission
        /// </summary>
        public override IStateResult SDS_AdmitMethod(
            string mentalHealthFlag,
            string provinceCode)
        {
            // Fixed enabled result for method of admission, whatever the arguments.
            return new cStateResult("FK21603", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        #endregion

        #region LORLANIX-6309 - Leave Edit
        /// <summary>
        /// Field#: FK21604
        /// Field Label: Legal Status Change
        /// Fld. Label: Legal Status Changed
        /// </summary>
        public override IStateResult SDS_LegalStatusChange(            
           string mentalHealthFlag,
           string provinceCode,
           string institutionType,
           List<IFieldEdit> patientServices)
        {
            //In session, 28-Nov-2023, it was agreed the edit should be a warning only
            ////LORLANIX-586 conditions added to DEPENDENT value for MH providers
            if (institutionType == "1" || institutionType == "5")
            {
                // Checked only for institution types 1 and 5. CheckPatientServiceMentalHealth
                // receives the full patient-service list.
                if (CheckPatientServiceMentalHealth(patientServices))
                {
                    // Enabled when a qualifying service is found.
                    return new cStateResult("FK21604", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            // The fallthrough also returns Enable, so legal status change is enabled for every
            // input.
            return new cStateResult("FK21604", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        #endregion LORLANIX-6309 - Edit leaved

        #region LORLANIX-6309 - Remove Edit
        /// <summary>
        /// Field#: FK21605
        /// Field Label: AWOL From Psych Facility
        /// </summary>
        public override IStateResult SDS_AWOL(
            string mentalHealthFlag,
            IFieldEdit dischargeDisposition)
        {
            // Fixed enabled result; neither argument changes it.
            return new cStateResult("FK21605", 1, eFieldEnabled.Enable, eFieldStatus.None,false);           
        }
        #endregion

        #region LORLANIX-6309 - Remove Edit
        /// <summary>
        /// Field#: FK21606
        /// Field Label: Suicide Attempt
        /// </summary>
        public override IStateResult SDS_Suicide(
            string mentalHealthFlag,
            IFieldEdit dischargeDisposition)
        {
            // Fixed enabled result for suicide attempt.
            return new cStateResult("FK21606", 1, eFieldEnabled.Enable, eFieldStatus.None, false);           
        }
        #endregion

        #region LORLANIX-6309 - Leave Edit
        /// <summary>
        /// Field#: FK21607
        /// Field Label: Previous Psychiatric Admission
        /// Field Label: Previously Admitted Within 30 days
        /// </summary>
        public override IStateResult SDS_PreviousPsychiatricAdmit(
             string mentalHealthFlag,
             string provinceCode,
             string institutionType,
             List<IFieldEdit> patientServices)
        {
            //LORLANIX-586 conditions added to DEPENDENT value for MH providers
            if (institutionType == "1" || institutionType == "5")
            {
                // Same institution-type and service check as legal status change.
                if (CheckPatientServiceMentalHealth(patientServices))
                {
                    return new cStateResult("FK21607", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            // Enabled on every path, just like the branch above.
            return new cStateResult("FK21607", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        #endregion LORLANIX-6309 - Edit leaved

        #region LORLANIX-6309 - Remove Edit
        /// <summary>
        /// Field#: FK21608
        /// Field Label: Referred To
        /// </summary>
        public override IStateResult SDS_ReferredTo(
             string mentalHealthFlag,
             IFieldEdit dischargeDisposition)
        {
            // Fixed enabled result for Referred To.
            return new cStateResult("FK21608", 1, eFieldEnabled.Enable, eFieldStatus.None,false);
        }
        #endregion LORLANIX-6309 - Edit leaved

        #region LORLANIX-6309 - Remove Edit
        /// <summary>
        /// Field#: FK21609
        /// Field Label: ECT Treatment
        /// </summary>
        public override IStateResult SDS_ECTTreatment(
            string mentalHealthFlag,
            string provinceCode)
        {
            // Fixed enabled result for ECT treatment.
            return new cStateResult("FK21609", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        #endregion LORLANIX-6309 - Remove leaved

        #region LORLANIX-6309 - Remove Edit
        /// <summary>
        /// Field#: FK21610
        /// Field Label: ECT Treatment
        /// </summary>
        public override IStateResult SDS_NumberECT(
             string mentalHealthFlag,
             IFieldEdit ectTreatment,
             string institutionType,
             IFieldEdit numECTTreatments)
        {
            //LORLANIX-586 conditions added to DEPENDENT value for MH providers
            if (institutionType == "1" || institutionType == "5")
            {
                // The range check below runs only when the count has text, for institution types 1
                // and 5.
                if (numECTTreatments.ValidateValue.Length > 0)
                {
                    // ParseInteger is called twice on the same text. Values outside 1 through 99
                    // take this branch, for example "0" or "150".
                    if (ct.ParseInteger(numECTTreatments.ValidateValue) < 01 || ct.ParseInteger(numECTTreatments.ValidateValue) > 99)
                    {
                        // An out-of-range count still produces Enable.
                        return new cStateResult("FK21610", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                    }
                }
                // An in-range or empty count for types 1 and 5 is enabled as well.
                return new cStateResult("FK21610", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }                  
            // Other institution types give the same enabled result.
            return new cStateResult("FK21610", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        #endregion LORLANIX-6309 - Edit leaved

        #region LORLANIX-6309 - Remove Edit
        /// <summary>
        /// Field#: FK21611
        /// Field Label: Highest Level of Education Completed
        /// </summary>
        public override IStateResult SDS_Education(
            string mentalHealthFlag,
            string provinceCode)
        {
            // Fixed enabled result for education.
            return new cStateResult("FK21611", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        #endregion LORLANIX-6309 - Edit leaved

        #region LORLANIX-6309 - Remove Edit
        /// <summary>
        /// Field#: FK21612
        /// Field Label: Employment Status
        /// </summary>
        public override IStateResult SDS_EmploymentStatus(
            string mentalHealthFlag,
            string provinceCode)
        {
            // Fixed enabled result for employment status.
            return new cStateResult("FK21612", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        #endregion LORLANIX-6309 - Edit leaved

        #region LORLANIX-6309 - Remove Edit
        /// <summary>
        /// Field#: FK21613
        /// Field Label: Source of Financial Support
        /// </summary>
        public override IStateResult SDS_FinancialSupport(
            string mentalHealthFlag,
            string provinceCode)
        {
            // Fixed enabled result for financial support.
            return new cStateResult("FK21613", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        #endregion LORLANIX-6309 - Edit leaved
        #endregion LORLANIX-6309  SDS 2018 & 2019 remove MH only edits (MEDS Portal files)

        #region LORLANIX-6413 2018 Provider Updates - Occurrence Counts

        #region LORLANIX-6413 2018 Provider Updates -Height
        /// <summary>
        /// Field#: FK20119
        /// Field Label: Height
        /// </summary>
        public override IStateResult SDS_Height(IFieldEdit height)
        {
            // Height is enabled whether or not it has a value.
            if (height.ValidateValue.Length > 0)
            {
                return new cStateResult("FK20119", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK20119", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }            
        }
        #endregion

        #region LORLANIX-6413 2018 Provider Updates - JOINT INDICATE
        /// <summary>
        //FK -  FK21331 LORLANIX-6413 78 R02 (old IntJoint.6) LORLANIX-6422, LORLANIX-6458
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="cjrrInstitutionFlag"></param>
        /// <param name="interventionCodes"></param>
        /// <param name="statusAttributes"></param>
        /// <param name="oohIndicators"></param>
        /// <param name="revisionReasons"></param>
        /// <param name="intervJointIdentifiers"></param>
        public override void SDS_IntervJointIdentifier(
            IStateResults stateResults,
            int occurrenceNumber,
            string cjrrInstitutionFlag,
            IFieldEdit institutionNumber, 
            List<IFieldEdit> interventionCodes,
            List<IFieldEdit> statusAttributes,
            List<IFieldEdit> oohIndicators,
            List<IFieldEdit> revisionReasons,
            List<IFieldEdit> intervJointIdentifiers)
        {
            // Dispatch rules match the provider-service dispatcher. A positive number checks that
            // row, zero checks every row in interventionCodes, and a negative number adds nothing.
            if (occurrenceNumber > 0)
            {
                // The row's own fields are picked by occurrenceNumber − 1. The full
                // joint-identifier and intervention-code lists are passed so the check can scan
                // every row.
                stateResults.Include(
                    CheckSDS_IntervJointIdentifier(
                        occurrenceNumber,
                        cjrrInstitutionFlag,
                        institutionNumber,
                        interventionCodes[occurrenceNumber - 1],
                        statusAttributes[occurrenceNumber - 1],
                        oohIndicators[occurrenceNumber - 1],
                        revisionReasons[occurrenceNumber - 1],
                        intervJointIdentifiers,
                        interventionCodes
                        )
                    );
            }
            else if (occurrenceNumber == 0)
            {
                // Each intervention-code entry supplies its own OccurrenceNumber, which must be at
                // least 1 and no larger than the lengths of the status, indicator and revision
                // lists.
                foreach (IFieldEdit item in interventionCodes)
                {
                    // One result per intervention row is added to stateResults.
                    stateResults.Include(
                        CheckSDS_IntervJointIdentifier(
                            item.OccurrenceNumber, 
                            cjrrInstitutionFlag,
                            institutionNumber,
                            item,
                            statusAttributes[item.OccurrenceNumber - 1],
                            oohIndicators[item.OccurrenceNumber - 1],
                            revisionReasons[item.OccurrenceNumber - 1],
                            intervJointIdentifiers,
                            interventionCodes
                            )
                        );
                }
            }
        }
        /// <summary>
        /// Works out the joint-identifier state for one intervention row through a chain of early
        /// disable exits. Only a listed joint code, with status P or R and an empty out-of-hospital
        /// indicator, reaches an enabled result.
        /// </summary>
        private IStateResult CheckSDS_IntervJointIdentifier(
            int occurrenceNumber, 
            string cjrrInstitutionFlag,
            IFieldEdit institutionNumber,
            IFieldEdit interventionCode,
            IFieldEdit statusAttribute,
            IFieldEdit oohIndicator,
            IFieldEdit revisionReason,
            List<IFieldEdit> intervJointIdentifiers,
            List<IFieldEdit> interventionCodes)
        {

            #region LORLANIX-6413 CJRR - New OOI
            // Only the exact flag "1" lets the check continue. Any other value, including empty,
            // disables the identifier for this row.
            if (cjrrInstitutionFlag != "1")
            {
                //MED-2363 BR6-019-34964
                return new cStateResult("FK21331", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None,true);
            }

            // Takes the first five characters from Left(5) of the intervention code as the
            // comparison key.
            string theIntervention = interventionCode.Left(5);
            // Four five-character prefixes qualify for the joint identifier. The list is rebuilt
            // on each call.
            List<string> cjrrJointIntervCodes = new List<string>() { 
                "1VA53", "1SQ53", "1VG53", "1VP53" };
            // An intervention whose prefix is not in the list disables the identifier.
            if (!cjrrJointIntervCodes.Contains(theIntervention))
            {
                // For example, an intervention prefix outside the four codes stops here with
                // Disable.
                return new cStateResult("FK21331", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }

            //MED-2453
            if (oohIndicator.ValidateValue == "Y")
            {
                // Out-of-hospital indicator "Y" disables the row. This compare is case-sensitive,
                // so "y" does not stop here.
                return new cStateResult("FK21331", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }

            // Set when any row across the episode carries identifier "1".
            bool ind1found = false;
            // Set when any row carries identifier "2". The scan covers every occurrence, not just
            // the current one.
            bool ind2found = false;
            // Walks every joint identifier. It runs before the status test, so its result is ready
            // for the enabled branch.
            foreach (IFieldEdit item in intervJointIdentifiers)
            {
                // Exact string compare. Other values, such as "3" or empty, set neither flag.
                if (item.ValidateValue == "1")
                {
                    // Once set, the flag stays true for the rest of the scan.
                    ind1found = true;
                }
                else if (item.ValidateValue == "2")
                {
                    // Checked only when the value is not "1".
                    ind2found = true;
                }
            }
            // Only listed intervention prefixes get this far, because unlisted ones returned
            // earlier.
            if (cjrrJointIntervCodes.Contains(theIntervention))
            {
                // Status P or R, compared after ToUpper, so "p" and "r" also qualify.
                if (statusAttribute.ValidateValue.ToUpper() == "P"
                    || statusAttribute.ValidateValue.ToUpper() == "R")
                {
                    // The indicator must be completely empty. A value such as "N" has length 1 and
                    // falls through to Disable.
                    if (oohIndicator.ValidateValue.Length == 0)                      
                    {
                        //MED-2453
                        if (!ind1found && !ind2found)
                        {                           
                            // Neither identifier 1 nor 2 has been used on any row yet.
                            return new cStateResult("FK21331", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, //MED-2485
                                false);
                        }
                        else
                        {
                            // At least one of identifiers 1 or 2 is already in use elsewhere, and
                            // the result is still Enable. The scan only decides which of the two
                            // equal returns is taken.
                            return new cStateResult(
                                "FK21331", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);//MED-2459
                        }                       
                    }
                }
            }
            // Reached for a listed prefix whose status is not P or R, or whose indicator is
            // non-empty. For example, status "A" gives Disable here.
            return new cStateResult (
                "FK21331", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true); 
            #endregion

            
        }
        #endregion LORLANIX-6413 CJRR intervention joint indicator updates

        #region LORLANIX-6413 2018 Provider Updates - REVISION REASON
        /// <summary>
        //FK -  FK21332 LORLANIX-6413 79 R02 (old IntRevRsn.5)  LORLANIX-6422, LORLANIX-6458
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="cjrrInstitutionFlag"></param>
        /// <param name="interventionCodes"></param>
        /// <param name="statusAttributes"></param>
        /// <param name="oohIndicators"></param>
        /// <param name="revisionReasons"></param>
        /// <param name="intervJointIdentifiers"></param>
        public override void SDS_IntervRevisionReason(IStateResults stateResults, int occurrenceNumber,
            string cjrrInstitutionFlag,          
            List<IFieldEdit> interventionCodes,
            List<IFieldEdit> statusAttributes,
            List<IFieldEdit> oohIndicators,
            List<IFieldEdit> revisionReasons,
            List<IFieldEdit> intervJointIdentifiers)
        {

            // A positive occurrence checks one row, zero checks all rows from interventionCodes,
            // and a negative value adds nothing.
            if (occurrenceNumber > 0)
            {
                // Passes this row's joint identifier, not the whole list, along with the full
                // revisionReasons list for scanning.
                stateResults.Include(
                    CheckSDS_IntervRevisionReason(
                        occurrenceNumber,
                        cjrrInstitutionFlag,
                        interventionCodes[occurrenceNumber - 1],
                        statusAttributes[occurrenceNumber - 1],
                        oohIndicators[occurrenceNumber - 1],
                        revisionReasons[occurrenceNumber - 1],
                        intervJointIdentifiers[occurrenceNumber - 1],
                        revisionReasons)
                    );
            }
            else if (occurrenceNumber == 0)
            {
                // Iterates the intervention codes. Each item's OccurrenceNumber indexes the other
                // parallel lists.
                foreach (IFieldEdit item in interventionCodes)
                {
                    // Adds one revision-reason result per intervention row.
                    stateResults.Include(
                        CheckSDS_IntervRevisionReason(
                            item.OccurrenceNumber, 
                            cjrrInstitutionFlag,
                            item,
                            statusAttributes[item.OccurrenceNumber - 1],
                            oohIndicators[item.OccurrenceNumber - 1],
                            revisionReasons[item.OccurrenceNumber - 1],
                            intervJointIdentifiers[item.OccurrenceNumber - 1],
                            revisionReasons
                            )
                        );
                }
            }
        }
        /// <summary>
        /// Works out the revision-reason state for one row. It is enabled only for a listed joint
        /// intervention with status exactly "R", an empty out-of-hospital indicator and a joint
        /// identifier entered.
        /// </summary>
        private IStateResult CheckSDS_IntervRevisionReason(
           int occurrenceNumber,
            string cjrrInstitutionFlag,            
            IFieldEdit interventionCode,
            IFieldEdit statusAttribute,
            IFieldEdit oohIndicator,
            IFieldEdit revisionReason,
            IFieldEdit intervJointIdentifier,
            List<IFieldEdit> revisionReasons)
        {
            #region LORLANIX-6413 CJRR - Revision Reason
            // Same institution-flag gate as the joint identifier. Any value other than "1"
            // disables the field.
            if (cjrrInstitutionFlag != "1")
            {
                // Disable with the true flag, keyed FK21332 for this occurrence.
                return new cStateResult("FK21332", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }

            // The intervention prefix is again the first five characters from Left(5).
            string theIntervention = interventionCode.Left(5);
            // Same four prefixes as the joint-identifier rule. Both lists must be kept in step if
            // the codes change.
            List<string> cjrrJointIntervCodes = new List<string>() {
                "1VA53", "1SQ53", "1VG53", "1VP53" };
            // A non-joint intervention disables revision reason.
            if (!cjrrJointIntervCodes.Contains(theIntervention))
            {
                //MED-2259
                return new cStateResult("FK21332", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }


            // Exact "Y" on the out-of-hospital indicator disables the field, with no case folding.
            if (oohIndicator.ValidateValue == "Y")
            {
                // An out-of-hospital row never takes a revision reason.
                return new cStateResult("FK21332", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }

            //FK - FK23432 51.37 - condition added per GBR document comment
            //MED-2259 added not joiintindicator and statusatttribute check 
            if (oohIndicator.ValidateValue.Length == 0
                && intervJointIdentifier.ValidateValue.Length > 0
                && statusAttribute.ValidateValue != "R")
            {
                // Empty indicator and a joint identifier entered, but a status other than exactly
                // "R", disables the field. For example, status "P" ends here.
                return new cStateResult("FK21332", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
              

            //23-FEB-2024 Changed ELSE IF to IF so invalid statusatttribute value would return an error correctly
            bool rev1found = false;
            
            // Scans every row's revision reason; any non-empty value sets rev1found.
            foreach (IFieldEdit item in revisionReasons)
            {
                // Any text at all counts, with no value check.
                if (item.ValidateValue.Length > 0)
                {
                    // The flag stays true once set.
                    rev1found = true;                    
                }
            }
            
            // Only listed prefixes reach this point, because unlisted ones already returned.
            if (cjrrJointIntervCodes.Contains(theIntervention))
            {
                // Status must be exactly "R". Unlike the joint rule there is no ToUpper, so "r"
                // falls through to Disable.
                if (statusAttribute.ValidateValue == "R")
                {
                    // Same empty-indicator and identifier-present conditions as the disable test
                    // above, now paired with status R.
                    if (oohIndicator.ValidateValue.Length == 0
                        && intervJointIdentifier.ValidateValue.Length > 0)
                    {
                        //MED-2488
                        if (!rev1found)
                        {
                            // No row has a revision reason yet.
                            return new cStateResult(
                                "FK21332", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
                        }
                        else
                        {
                            // Some row already has a revision reason. The result is the same
                            // enabled state, and rev1found only chooses between the two returns.
                            return new cStateResult(
                                "FK21332", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
                        }
                    }
                }
            }
            // Covers a status other than "R", an empty joint identifier, or a non-empty indicator
            // that is not "Y". For example, status "R" with identifier empty gives Disable.
            return new cStateResult("FK21332", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            #endregion
        }       
        #endregion LORLANIX-6413 2018 Provider Updates -Revision Reason
        #endregion LORLANIX-6413 2018 Provider Updates

        #region LORLANIX-6416 2018 Provider Edits - SDS 2018 Inter. Provider Edits

        #region NS LORLANIX-6416 2018 Provider Edits
        /// <summary>
        /// FK22901 LORLANIX-6416 Review Enhancements and implement new OOI field
        /// </summary>
        /// <param name="cjrrFlag"></param>
        /// <returns></returns>
        public override IStateResult SDS_CJRR_GridHeader(string cjrrFlag)
        {
            // The grid header is enabled only for the exact CJRR flag "1".
            if (cjrrFlag == "1")
            {
                // Enable with false, like the other enabled results.
                return new cStateResult("FK22901", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // This Disable pairs with false, unlike most disabled results in this file, which
                // pair Disable with true.
                return new cStateResult("FK22901", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
            }

        }
        #endregion
        #endregion

        #region LORLANIX-2105 2018 MH, IMC edits
        #region LORLANIX-2105 2018 MH, IMC edits - Legal Status on Arrival
        /// <summary>
        /// Field/Data Element #: FK21614
        /// Field/Data Element Label: Legal Status on Arrvial
        /// </summary>
        public override IStateResult SDS_MHLegalStatusUponArrivalToED(
            string institutionType,
            List<IFieldEdit> patientServices,
            IFieldEdit entryCode,
            IFieldEdit mhLegalStatusUponArrivalToED)
        {
            // Only institution types 1 and 5 go on to the service and entry-code tests.
            if (institutionType == "1" || institutionType == "5")
            {
                // Needs both a mental-health patient service and entry code E (case-insensitive).
                if (CheckPatientServiceMentalHealth(patientServices) &&
                    entryCode.ValidateValue.ToUpper()  == "E")
                {
                    // The range test runs only when the legal status has text.
                    if (mhLegalStatusUponArrivalToED.ValidateValue.Length > 0)
                    {
                        // Values parsed below 10 or above 99 take this branch, for example "5" or
                        // "100".
                        if (
                            ct.ParseInteger(mhLegalStatusUponArrivalToED.ValidateValue) < 10
                            || ct.ParseInteger(mhLegalStatusUponArrivalToED.ValidateValue) > 99
                            )
                        {
                            // An out-of-range value still gives Enable.
                            return new cStateResult("FK21614", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                        }
                    }
                    // In-range or empty values are enabled too.
                    return new cStateResult("FK21614", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            // Every other path is enabled as well, so legal status on arrival is enabled for all
            // inputs.
            return new cStateResult("FK21614", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        #endregion

        #region LORLANIX-2105 2018 MH, IMC edits - Legal Status at Admission
        /// <summary>
        /// Field/Data Element #: FK21615
        /// Field/Data Element #: Legal Status at Admission
        /// </summary>
        public override IStateResult SDS_MHLegalStatusAtAdmission(
            string institutionType,
            List<IFieldEdit> patientServices,
            IFieldEdit mhLegalStatusAtAdmission)
        {
            // Institution types 1 and 5 with a mental-health service reach the range test.
            if (institutionType == "1" || institutionType == "5")
            {
                // CheckPatientServiceMentalHealth decides whether the admission legal status is
                // checked at all.
                if (CheckPatientServiceMentalHealth(patientServices))
                {
                    // The value must have text and parse to 10 through 99 inclusive. The &&
                    // short-circuits, so an empty value is never parsed.
                    if (mhLegalStatusAtAdmission.ValidateValue.Length > 0
                         && (
                            ct.ParseInteger(mhLegalStatusAtAdmission.ValidateValue) >= 10
                            && ct.ParseInteger(mhLegalStatusAtAdmission.ValidateValue) <= 99
                            )
                        )
                    {
                        // In range, for example "10" or "99".
                        return new cStateResult("FK21615", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                    }
                    // Empty or out-of-range values for these institutions are also enabled.
                    return new cStateResult("FK21615", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            // Other institution types or services give the same enabled result.
            return new cStateResult("FK21615", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        #endregion

        #region LORLANIX-2105 2018 MH, IMC edits - Type/Method Restraint Period 1(00-05)
        /// <summary>
        /// Field/Data Element #: FK21616
        /// Field/Data Element #: Type/Method Restraint Period 1(00-05)
        /// </summary>
        public override IStateResult SDS_MHTypeOfRestraint01(
            string institutionType,
            List<IFieldEdit> patientServices,
            IFieldEdit mhTypeOfRestraint01)
        {
            // Allowed restraint types, matched exactly and case-sensitively.
            List<string> validValues = new List<string>() { "M", "C", "P", "S", "N" };
            // The flag on the result depends on this path. Types 1 and 5 with a mental-health
            // service get true, and everyone else gets false.
            if (institutionType == "1" || institutionType == "5")
            {
                // Only records with a mental-health service use the valid-value test.
                if (CheckPatientServiceMentalHealth(patientServices))
                {
                    // A non-empty value that is in validValues, for example "M".
                    if (mhTypeOfRestraint01.ValidateValue.Length > 0
                           && validValues.Contains(mhTypeOfRestraint01.ValidateValue))
                    {
                        // Enable paired with true for a listed restraint type.
                        return new cStateResult("FK21616", 1, eFieldEnabled.Enable, eFieldStatus.None, true);
                    }
                    else
                    {
                        // An empty or unlisted value, for example "X", also gives Enable with
                        // true.
                        return new cStateResult("FK21616", 1, eFieldEnabled.Enable, eFieldStatus.None, true);
                    }
                }
            }
            // Institutions other than 1 and 5, or no mental-health service, give Enable with
            // false.
            return new cStateResult("FK21616", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        #endregion

        #region LORLANIX-2105 2018 IMC edits - Type/Method Restraint Period 2 (00-11)
        /// <summary>
        /// Field/Data Element #: FK21618
        /// Field/Data Element #: Type/Method Restraint Period 2(00-11)
        /// </summary>
        public override IStateResult SDS_MHTypeOfRestraint02(
            string institutionType,
            List<IFieldEdit> patientServices,            
            IFieldEdit mhFrequencyOfRestraint01,
            IFieldEdit mhTypeOfRestraint01)
        {
            // Period 1 type and frequency both "N" (exact, case-sensitive) disable period 2 before
            // any other check.
            if (mhTypeOfRestraint01.ValidateValue == "N" && mhFrequencyOfRestraint01.ValidateValue == "N")
            {
                // For example, type "N" with frequency "N" disables the next period's type.
                return new cStateResult("FK21618", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            // Otherwise, any text in the period 1 frequency enables the period 2 type, whatever
            // the institution type.
            if (mhFrequencyOfRestraint01.ValidateValue.Length > 0)
            {
                // The institution and service checks below lead to the same enabled result as the
                // fallthrough.
                if (institutionType == "1" || institutionType == "5")
                {
                    if (CheckPatientServiceMentalHealth(patientServices))
                    {
                        // Enabled for institution types 1 and 5 with a mental-health service.
                        return new cStateResult("FK21618", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                    }
                }
                //LORLANIX-721 a NULL field should allow entry - LORLANIX-875 added else here
                return new cStateResult("FK21618", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                //LORLANIX-721 Soft Edit for null field, if sd-Frequency Restraint-Period 1 is null
                return new cStateResult("FK21618", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        #endregion

        #region LORLANIX-2105 2018 IMC edits - Type/Method Restraint Period 3 (00-17)
        /// <summary>
        /// Field/Data Element #: FK21620
        /// Field/Data Element #: Type/Method Restraint Period 3(00-17)
        /// </summary>
        public override IStateResult SDS_MHTypeOfRestraint03(
            string institutionType,
            List<IFieldEdit> patientServices,
            IFieldEdit mhFrequencyOfRestraint02,
            IFieldEdit mhTypeOfRestraint02)
        {
            // Period 2 type and frequency both exactly "N" disable period 3.
            if (mhTypeOfRestraint02.ValidateValue == "N" && mhFrequencyOfRestraint02.ValidateValue == "N")
            {
                // Disable with true for the N/N pair.
                return new cStateResult("FK21620", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            // A non-empty period 2 frequency enables the period 3 type.
            if (mhFrequencyOfRestraint02.ValidateValue.Length > 0)
            {
                // Institution type only changes which enabled return is taken.
                if (institutionType == "1" || institutionType == "5")
                {
                    if (CheckPatientServiceMentalHealth(patientServices))
                    {
                        // Mental-health path, enabled.
                        return new cStateResult("FK21620", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                    }
                }
                //LORLANIX-721 a NULL field should allow entry - LORLANIX-875 added else here
                return new cStateResult("FK21620", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                //LORLANIX-721 Soft Edit for null field, if sd-Frequency Restraint-Period 2 is null
                return new cStateResult("FK21620", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        #endregion

        #region LORLANIX-2105 2018 IMC edits - Type/Method Restraint Period 4 (00-23)
        /// <summary>
        /// Field/Data Element #: FK21622
        /// Field/Data Element #: Type/Method Restraint Period 4(00-23)
        /// </summary>
        public override IStateResult SDS_MHTypeOfRestraint04(
            string institutionType,
            List<IFieldEdit> patientServices,           
            IFieldEdit mhFrequencyOfRestraint03,
            IFieldEdit mhTypeOfRestraint03)
        {
            // Period 3 type and frequency both "N" disable the period 4 type.
            if (mhTypeOfRestraint03.ValidateValue == "N" && mhFrequencyOfRestraint03.ValidateValue == "N")
            {
                // Disable with true when period 3 is N/N.
                return new cStateResult("FK21622", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            // Any text in the period 3 frequency enables period 4.
            if (mhFrequencyOfRestraint03.ValidateValue.Length > 0)
            {
                // The institution and service branch returns the same Enable as the fallthrough.
                if (institutionType == "1" || institutionType == "5")
                {
                    if (CheckPatientServiceMentalHealth(patientServices))
                    {
                        // Enabled for mental-health providers.
                        return new cStateResult("FK21622", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                    }
                }
                // Enabled for other institutions that have a period 3 frequency.
                return new cStateResult("FK21622", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                //LORLANIX-721 Soft Edit for null field, if sd-Frequency Restraint-Period 3 is null
                return new cStateResult("FK21622", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        #endregion

        #region LORLANIX-2105 2018 IMC edits - Frequency of Restraint Period 1(00-05)
        /// <summary>
        /// Field/Data Element #: FK21617
        /// Field/Data Element #: Frequency of Restraint Period 1(00-05)
        /// </summary>
        public override IStateResult SDS_MHFrequencyOfRestraint01(
            string institutionType,
            List<IFieldEdit> patientServices,
            IFieldEdit mhTypeOfRestraint01,
            IFieldEdit mhFrequencyOfRestraint01)
        {
            //LORLANIX-875 added N to frequency list
            List<string> frequencyOfRestraint = new List<string>() { "C", "D", "I", "U","N" };
            // The frequency field is enabled only when its period's restraint type has text. An
            // empty type gives Disable.
            if (mhTypeOfRestraint01.ValidateValue.Length > 0)
            {
                // Institution types 1 and 5 run the valid-value test, but every outcome below is
                // Enable.
                if (institutionType == "1" || institutionType == "5")
                {
                    // Mental-health service check on the full patient-service list.
                    if (CheckPatientServiceMentalHealth(patientServices))
                    {
                        // Already true at this point because of the outer test.
                        if (mhTypeOfRestraint01.ValidateValue.Length > 0)
                        {
                            // The frequency must be one of C, D, I, U or N (case-sensitive).
                            if (mhFrequencyOfRestraint01.ValidateValue.Length > 0
                                && frequencyOfRestraint.Contains(mhFrequencyOfRestraint01.ValidateValue))
                                    {
                                // For example, frequency "C" is enabled.
                                return new cStateResult("FK21617", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                            }
                            else
                            {
                                // An empty or unlisted frequency is also enabled.
                                return new cStateResult("FK21617", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                            }
                        }
                    }
                }
                // Enabled for any institution whose period 1 type has text.
                return new cStateResult("FK21617", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            // Reached only when the period 1 type is empty.
            return new cStateResult("FK21617", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }
        #endregion

        #region LORLANIX-2105 2018 IMC edits - Frequency of Restraint Period 2(00-11)
        /// <summary>
        /// Field/Data Element #: FK21619
        /// Field/Data Element #: Frequency of Restraint Period 2(00-11)
        /// </summary>
        public override IStateResult SDS_MHFrequencyOfRestraint02(
            string institutionType,
            List<IFieldEdit> patientServices,
            IFieldEdit mhTypeOfRestraint02,
            IFieldEdit mhFrequencyOfRestraint02)
        {
            //LORLANIX-875 added N to frequency list
            List<string> frequencyOfRestraint = new List<string>() { "C", "D", "I", "U","N" };
            // Same shape as period 1, keyed FK21619. The period 2 type must have text to enable.
            if (mhTypeOfRestraint02.ValidateValue.Length > 0)
            {
                if (institutionType == "1" || institutionType == "5")
                {
                    // The service check applies only for institution types 1 and 5.
                    if (CheckPatientServiceMentalHealth(patientServices))
                    {
                        if (mhTypeOfRestraint02.ValidateValue.Length > 0)
                        {
                            // List membership is exact, so "c" is not in the list, yet it still
                            // ends in Enable.
                            if (mhFrequencyOfRestraint02.ValidateValue.Length > 0
                                && frequencyOfRestraint.Contains(mhFrequencyOfRestraint02.ValidateValue))
                            {
                                // A listed frequency gives Enable.
                                return new cStateResult("FK21619", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                            }
                            else
                            {
                                // An unlisted or empty frequency also gives Enable.
                                return new cStateResult("FK21619", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                            }
                        }
                    }
                }
                // Enabled whenever the period 2 type has text.
                return new cStateResult("FK21619", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            // An empty period 2 type disables its frequency field.
            return new cStateResult("FK21619", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }
        #endregion

        #region LORLANIX-2105 2018 IMC edits - Frequency of Restraint Period 3(00-17)
        /// <summary>
        /// Field/Data Element #: FK21621
        /// Field/Data Element #: Frequency of Restraint Period 3(00-17)
        /// </summary>
        public override IStateResult SDS_MHFrequencyOfRestraint03(
            string institutionType,
            List<IFieldEdit> patientServices,
            IFieldEdit mhTypeOfRestraint03,
            IFieldEdit mhFrequencyOfRestraint03)
        {
            //LORLANIX-875 added N to frequency list
            List<string> frequencyOfRestraint = new List<string>() { "C", "D", "I", "U","N" };
            // Period 3 version, keyed FK21621. It is enabled only when the type has text.
            if (mhTypeOfRestraint03.ValidateValue.Length > 0)
            {
                if (institutionType == "1" || institutionType == "5")
                {
                    // Mental-health service check for institution types 1 and 5.
                    if (CheckPatientServiceMentalHealth (patientServices))
                {
                    if (mhTypeOfRestraint03.ValidateValue.Length > 0)
                    {
                        // Exact match against C, D, I, U or N.
                        if (mhFrequencyOfRestraint03.ValidateValue.Length > 0
                            && frequencyOfRestraint.Contains(mhFrequencyOfRestraint03.ValidateValue))
                        {
                            // Enabled for a listed frequency.
                            return new cStateResult("FK21621", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                        }
                        else
                        {
                            // Enabled for an unlisted or empty frequency.
                            return new cStateResult("FK21621", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                        }
                    }
                }
                }
                // Enabled when the period 3 type has text.
                return new cStateResult("FK21621", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            // An empty period 3 type disables the frequency.
            return new cStateResult("FK21621", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }
        #endregion

        #region LORLANIX-2105 2018 IMC edits - Frequency of Restraint Period 4(00-23)
        /// <summary>
        /// Field/Data Element #: FK21623
        /// Field/Data Element #: Frequency of Restraint Period 4(00-23)
        /// </summary>
        public override IStateResult SDS_MHFrequencyOfRestraint04(
            string institutionType,
            List<IFieldEdit> patientServices,
            IFieldEdit mhTypeOfRestraint04,
            IFieldEdit mhFrequencyOfRestraint04)
        {
            //LORLANIX-875 added N to frequency list
            List<string> frequencyOfRestraint = new List<string>() { "C", "D", "I", "U","N" };
            // Period 4 version, keyed FK21623. An empty type disables the field.
            if (mhTypeOfRestraint04.ValidateValue.Length > 0)
            {
                //only for mental health providers
                if (institutionType == "1" || institutionType == "5")
                {
                    // Mental-health service check for types 1 and 5.
                    if (CheckPatientServiceMentalHealth(patientServices))
                    {
                        if (mhTypeOfRestraint04.ValidateValue.Length > 0)
                        {
                            // Valid-value test on the period 4 frequency.
                            if (mhFrequencyOfRestraint04.ValidateValue.Length > 0
                                && frequencyOfRestraint.Contains(mhFrequencyOfRestraint04.ValidateValue))
                            {
                                // A listed frequency, for example "U", gives Enable.
                                return new cStateResult("FK21623", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                            }
                            else
                            {
                                // An unlisted frequency also gives Enable.
                                return new cStateResult("FK21623", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                            }
                        }
                    }
                }
                // Enabled whenever the period 4 type has text.
                return new cStateResult("FK21623", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            // An empty period 4 type disables the frequency field.
            return new cStateResult("FK21623", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }
        #endregion
        #endregion Blood fields 2018/2019
        #region MED2236 2018/2019 Blood field soft edits
        #region MED2236 Blood Field Mandatory Entities

        /// <summary>
        /// Field#: FK21802
        /// </summary>
        public override IStateResult SDS_TransfusionIndicator(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory)
        {
            // The condition holds for a non-4 institution of type 1, or an institution starting
            // with 3 or 6, provided the admit category is neither S nor R (case-insensitive).
            // Either way the result below is the same.
            if ((institutionNumber.Left(1) != "4" && institutionType == "1" && admitCategory.ValidateValue.ToUpper() != "S" && admitCategory.ValidateValue.ToUpper() != "R") || ((institutionNumber.Left(1) == "3" || institutionNumber.Left(1) == "6") && (admitCategory.ValidateValue.ToUpper() != "S" && admitCategory.ValidateValue.ToUpper() != "R")))//LORLANIX-2152, LORLANIX-2400
            {
                // For example, institution "3…" with admit "U" gives Enable.
                return new cStateResult("FK21802", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            // Institution "4…" with admit "S" also gives Enable, so the transfusion indicator is
            // enabled for every input.
            return new cStateResult("FK21802", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Field#: FK21824
        /// </summary>
        public override IStateResult SDS_CryoprecipitatePlasma(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA,
            IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            // Forwards all product fields unchanged and supplies only its own key. The result
            // depends on the transfusion indicator as decided in CheckBloodFields.
            return CheckBloodFields("FK21824", institutionType, institutionNumber, admitCategory, transfusionIndicator,
           redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC,
            fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Field#: FK21828
        /// </summary>
        public override IStateResult SDS_CryosupernatantPlasma(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA,
            IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            // Same forwarding with key FK21828. The argument order must match CheckBloodFields
            // exactly, because every product field has the same IFieldEdit type and a swap would
            // not cause a compile error.
            return CheckBloodFields("FK21828", institutionType, institutionNumber, admitCategory, transfusionIndicator,
           redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC,
            fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Field#: FK21832
        /// </summary>
        public override IStateResult SDS_IVIG_SCIG(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA,
            IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            // Key FK21832. Indicator Y enables the field, anything else disables it.
            return CheckBloodFields("FK21832", institutionType, institutionNumber, admitCategory, transfusionIndicator,
           redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC,
            fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Field#: FK21836
        /// </summary>
        public override IStateResult SDS_Fibrinogen(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA,
            IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            // Key FK21836, forwarding the same nineteen arguments.
            return CheckBloodFields("FK21836", institutionType, institutionNumber, admitCategory, transfusionIndicator,
           redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC,
            fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Field#: FK21840
        /// </summary>
        public override IStateResult SDS_PCC(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA,
            IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            // Key FK21840. The keys of these wrappers step by 4, from FK21824 to FK21856.
            return CheckBloodFields("FK21840", institutionType, institutionNumber, admitCategory, transfusionIndicator,
           redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC,
            fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Field#: FK21844
        /// </summary>
        public override IStateResult SDS_FEIBA(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA,
            IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            // Key FK21844, same delegation.
            return CheckBloodFields("FK21844", institutionType, institutionNumber, admitCategory, transfusionIndicator,
           redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC,
            fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Field#: FK21848
        /// </summary>
        public override IStateResult SDS_AntithrombinIII(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA,
            IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            // Key FK21848, same delegation.
            return CheckBloodFields("FK21848", institutionType, institutionNumber, admitCategory, transfusionIndicator,
           redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC,
            fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Field#: FK21852
        /// </summary>
        public override IStateResult SDS_C1Inhibitor(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA,
            IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            // Key FK21852, same delegation.
            return CheckBloodFields("FK21852", institutionType, institutionNumber, admitCategory, transfusionIndicator,
           redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC,
            fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Field#: FK21856
        /// </summary>
        public override IStateResult SDS_ProteinC_OtherFactors(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA,
            IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            // Key FK21856, the last blood-product field sent to CheckBloodFields.
            return CheckBloodFields("FK21856", institutionType, institutionNumber, admitCategory, transfusionIndicator,
           redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC,
            fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }
        #endregion
        #endregion MED2236 2018/2019 Blood field soft edits
    }
    #endregion MED-604 - Replace ParseIntegerSigned with ParseInteger
}
