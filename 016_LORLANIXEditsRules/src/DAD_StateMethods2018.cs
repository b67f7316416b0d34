/*
 * Decides, field by field, whether an entry field is enabled or disabled and which status it
 * carries, by reading the current values of related fields and context strings such as province
 * code, institution type, reproductive-care value or mental-health flag. Each public rule
 * overrides a base-class rule and returns a new cStateResult built from a field key, an occurrence
 * number, an eFieldEnabled value, an eFieldStatus value and a final boolean flag. Single fields
 * are reported at occurrence 1, while the two intervention rules walk repeating lists and add one
 * result per occurrence to an IStateResults collection. The blood-product rules all delegate to
 * CheckBloodFields, and the class declares no fields of its own.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;
using System;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Extends the DAD_StateMethods2016 rule set; each override here replaces the base rule for the
    /// same field, and any rule not overridden keeps the base behaviour through inheritance.
    /// </summary>
    public class DAD_StateMethods2018 : DAD_StateMethods2016
    {
        #region Constructors
        /// <summary>
        /// Internal, so only code in the same assembly can build it; the cached lookups go straight
        /// to the base constructor, and no method declared in this class reads them directly.
        /// </summary>
        internal DAD_StateMethods2018(CachedLookUps cachedLookUps)
            : base(cachedLookUps)
        {
        }
        #endregion
 
        /// <summary>
        /// The blood-product rules below use this and differ only in the field key they pass. It
        /// has three outcomes: disabled with the final flag true when the transfusion indicator is
        /// not Y; enabled with CIHIError status when the institution number's Left(1) is "6" but
        /// none of the fourteen product fields is Y; otherwise enabled with no status. Example:
        /// indicator "y", Left(1) "6", every product blank gives CIHIError; the same record with
        /// plasma "Y" gives no status.
        /// </summary>
        protected override IStateResult CheckBloodFields(string fieldKey, string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin,
            IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG,
            IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            // ToUpper makes the test case-insensitive, so "y" counts as Y; it runs first, so a
            // record without a transfusion disables the product field before any product value is
            // looked at.
            if (transfusionIndicator.ValidateValue.ToUpper() != "Y")
                return new cStateResult(fieldKey, 1, eFieldEnabled.Disable, eFieldStatus.None, true);

            // Every product field must differ from Y after upper-casing for the error status; a
            // single Y anywhere among the fourteen, including the field whose state is being
            // decided, ends the chain early and falls through to the plain enabled result.
            if (institutionNumber.Left(1) == "6" && redCell.ValidateValue.ToUpper() != "Y" && platelets.ValidateValue.ToUpper() != "Y" &&
              plasma.ValidateValue.ToUpper() != "Y" && albumin.ValidateValue.ToUpper() != "Y" &&
              otherBlood.ValidateValue.ToUpper() != "Y" && cryoprecipitatePlasma.ValidateValue.ToUpper() != "Y" &&
              cryosupernatantPlasma.ValidateValue.ToUpper() != "Y" && iVIG_SCIG.ValidateValue.ToUpper() != "Y" &&
              pCC.ValidateValue.ToUpper() != "Y" && fEIBA.ValidateValue.ToUpper() != "Y" &&
              antithrombinIII.ValidateValue.ToUpper() != "Y" && fibrinogen.ValidateValue.ToUpper() != "Y" &&
              c1Inhibitor.ValidateValue.ToUpper() != "Y" && proteinC_OtherFactors.ValidateValue.ToUpper() != "Y")
                return new cStateResult(fieldKey, 1, eFieldEnabled.Enable, eFieldStatus.CIHIError, false);

            // Reached when a transfusion is indicated and either the institution number's Left(1)
            // is not "6" or at least one product is marked Y.
            return new cStateResult(fieldKey, 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Province codes are compared exactly and case-sensitively, so a lower-case code matches
        /// no case label and lands in default. Entry code and admission category are read only
        /// under NS; institution type is examined only under AB and ON.
        /// </summary>
        public override IStateResult DAD_ResidenceCode(string submittingProvince, string institutionType,
            IFieldEdit entryCode, IFieldEdit admissionCategory)
        {
            // A null province matches no case label and also reaches default.
            switch (submittingProvince) {
                // These five codes return an enabled, status-free result for FK10105.
                case "NF": case "NL":
                case "NB": case "NT": case "NU":
                    return new cStateResult("FK10105", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

                // A second group of five codes that returns the same enabled result as the group
                // above.
                case "MB": case "YT": case "PE":
                case "SK": case "BC":
                    return new cStateResult("FK10105", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

                // NS enables the field only when the entry code is not S and the admission
                // category is not R, both compared case-insensitively; either one matching
                // disables it with the final flag true. Example: entry "s", category "U" disables;
                // entry "A", category "U" enables.
                case "NS": 
                    if (entryCode.ValidateValue.ToUpper() != "S" 
                        && admissionCategory.ValidateValue.ToUpper() != "R")
                        return new cStateResult("FK10105", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                    else
                        return new cStateResult("FK10105", 1, eFieldEnabled.Disable, eFieldStatus.None, true);

                // Both branches under AB and ON return the same enabled result, so the institution
                // type does not change the outcome for these provinces.
                case "AB": case "ON":
                    if (institutionType == "1")
                        return new cStateResult("FK10105", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                    else
                        return new cStateResult("FK10105", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

                // Any province not listed above, including an empty string, disables FK10105 with
                // the final flag true.
                default:
                    return new cStateResult("FK10105", 1, eFieldEnabled.Disable, eFieldStatus.None, true);        
            }
        }

        /// <summary>
        /// The province list is consulted only after the entry-code and admission-category gate;
        /// listed provinces and all others then receive the same enabled result for FK10022.
        /// </summary>
        public override IStateResult DAD_RegisterNumber(string submittingProvince, string institutionType,
            IFieldEdit entryCode, IFieldEdit admissionCategory)
        {
            // Case-insensitive; either condition alone disables, e.g. entry "A" with category "r"
            // disables whatever the province.
            if (entryCode.ValidateValue.ToUpper() == "S"
                || admissionCategory.ValidateValue.ToUpper() == "R")
                return new cStateResult("FK10022", 1, eFieldEnabled.Disable, eFieldStatus.None, true);

            if (submittingProvince == "NB" || submittingProvince == "ON"
                || submittingProvince == "YT" || submittingProvince == "NL"
                || submittingProvince == "NS")
            {
                return new cStateResult("FK10022", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK10022", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// Takes no inputs and always enables FK10023 with no status.
        /// </summary>
        public override IStateResult DAD_SecondChartRegisterNumber()
        {
            return new cStateResult("FK10023", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Always disables FK10502 with the final flag true; none of the parameters affect the
        /// result.
        /// </summary>
        public override IStateResult DAD_Weight(int ageDays, IFieldEdit institutionNumber, IFieldEdit entryCode, IFieldEdit birthDate)
        {
            return new cStateResult("FK10502", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Every path ends in the same enabled, status-free result for FK10120; the checks below
        /// only choose which return statement is reached, so changing the outcome for one case
        /// means changing that specific return.
        /// </summary>
        public override IStateResult DAD_WeightKg(int ageDays, IFieldEdit institutionNumber, IFieldEdit entryCode, IFieldEdit birthDate)
        {
            // Left(1) values "6" and "0" with entry code S return here; any other S entry returns
            // at the next check with the identical result.
            if (institutionNumber.Left(1) == "6" || institutionNumber.Left(1) == "0")
            {
                if (entryCode.ValidateValue.ToUpper() == "S")
                    return new cStateResult("FK10120", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            if (entryCode.ValidateValue.ToUpper() == "S")
                return new cStateResult("FK10120", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

            // Either entry code N (case-insensitive) or an age under 29 days, e.g. ageDays 28,
            // leads into the birth-date test; ageDays 29 with entry "A" skips it.
            if (entryCode.ValidateValue.ToUpper() == "N"
                || ageDays < 29)
            {
                // IsDate comes from cCommonMethods; whether it returns true or false, execution
                // ends at an enabled result.
                if (cCommonMethods.IsDate(birthDate.ValidateValue))
                    return new cStateResult("FK10120", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            return new cStateResult("FK10120", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Gate order matters: entry code and institution type are checked before the time field,
        /// so a filled time never enables the date for a non-E entry or an institution type other
        /// than "1". When no rule matches the method returns null instead of a result, so callers
        /// must handle a null IStateResult.
        /// </summary>
        public override IStateResult DAD_DatePatientLeftED(string submittingProvince, string institutionType, IFieldEdit timePatientLeftED,
            IFieldEdit institutionNumber, IFieldEdit entryCode)
        {
            // Case-insensitive: "e" passes, while any other value, including an empty one,
            // disables FK10309 with the final flag true.
            if (entryCode.ValidateValue.ToUpper() != "E")
                return new cStateResult("FK10309", 1, eFieldEnabled.Disable, eFieldStatus.None, true);

            if (institutionType != "1")
                return new cStateResult("FK10309", 1, eFieldEnabled.Disable, eFieldStatus.None, true);

            // Any non-empty time value enables the date field once the two gates above are passed.
            if (timePatientLeftED.ValidateValue.Length > 0)
                return new cStateResult("FK10309", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

            // Reached only with entry E, institution type "1" and a blank time; the institution
            // number's Left(1) must be 5, 6, 9, 8, 0 or 2 to enable. Example: Left(1) "8" enables,
            // Left(1) "3" falls through to null.
            if (institutionNumber.Left(1) == "5" || institutionNumber.Left(1) == "6" || institutionNumber.Left(1) == "9" || institutionNumber.Left(1) == "8"
                || institutionNumber.Left(1) == "0" || institutionNumber.Left(1) == "2")
            {
                if (institutionType == "1" && entryCode.ValidateValue.ToUpper() == "E")
                    return new cStateResult("FK10309", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            // Null is returned for combinations such as entry E, type "1", blank time and an
            // institution number whose Left(1) is "4"; no cStateResult is produced.
            return null;
        }

        /// <summary>
        /// Same gate order as the date rule, but with no institution-number fallback: with entry E,
        /// type "1" and a blank date the method returns null.
        /// </summary>
        public override IStateResult DAD_TimePatientLeftED(string institutionType, IFieldEdit datePatientLeftED, IFieldEdit entryCode)
        {
            if (entryCode.ValidateValue.ToUpper() != "E")
                return new cStateResult("FK10310", 1, eFieldEnabled.Disable, eFieldStatus.None, true);

            if (institutionType != "1")
                return new cStateResult("FK10310", 1, eFieldEnabled.Disable, eFieldStatus.None, true);

            // A non-empty date enables FK10310 with no status.
            if (datePatientLeftED.ValidateValue.Length > 0)
                return new cStateResult("FK10310", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

            // Null return for a blank date; callers of this override must accept it.
            return null;
        }

        /// <summary>
        /// Matching is exact on the raw ValidateValue with no trimming or upper-casing, so "5" does
        /// not match "05". Codes in the first list disable FK10404; every other value, whether in
        /// the second list or not, enables it.
        /// </summary>
        public override IStateResult DAD_InstitutionTo(IFieldEdit dischargeDisposition)
        {
            // A fresh list is built on each call; the same local is reassigned below to the second
            // code set, so it holds two different lists in turn.
            List<string> DispositionList = new List<string> { "05", "08", "09", "61", "62",
                "65", "66", "67", "72", "73", "74" };

            if (DispositionList.Contains(dischargeDisposition.ValidateValue))
                return new cStateResult("FK10404", 1, eFieldEnabled.Disable, eFieldStatus.None, true);

            // Values 10, 20, 30 and 40 take the enabled return, the same result given to unlisted
            // codes after this check.
            DispositionList = new List<string> { "10", "20", "30", "40" };

            if (DispositionList.Contains(dischargeDisposition.ValidateValue))
                return new cStateResult("FK10404", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

            // Reached for empty or unlisted disposition values, which are enabled rather than
            // disabled.
            return new cStateResult("FK10404", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// The reproductive-care value picks the branch: "3", "5" and "4" each end in an enabled
        /// FK11902, and any other value, including empty, disables it with the final flag true.
        /// Comparisons are exact string matches, so " 3" or "03" falls to the disabled result.
        /// </summary>
        public override IStateResult DAD_PrevTermDelivery(string reproductiveCare, string provinceCode,
            IFieldEdit previousTerm, IFieldEdit previousPreTerm, IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic,
            IFieldEdit previousLiveBirth, IFieldEdit gestationalAge)
        {
            // PE and every other province reach the same enabled result under care value 3.
            if (reproductiveCare == "3") {
                if (provinceCode == "PE")
                    return new cStateResult("FK11902", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                else
                    return new cStateResult("FK11902", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            if (reproductiveCare == "5") {
                // CheckReprodFieldsObs is inherited from the base class; its answer picks between
                // two returns that carry the same enabled result.
                if (CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                    return new cStateResult("FK11902", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                else
                    return new cStateResult("FK11902", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            if (reproductiveCare == "4") {
                // The || chain short-circuits, so CheckReprodfieldsTA runs only when the province
                // is none of the eight codes listed; for ON, for example, it is never called.
                if (provinceCode == "ON" || provinceCode == "MB" || provinceCode == "NB"
                    || provinceCode == "NL" || provinceCode == "NS" || provinceCode == "NU" || provinceCode == "YT"
                    || provinceCode == "AB" || CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, gestationalAge)) 
                    return new cStateResult("FK11902", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                else
                    return new cStateResult("FK11902", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            // Any reproductive-care value other than 3, 4 or 5 disables the field.
            return new cStateResult("FK11902", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Same structure as DAD_PrevTermDelivery, keyed FK11903: care values 3, 4 and 5 enable,
        /// anything else disables with the final flag true.
        /// </summary>
        public override IStateResult DAD_PrevPreTermDelivery(string reproductiveCare, string provinceCode,
            IFieldEdit previousTerm, IFieldEdit previousPreTerm, IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic,
            IFieldEdit previousLiveBirth, IFieldEdit gestationalAge)
        {
            if (reproductiveCare == "3") {
                if (provinceCode == "PE")
                    return new cStateResult("FK11903", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                else
                    return new cStateResult("FK11903", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            if (reproductiveCare == "5") {
                if (CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                    return new cStateResult("FK11903", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                else
                    return new cStateResult("FK11903", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            if (reproductiveCare == "4") {
                // As in the term-delivery rule, the gestational-age helper is evaluated only for
                // provinces outside the listed eight.
                if (provinceCode == "ON" || provinceCode == "MB" || provinceCode == "NB"
                    || provinceCode == "NL" || provinceCode == "NS" || provinceCode == "NU" || provinceCode == "YT"
                    || provinceCode == "AB" || CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, gestationalAge)) 
                    return new cStateResult("FK11903", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                else
                    return new cStateResult("FK11903", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            // Disabled for every reproductive-care value outside 3, 4 and 5.
            return new cStateResult("FK11903", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Same three enabling care values as the delivery rules, keyed FK11904, but the
        /// care-value-3 branch splits provinces into two lists before falling back to
        /// CheckReprodFieldsObs.
        /// </summary>
        public override IStateResult DAD_PrevSpontAbortions(string reproductiveCare, string provinceCode,
            IFieldEdit previousTerm, IFieldEdit previousPreTerm, IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic,
            IFieldEdit previousLiveBirth, IFieldEdit gestationalAge)
        {
            if (reproductiveCare == "3") {
                // NL, NS, NB and BC return here without calling any helper; other provinces move
                // to the second list, and CheckReprodFieldsObs runs only when the province is in
                // neither list.
                if (provinceCode == "NL" || provinceCode == "NS" || provinceCode == "NB" || provinceCode == "BC")
                    return new cStateResult("FK11904", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                else if (provinceCode == "ON" || provinceCode == "MB"
                    || provinceCode == "NU" || provinceCode == "PE" || provinceCode == "YT"
                    || provinceCode == "AB" || CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous,
                    previousTherapeutic, previousLiveBirth))
                    return new cStateResult("FK11904", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                else
                    return new cStateResult("FK11904", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            if (reproductiveCare == "5") {
                if (CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                    return new cStateResult("FK11904", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                else
                    return new cStateResult("FK11904", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            if (reproductiveCare == "4") {
                // Provinces outside the eight listed codes cause CheckReprodfieldsTA to run; every
                // branch still enables FK11904.
                if (provinceCode == "ON" || provinceCode == "MB" || provinceCode == "NB"
                    || provinceCode == "NL" || provinceCode == "NS" || provinceCode == "NU" || provinceCode == "YT"
                    || provinceCode == "AB" || CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, gestationalAge)) 
                    return new cStateResult("FK11904", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                else
                    return new cStateResult("FK11904", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            // Care values other than 3, 4 and 5 disable FK11904 with the final flag true.
            return new cStateResult("FK11904", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Keyed FK11905; enabled for care values 3, 4 and 5 and disabled with the final flag true
        /// otherwise. Its province lists differ from DAD_PrevSpontAbortions: the second care-3 list
        /// adds NT and leaves out AB, and the care-4 list also leaves out AB.
        /// </summary>
        public override IStateResult DAD_PrevTherAbortions(string reproductiveCare, string provinceCode,
            IFieldEdit previousTerm, IFieldEdit previousPreTerm, IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic,
            IFieldEdit previousLiveBirth, IFieldEdit gestationalAge)
        {
            if (reproductiveCare == "3") {
                // AB sits in neither care-3 list here, so for AB the CheckReprodFieldsObs helper
                // is called.
                if (provinceCode == "NL" || provinceCode == "NS" || provinceCode == "NB" || provinceCode == "BC")
                    return new cStateResult("FK11905", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                else if (provinceCode == "ON" || provinceCode == "MB" || provinceCode == "NT"
                    || provinceCode == "NU" || provinceCode == "PE" || provinceCode == "YT"
                    || CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                    return new cStateResult("FK11905", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                else
                    return new cStateResult("FK11905", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            if (reproductiveCare == "5") {
                if (CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                    return new cStateResult("FK11905", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                else
                    return new cStateResult("FK11905", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            if (reproductiveCare == "4") {
                // AB is absent from this list as well, so for AB CheckReprodfieldsTA is evaluated
                // before the enabled return.
                if (provinceCode == "ON" || provinceCode == "MB" || provinceCode == "NB"
                    || provinceCode == "NL" || provinceCode == "NS" || provinceCode == "NU" || provinceCode == "YT"
                    || CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, gestationalAge)) 
                    return new cStateResult("FK11905", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                else
                    return new cStateResult("FK11905", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            return new cStateResult("FK11905", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Unlike the other previous-pregnancy rules this one has no care-value-4 branch, so only 3
        /// and 5 enable FK11906, and it takes no gestational-age field.
        /// </summary>
        public override IStateResult DAD_PrevLiveBirths(string reproductiveCare, string provinceCode,
            IFieldEdit previousTerm, IFieldEdit previousPreTerm, IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic,
            IFieldEdit previousLiveBirth)
        {
            if (reproductiveCare == "3") {
                // For provinces outside both care-3 lists, CheckReprodFieldsObs is called before
                // the enabled result is returned.
                if (provinceCode == "NL" || provinceCode == "NS" || provinceCode == "NB" || provinceCode == "BC")
                    return new cStateResult("FK11906", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                else if (provinceCode == "ON" || provinceCode == "MB" || provinceCode == "NB"
                    || provinceCode == "NU" || provinceCode == "PE" || provinceCode == "YT"
                    || provinceCode == "AB" || CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                    return new cStateResult("FK11906", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                else
                    return new cStateResult("FK11906", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            if (reproductiveCare == "5") {
                if (CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                    return new cStateResult("FK11906", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                else
                    return new cStateResult("FK11906", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            // Care value 4 lands here along with any value other than 3 and 5.
            return new cStateResult("FK11906", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Enabled for care values 2 and 3, disabled with the final flag true for everything else.
        /// The province matters only under value 3, where PE or NL returns early with the same
        /// result the general check below gives.
        /// </summary>
        public override IStateResult DAD_BreastFeedingDischarge(string reproductiveCare, string provinceCode)
        {
            if (reproductiveCare == "3") {
                if (provinceCode == "PE" || provinceCode == "NL")
                    return new cStateResult("FK11911", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            // Covers care value 3 for provinces not caught above and value 2 for all provinces.
            if (reproductiveCare == "2" || reproductiveCare == "3")
                return new cStateResult("FK11911", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

            return new cStateResult("FK11911", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Care values 1, 3, 5 and 7 enable FK11907 straight away without looking at the pregnancy
        /// fields; 4 enables after an optional helper call; any other value, such as 2 or 6,
        /// disables it.
        /// </summary>
        public override IStateResult DAD_GestationalAge(string reproductiveCare, string provinceCode, 
            IFieldEdit previousTerm, IFieldEdit previousPreTerm, IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic, IFieldEdit gestationalAge)
        {
            if (reproductiveCare == "1" || reproductiveCare == "3" || reproductiveCare == "5" || reproductiveCare == "7") {
                return new cStateResult("FK11907", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            // CheckReprodfieldsTA receives the gestational-age field itself and is evaluated only
            // when the province is outside the eight listed codes.
            if (reproductiveCare == "4") {
                if (provinceCode == "ON" || provinceCode == "MB" || provinceCode == "NB"
                    || provinceCode == "NL" || provinceCode == "NS" || provinceCode == "NU" || provinceCode == "YT"
                    || provinceCode == "AB" || CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, gestationalAge)) 
                    return new cStateResult("FK11907", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                else
                    return new cStateResult("FK11907", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            return new cStateResult("FK11907", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Only care value 3 enables FK11909; the province list below leads to the same result that
        /// the general check gives for any province.
        /// </summary>
        public override IStateResult DAD_DeliveryTime(string reproductiveCare, string provinceCode)
        {
            if (provinceCode == "ON" || provinceCode == "MB" || provinceCode == "NB" 
                || provinceCode == "NL" || provinceCode == "NS" || provinceCode == "NT" || provinceCode == "NU"
                || provinceCode == "PE" || provinceCode == "YT" || provinceCode == "AB") {
                if (reproductiveCare == "3")
                    return new cStateResult("FK11909", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            // Catches care value 3 for provinces outside the list above, e.g. BC or SK.
            if (reproductiveCare == "3")
                return new cStateResult("FK11909", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

            // Disabled for every care value other than 3, whatever the province.
            return new cStateResult("FK11909", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Care value 4 enables FK11910 whatever the gestational age; every other value disables it
        /// with the final flag true.
        /// </summary>
        public override IStateResult DAD_LastMensesDate(string reproductiveCare, IFieldEdit gestationalAge)
        {
            // A gestational age of exactly "99" returns here; any other age reaches the next check
            // and gets the same enabled result.
            if (reproductiveCare == "4" && gestationalAge.ValidateValue == "99")
                return new cStateResult("FK11910", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            
            if (reproductiveCare == "4")
                return new cStateResult("FK11910", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

            return new cStateResult("FK11910", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Enabled when the entry code or admission category is S (case-insensitive) or the
        /// discharge disposition is exactly 72, 73 or 74; otherwise disabled with the final flag
        /// true. Example: entry "A", category "U", disposition "73" enables.
        /// </summary>
        public override IStateResult DAD_AutopsyPerformed(IFieldEdit entryCode, IFieldEdit admissionCategory, IFieldEdit dischargeDisposition)
        {
            List<string> DispositionList = new List<string> { "72", "73", "74" };
            // The disposition is neither upper-cased nor trimmed, so it must match the
            // two-character code exactly; the two S tests run first and short-circuit the list
            // lookup.
            if (entryCode.ValidateValue.ToUpper() == "S" || admissionCategory.ValidateValue.ToUpper() == "S" || DispositionList.Contains(dischargeDisposition.ValidateValue))
                return new cStateResult("FK12204", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

            return new cStateResult("FK12204", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Same condition as DAD_AutopsyPerformed, applied to FK12205.
        /// </summary>
        public override IStateResult DAD_CoronerCase(IFieldEdit entryCode, IFieldEdit admissionCategory, IFieldEdit dischargeDisposition)
        {
            List<string> DispositionList = new List<string> { "72", "73", "74" };
            if (entryCode.ValidateValue.ToUpper() == "S" || admissionCategory.ValidateValue.ToUpper() == "S" || DispositionList.Contains(dischargeDisposition.ValidateValue))
                return new cStateResult("FK12205", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

            return new cStateResult("FK12205", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Dispositions 72 and 74 enable FK12202 whether or not a main intervention line is
        /// present; 73 and every other value disable it. Example: disposition "73" with a filled
        /// intervention line disables.
        /// </summary>
        public override IStateResult DAD_DeathInOR(IFieldEdit dischargeDisposition, IFieldEdit mainInterventionLine)
        {
            // Handles 72 or 74 with a non-empty intervention line.
            if (dischargeDisposition.ValidateValue == "72" || dischargeDisposition.ValidateValue == "74")
            {
                if (mainInterventionLine.ValidateValue.Length > 0)
                    return new cStateResult("FK12202", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            
            // Handles 72 or 74 with an empty intervention line, the only case left for those
            // codes.
            if (dischargeDisposition.ValidateValue == "72" || dischargeDisposition.ValidateValue == "74")
            {
                if (mainInterventionLine.ValidateValue.Length == 0)
                    return new cStateResult("FK12202", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            return new cStateResult("FK12202", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Enables FK12203 only when the disposition is 72, 73 or 74 and the SCU number is both
        /// non-empty and not "99"; disposition 72 with SCU "99" is disabled.
        /// </summary>
        public override IStateResult DAD_DeathInSCU(IFieldEdit dischargeDisposition, IFieldEdit scuNumber)
        {
            if (dischargeDisposition.ValidateValue == "72" || dischargeDisposition.ValidateValue == "73" || dischargeDisposition.ValidateValue == "74")
            {
                if (scuNumber.ValidateValue != "99" && scuNumber.ValidateValue.Length > 0)
                    return new cStateResult("FK12203", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            return new cStateResult("FK12203", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Uses the same three disposition codes as the rules that follow; each rule allocates its
        /// own list per call and differs only in its field key.
        /// </summary>
        public override IStateResult DAD_DeathLessTwoPO(IFieldEdit dischargeDisposition)
        {
            List<string> DispositionList = new List<string> { "72", "73", "74" };
            if (DispositionList.Contains(dischargeDisposition.ValidateValue))
                return new cStateResult("FK12206", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

            return new cStateResult("FK12206", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Same disposition test as DAD_DeathLessTwoPO, for FK12207.
        /// </summary>
        public override IStateResult DAD_DeathTwoTenPO(IFieldEdit dischargeDisposition)
        {
            List<string> DispositionList = new List<string> { "72", "73", "74" };
            if (DispositionList.Contains(dischargeDisposition.ValidateValue))
                return new cStateResult("FK12207", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

            return new cStateResult("FK12207", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Same disposition test, for FK12208.
        /// </summary>
        public override IStateResult DAD_DeathGreaterTenPO(IFieldEdit dischargeDisposition)
        {
            List<string> DispositionList = new List<string> { "72", "73", "74" };
            if (DispositionList.Contains(dischargeDisposition.ValidateValue))
                return new cStateResult("FK12208", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

            return new cStateResult("FK12208", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Same disposition test, for FK12209.
        /// </summary>
        public override IStateResult DAD_DeathAfterAdmit(IFieldEdit dischargeDisposition)
        {
            List<string> DispositionList = new List<string> { "72", "73", "74" };
            if (DispositionList.Contains(dischargeDisposition.ValidateValue))
                return new cStateResult("FK12209", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

            return new cStateResult("FK12209", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Same disposition test, for FK12210.
        /// </summary>
        public override IStateResult DAD_TraumaDeath(IFieldEdit dischargeDisposition)
        {
            List<string> DispositionList = new List<string> { "72", "73", "74" };
            if (DispositionList.Contains(dischargeDisposition.ValidateValue))
                return new cStateResult("FK12210", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

            return new cStateResult("FK12210", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Same disposition test, for FK12211.
        /// </summary>
        public override IStateResult DAD_PregnancyDeath(IFieldEdit dischargeDisposition)
        {
            List<string> DispositionList = new List<string> { "72", "73", "74" };
            if (DispositionList.Contains(dischargeDisposition.ValidateValue))
                return new cStateResult("FK12211", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

            return new cStateResult("FK12211", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Same disposition test, for FK12212; any other disposition, including blank, disables
        /// with the final flag true.
        /// </summary>
        public override IStateResult DAD_OtherDeath(IFieldEdit dischargeDisposition)
        {
            List<string> DispositionList = new List<string> { "72", "73", "74" };
            if (DispositionList.Contains(dischargeDisposition.ValidateValue))
                return new cStateResult("FK12212", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

            return new cStateResult("FK12212", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Always enabled with no status; the mental-health flag and province code do not affect
        /// the result.
        /// </summary>
        public override IStateResult DAD_ReferralSource(string mentalHealthFlag, string provinceCode)
        {
            return new cStateResult("FK11602", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Same constant enabled result, for FK11603.
        /// </summary>
        public override IStateResult DAD_AdmitMethod(string mentalHealthFlag, string provinceCode)
        {
            return new cStateResult("FK11603", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Every path enables FK11604. The inherited CheckPatientServiceMentalHealth helper is
        /// called only for institution types 1 and 5; for other types the patient-service list is
        /// not examined.
        /// </summary>
        public override IStateResult DAD_LegalStatusChange(string mentalHealthFlag, string provinceCode, string institutionType, List<IFieldEdit> patientServices)
        {
            if (institutionType == "1" || institutionType == "5")
            {
                if (CheckPatientServiceMentalHealth(patientServices))
                    return new cStateResult("FK11604", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            return new cStateResult("FK11604", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Constant enabled result for FK11605; the flag and disposition are not consulted.
        /// </summary>
        public override IStateResult DAD_AWOL(string mentalHealthFlag, IFieldEdit dischargeDisposition)
        {
            return new cStateResult("FK11605", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Constant enabled result for FK11606.
        /// </summary>
        public override IStateResult DAD_Suicide(string mentalHealthFlag, IFieldEdit dischargeDisposition)
        {
            return new cStateResult("FK11606", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Same pattern as DAD_LegalStatusChange, for FK11607: the service helper runs only for
        /// institution types 1 and 5, and every path enables.
        /// </summary>
        public override IStateResult DAD_PreviousPsychiatricAdmit(string mentalHealthFlag, string provinceCode, string institutionType, List<IFieldEdit> patientServices)
        {
            if (institutionType == "1" || institutionType == "5")
            {
                if (CheckPatientServiceMentalHealth(patientServices))
                    return new cStateResult("FK11607", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            return new cStateResult("FK11607", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Constant enabled result for FK11608.
        /// </summary>
        public override IStateResult DAD_ReferredTo(string mentalHealthFlag, IFieldEdit dischargeDisposition)
        {
            return new cStateResult("FK11608", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Constant enabled result for FK11609.
        /// </summary>
        public override IStateResult DAD_ECTTreatment(string mentalHealthFlag, string provinceCode)
        {
            return new cStateResult("FK11609", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Enabled in all cases for FK11610. The parsed count is compared with 1 and 99 only for
        /// institution types 1 and 5 and only when the count field is non-empty; a blank count
        /// skips parsing entirely.
        /// </summary>
        public override IStateResult DAD_NumberECT(string mentalHealthFlag, IFieldEdit ectTreatment, string institutionType, IFieldEdit numECTTreatments)
        {
            if (institutionType == "1" || institutionType == "5")
            {
                if (numECTTreatments.ValidateValue.Length > 0)
                {
                    // ParseInteger is called once per bound; out-of-range values such as 0 or 100
                    // take this return, which carries the same result as the in-range path.
                    if (cCommonMethods.ParseInteger(numECTTreatments.ValidateValue) < 1 || cCommonMethods.ParseInteger(numECTTreatments.ValidateValue) > 99)
                        return new cStateResult("FK11610", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }

                return new cStateResult("FK11610", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            return new cStateResult("FK11610", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Constant enabled result for FK11611.
        /// </summary>
        public override IStateResult DAD_Education(string mentalHealthFlag, string provinceCode)
        {
            return new cStateResult("FK11611", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Constant enabled result for FK11612.
        /// </summary>
        public override IStateResult DAD_EmploymentStatus(string mentalHealthFlag, string provinceCode)
        {
            return new cStateResult("FK11612", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Constant enabled result for FK11613.
        /// </summary>
        public override IStateResult DAD_FinancialSupport(string mentalHealthFlag, string provinceCode)
        {
            return new cStateResult("FK11613", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Returns the same enabled result for FK10119 whether the height field is filled or blank.
        /// </summary>
        public override IStateResult DAD_Height(IFieldEdit height)
        {
            if (height.ValidateValue.Length > 0)
                return new cStateResult("FK10119", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            else
                return new cStateResult("FK10119", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Handles a repeating field. A positive occurrenceNumber evaluates one row, reading each
        /// parallel list at index occurrenceNumber - 1, so occurrence 3 reads index 2; zero
        /// evaluates every row in interventionCodes; a negative number adds nothing. Results go
        /// into stateResults through Include rather than being returned.
        /// </summary>
        public override void DAD_IntervJointIdentifier(IStateResults stateResults, int occurrenceNumber, string cjrrInstitutionFlag, IFieldEdit institutionNumber, 
            List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> revisionReasons, List<IFieldEdit> intervJointIdentifiers)
        {
            if (occurrenceNumber > 0)
            {
                // The whole identifier list and the whole code list are passed, not just this
                // row's entries, because the check scans identifiers across all occurrences.
                stateResults.Include(CheckDAD_IntervJointIdentifier(occurrenceNumber, cjrrInstitutionFlag, institutionNumber, interventionCodes[occurrenceNumber - 1],
                    statusAttributes[occurrenceNumber - 1], oohIndicators[occurrenceNumber - 1], revisionReasons[occurrenceNumber - 1], intervJointIdentifiers, interventionCodes));
             }
            else if (occurrenceNumber == 0)
            {
                // Uses each code's own OccurrenceNumber to index the other lists, so
                // statusAttributes, oohIndicators and revisionReasons must each hold at least as
                // many entries as the highest occurrence number, or indexing throws
                // ArgumentOutOfRangeException.
                foreach (IFieldEdit interventionCode in interventionCodes)
                {
                    stateResults.Include(CheckDAD_IntervJointIdentifier(interventionCode.OccurrenceNumber, cjrrInstitutionFlag, institutionNumber, interventionCode,
                        statusAttributes[interventionCode.OccurrenceNumber - 1], oohIndicators[interventionCode.OccurrenceNumber - 1], revisionReasons[interventionCode.OccurrenceNumber - 1], 
                        intervJointIdentifiers, interventionCodes));
                }
            }
        }

        /// <summary>
        /// Decides FK11331 for one occurrence. The CJRR flag must be "1", the intervention code's
        /// Left(5) must be in the four-code list and the oohIndicator must not be "Y"; otherwise
        /// the field is disabled with the final flag true. Past that gate every path enables the
        /// field.
        /// </summary>
        private IStateResult CheckDAD_IntervJointIdentifier(int occurrenceNumber, string cjrrInstitutionFlag, IFieldEdit institutionNumber, IFieldEdit interventionCode,
            IFieldEdit statusAttribute, IFieldEdit oohIndicator, IFieldEdit revisionReason, List<IFieldEdit> intervJointIdentifiers, List<IFieldEdit> interventionCodes)
        {
            // Checked first, so an institution without the flag gets a disabled field before the
            // intervention code is read.
            if (cjrrInstitutionFlag != "1")
                return new cStateResult("FK11331", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);

            string checkCode = interventionCode.Left(5);
            // Matching is exact and case-sensitive; a Left(5) of "1va53" does not match.
            List<string> TAVI_CodelList = new List<string> { "1VA53", "1SQ53", "1VG53", "1VP53" };
            // Only an oohIndicator of exactly "Y" disables; "y" does not, since this value is not
            // upper-cased.
            if (!TAVI_CodelList.Contains(checkCode) || oohIndicator.ValidateValue == "Y")
                return new cStateResult("FK11331", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);

            // Record whether any occurrence, not only this one, carries identifier "1" or "2".
            bool identifierPrimary = false;
            bool identifierSecondary = false;

            // One pass over all identifiers; once a flag becomes true it stays true, so the order
            // of occurrences does not matter.
            foreach (IFieldEdit identifier in intervJointIdentifiers)
            {
                if (identifier.ValidateValue == "1")
                    identifierPrimary = true;
                else if (identifier.ValidateValue == "2")
                    identifierSecondary = true;
            }

            // && binds tighter than ||, so this reads as (primary present, no secondary, status P
            // or R, reason filled) or (no primary, status R, reason filled). Example: identifiers
            // "1" and "2" both present make the first half false, and the second half needs no
            // primary, so the whole condition is false.
            if (identifierPrimary && !identifierSecondary
                && ((statusAttribute.ValidateValue == "P" || statusAttribute.ValidateValue == "R") && revisionReason.ValidateValue.Length > 0)
                    || !identifierPrimary && statusAttribute.ValidateValue == "R" && revisionReason.ValidateValue.Length > 0)
            {
                // Enabled with no status when the condition holds.
                return new cStateResult("FK11331", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);

            }

            // Returned when the condition fails; it carries the same enabled state as the branch
            // above.
            return new cStateResult("FK11331", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Same dispatch as DAD_IntervJointIdentifier, but the joint identifier is passed per
        /// occurrence while the full revisionReasons list is passed so the check can scan every
        /// row's reason.
        /// </summary>
        public override void DAD_IntervRevisionReason(IStateResults stateResults, int occurrenceNumber, string cjrrInstitutionFlag, List<IFieldEdit> interventionCodes,
            List<IFieldEdit> statusAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> revisionReasons, List<IFieldEdit> intervJointIdentifiers)
        {

            if (occurrenceNumber > 0)
            {
                // intervJointIdentifiers is indexed here too, so it must be long enough for the
                // requested occurrence.
                stateResults.Include(CheckDAD_IntervRevisionReason(occurrenceNumber, cjrrInstitutionFlag, interventionCodes[occurrenceNumber - 1], statusAttributes[occurrenceNumber - 1],
                    oohIndicators[occurrenceNumber - 1], revisionReasons[occurrenceNumber - 1], intervJointIdentifiers[occurrenceNumber - 1], revisionReasons));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit interventionCode in interventionCodes)
                {
                    // In the all-rows case every parallel list, including intervJointIdentifiers,
                    // is indexed by each code's OccurrenceNumber - 1.
                    stateResults.Include(CheckDAD_IntervRevisionReason(interventionCode.OccurrenceNumber, cjrrInstitutionFlag, interventionCode,
                        statusAttributes[interventionCode.OccurrenceNumber - 1], oohIndicators[interventionCode.OccurrenceNumber - 1], revisionReasons[interventionCode.OccurrenceNumber - 1],
                        intervJointIdentifiers[interventionCode.OccurrenceNumber - 1], revisionReasons));
                }
            }
        }

        /// <summary>
        /// Decides FK11332 for one occurrence. It is enabled only when the CJRR flag is "1", the
        /// Left(5) code is in the four-code list, the oohIndicator is empty, the joint identifier
        /// is filled and the status attribute is "R"; any other combination disables it with the
        /// final flag true.
        /// </summary>
        private IStateResult CheckDAD_IntervRevisionReason(int occurrenceNumber, string cjrrInstitutionFlag, IFieldEdit interventionCode,
            IFieldEdit statusAttribute, IFieldEdit oohIndicator, IFieldEdit revisionReason, IFieldEdit intervJointIdentifier, List<IFieldEdit> revisionReasons)
        {
            if (cjrrInstitutionFlag != "1")
                return new cStateResult("FK11332", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);

            string checkCode = interventionCode.Left(5);
            List<string> TAVI_CodelList = new List<string> { "1VA53", "1SQ53", "1VG53", "1VP53" };
            // && binds tighter than ||, so the third disabling case is the conjunction of an empty
            // oohIndicator, a filled identifier and a status other than R. Example: ooh "",
            // identifier "1", status "P" disables here.
            if (!TAVI_CodelList.Contains(checkCode) || oohIndicator.ValidateValue == "Y"
                || oohIndicator.ValidateValue.Length == 0 && intervJointIdentifier.ValidateValue.Length > 0 && statusAttribute.ValidateValue != "R")
                return new cStateResult("FK11332", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);

            // Becomes true if any occurrence's revision reason is non-empty; the scan covers the
            // whole list, not only this row.
            bool checkReasonsComplete = false;
            foreach (IFieldEdit intervJointReason in revisionReasons)
            {
                if (intervJointReason.ValidateValue.Length > 0)
                    checkReasonsComplete = true;
            }

            // Example: Left(5) "1SQ53", status "R", ooh "", identifier "2" reaches the enabled
            // returns; the same row with a blank identifier skips to the final disable.
            if (TAVI_CodelList.Contains(checkCode) && statusAttribute.ValidateValue == "R" && oohIndicator.ValidateValue.Length == 0 && intervJointIdentifier.ValidateValue.Length > 0)
            {
                // Whether any reason is filled or not, the returned state is enabled with no
                // status.
                if (!checkReasonsComplete)
                    return new cStateResult("FK11332", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);

                return new cStateResult("FK11332", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            // Reached when, for example, the oohIndicator holds a value other than Y, or the
            // identifier is blank.
            return new cStateResult("FK11332", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Enabled only when the CJRR flag is exactly "1". The disabled result here passes a final
        /// flag of false, unlike most disabled results in this class, which pass true.
        /// </summary>
        public override IStateResult DAD_CJRR_GridHeader(string cjrrFlag)
        {
            if (cjrrFlag == "1")
                return new cStateResult("FK12901", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

            return new cStateResult("FK12901", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Every path enables FK11614. The range test compares the parsed value against 10 and 99
        /// and runs only for institution types 1 and 5 with a mental-health service and entry code
        /// E; its outcome returns the same result as the other paths.
        /// </summary>
        public override IStateResult DAD_MHLegalStatusUponArrivalToED(string institutionType, List<IFieldEdit> patientServices, IFieldEdit entryCode,
            IFieldEdit mhLegalStatusUponArrivalToED)
        {
            if (institutionType == "1" || institutionType == "5")
            {
                // The service helper runs before the entry-code test, and both must hold to reach
                // the range test; "e" counts as E after upper-casing.
                if (CheckPatientServiceMentalHealth(patientServices) && entryCode.ValidateValue.ToUpper() == "E")
                {
                    if (mhLegalStatusUponArrivalToED.ValidateValue.Length > 0)
                    {
                        if (cCommonMethods.ParseInteger(mhLegalStatusUponArrivalToED.ValidateValue) < 10
                            || cCommonMethods.ParseInteger(mhLegalStatusUponArrivalToED.ValidateValue) > 99)
                            return new cStateResult("FK11614", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                    }

                    return new cStateResult("FK11614", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            
            return new cStateResult("FK11614", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Every path enables FK11615. The 10-to-99 range test runs only for institution types 1
        /// and 5 with a mental-health service, and ParseInteger is called only when the field is
        /// non-empty because &amp;&amp; short-circuits.
        /// </summary>
        public override IStateResult DAD_MHLegalStatusAtAdmission(string institutionType, List<IFieldEdit> patientServices, IFieldEdit mhLegalStatusAtAdmission)
        {
            if (institutionType == "1" || institutionType == "5")
            {
                if (CheckPatientServiceMentalHealth(patientServices))
                {
                    if (mhLegalStatusAtAdmission.ValidateValue.Length > 0
                        && cCommonMethods.ParseInteger(mhLegalStatusAtAdmission.ValidateValue) >= 10 && cCommonMethods.ParseInteger(mhLegalStatusAtAdmission.ValidateValue) <= 99)
                        return new cStateResult("FK11615", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                    
                    return new cStateResult("FK11615", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }

            return new cStateResult("FK11615", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Both outcomes are enabled, but the final flag differs: true when the institution type is
        /// 1 or 5 and CheckPatientServiceMentalHealth holds, false otherwise. The restraint-code
        /// list only decides which of two identical returns is taken.
        /// </summary>
        public override IStateResult DAD_MHTypeOfRestraint01(string institutionType, List<IFieldEdit> patientServices, IFieldEdit mhTypeOfRestraint01)
        {
            // Exact, case-sensitive set of five codes checked against the first restraint type.
            List<string> restraintList = new List<string> { "M", "C", "P", "S", "N" };

            if (institutionType == "1" || institutionType == "5")
            {
                if (CheckPatientServiceMentalHealth(patientServices))
                {
                    if (mhTypeOfRestraint01.ValidateValue.Length > 0 && restraintList.Contains(mhTypeOfRestraint01.ValidateValue))
                        return new cStateResult("FK11616", 1, eFieldEnabled.Enable, eFieldStatus.None, true);
                    
                    return new cStateResult("FK11616", 1, eFieldEnabled.Enable, eFieldStatus.None, true);
                }
            }

            return new cStateResult("FK11616", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Enables the second restraint type from the first slot: disabled when type 1 and
        /// frequency 1 are both N, enabled when frequency 1 holds any other value, and disabled
        /// when frequency 1 is blank. Example: type "M", frequency "N" enables; type "N", frequency
        /// "N" disables.
        /// </summary>
        public override IStateResult DAD_MHTypeOfRestraint02(string institutionType, List<IFieldEdit> patientServices,
            IFieldEdit mhFrequencyOfRestraint01, IFieldEdit mhTypeOfRestraint01)
        {
            // Must run before the non-empty test below, since an N frequency is non-empty and
            // would otherwise enable the field.
            if (mhTypeOfRestraint01.ValidateValue == "N" && mhFrequencyOfRestraint01.ValidateValue == "N")
                return new cStateResult("FK11618", 1, eFieldEnabled.Disable, eFieldStatus.None, true);

            if ((mhFrequencyOfRestraint01.ValidateValue.Length > 0))
            {
                // Institution type and the mental-health service check only decide which of two
                // identical enabled returns is used.
                if (institutionType == "1" || institutionType == "5")
                {
                    if (CheckPatientServiceMentalHealth(patientServices))
                        return new cStateResult("FK11618", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }

                return new cStateResult("FK11618", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            // A blank frequency 1 leaves the next restraint type disabled with the final flag
            // true.
            return new cStateResult("FK11618", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Same chain one step on: the third type depends on type 2 and frequency 2, keyed FK11620.
        /// </summary>
        public override IStateResult DAD_MHTypeOfRestraint03(string institutionType, List<IFieldEdit> patientServices,
            IFieldEdit mhFrequencyOfRestraint02, IFieldEdit mhTypeOfRestraint02)
        {
            if (mhTypeOfRestraint02.ValidateValue == "N" && mhFrequencyOfRestraint02.ValidateValue == "N")
                return new cStateResult("FK11620", 1, eFieldEnabled.Disable, eFieldStatus.None, true);

            if ((mhFrequencyOfRestraint02.ValidateValue.Length > 0))
            {
                if (institutionType == "1" || institutionType == "5")
                {
                    if (CheckPatientServiceMentalHealth(patientServices))
                        return new cStateResult("FK11620", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }

                return new cStateResult("FK11620", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            return new cStateResult("FK11620", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Same chain for the fourth type, driven by type 3 and frequency 3, keyed FK11622.
        /// </summary>
        public override IStateResult DAD_MHTypeOfRestraint04(string institutionType, List<IFieldEdit> patientServices,
            IFieldEdit mhFrequencyOfRestraint03, IFieldEdit mhTypeOfRestraint03)
        {
            if (mhTypeOfRestraint03.ValidateValue == "N" && mhFrequencyOfRestraint03.ValidateValue == "N")
                return new cStateResult("FK11622", 1, eFieldEnabled.Disable, eFieldStatus.None, true);

            if ((mhFrequencyOfRestraint03.ValidateValue.Length > 0))
            {
                if (institutionType == "1" || institutionType == "5")
                {
                    if (CheckPatientServiceMentalHealth(patientServices))
                        return new cStateResult("FK11622", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }

                return new cStateResult("FK11622", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            return new cStateResult("FK11622", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// The frequency field follows its own type: a non-empty type 1 enables FK11617 and a blank
        /// type disables it with the final flag true. Institution type, the service check and the
        /// frequency-code list pick between identical enabled returns.
        /// </summary>
        public override IStateResult DAD_MHFrequencyOfRestraint01(string institutionType, List<IFieldEdit> patientServices,
            IFieldEdit mhTypeOfRestraint01, IFieldEdit mhFrequencyOfRestraint01)
        {
            // Five exact, case-sensitive frequency codes; matching them does not change the
            // enabled result.
            List<string> frequencyList = new List<string> { "C", "D", "I", "U", "N" };
            if (mhTypeOfRestraint01.ValidateValue.Length > 0)
            {
                if (institutionType == "1" || institutionType == "5")
                {
                    if (CheckPatientServiceMentalHealth(patientServices))
                    {
                        if (mhTypeOfRestraint01.ValidateValue.Length > 0)
                        {
                            if (mhFrequencyOfRestraint01.ValidateValue.Length > 0 && frequencyList.Contains(mhFrequencyOfRestraint01.ValidateValue))
                                return new cStateResult("FK11617", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

                            return new cStateResult("FK11617", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                        }
                    }
                }

                return new cStateResult("FK11617", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            return new cStateResult("FK11617", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Same as the first frequency rule, driven by type 2 and keyed FK11619.
        /// </summary>
        public override IStateResult DAD_MHFrequencyOfRestraint02(string institutionType, List<IFieldEdit> patientServices,
            IFieldEdit mhTypeOfRestraint02, IFieldEdit mhFrequencyOfRestraint02)
        {
            List<string> frequencyList = new List<string> { "C", "D", "I", "U", "N" };
            if (mhTypeOfRestraint02.ValidateValue.Length > 0)
            {
                if (institutionType == "1" || institutionType == "5")
                {
                    if (CheckPatientServiceMentalHealth(patientServices))
                    {
                        if (mhTypeOfRestraint02.ValidateValue.Length > 0)
                        {
                            if (mhFrequencyOfRestraint02.ValidateValue.Length > 0 && frequencyList.Contains(mhFrequencyOfRestraint02.ValidateValue))
                                return new cStateResult("FK11619", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

                            return new cStateResult("FK11619", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                        }
                    }
                }

                return new cStateResult("FK11619", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            return new cStateResult("FK11619", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Same as the first frequency rule, driven by type 3 and keyed FK11621.
        /// </summary>
        public override IStateResult DAD_MHFrequencyOfRestraint03(string institutionType, List<IFieldEdit> patientServices,
            IFieldEdit mhTypeOfRestraint03, IFieldEdit mhFrequencyOfRestraint03)
        {
            List<string> frequencyList = new List<string> { "C", "D", "I", "U", "N" };
            if (mhTypeOfRestraint03.ValidateValue.Length > 0)
            {
                if (institutionType == "1" || institutionType == "5")
                {
                    if (CheckPatientServiceMentalHealth(patientServices))
                    {
                        if (mhTypeOfRestraint03.ValidateValue.Length > 0)
                        {
                            if (mhFrequencyOfRestraint03.ValidateValue.Length > 0 && frequencyList.Contains(mhFrequencyOfRestraint03.ValidateValue))
                                return new cStateResult("FK11621", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

                            return new cStateResult("FK11621", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                        }
                    }
                }

                return new cStateResult("FK11621", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            return new cStateResult("FK11621", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Same as the first frequency rule, driven by type 4 and keyed FK11623.
        /// </summary>
        public override IStateResult DAD_MHFrequencyOfRestraint04(string institutionType, List<IFieldEdit> patientServices,
            IFieldEdit mhTypeOfRestraint04, IFieldEdit mhFrequencyOfRestraint04)
        {
            List<string> frequencyList = new List<string> { "C", "D", "I", "U", "N" };
            if (mhTypeOfRestraint04.ValidateValue.Length > 0)
            {
                if (institutionType == "1" || institutionType == "5")
                {
                    if (CheckPatientServiceMentalHealth(patientServices))
                    {
                        if (mhTypeOfRestraint04.ValidateValue.Length > 0)
                        {
                            if (mhFrequencyOfRestraint04.ValidateValue.Length > 0 && frequencyList.Contains(mhFrequencyOfRestraint04.ValidateValue))
                                return new cStateResult("FK11623", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

                            return new cStateResult("FK11623", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                        }
                    }
                }

                return new cStateResult("FK11623", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            return new cStateResult("FK11623", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Always enables FK11802 with no status. The condition has two routes, institution type
        /// "1" with an institution number whose Left(1) is not 4, or a Left(1) of 3 or 6, each also
        /// needing an admit category other than S and R; both outcomes return the same result.
        /// </summary>
        public override IStateResult DAD_TransfusionIndicator(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory)
        {
            // Each half re-checks the admit category after upper-casing, so "s" and "r" are
            // excluded as well.
            if (((institutionNumber.Left(1) != "4" && institutionType == "1") && (admitCategory.ValidateValue.ToUpper() != "S" && admitCategory.ValidateValue.ToUpper() != "R")) ||
                ((institutionNumber.Left(1) == "3" || institutionNumber.Left(1) == "6") && (admitCategory.ValidateValue.ToUpper() != "S" && admitCategory.ValidateValue.ToUpper() != "R")))
                return new cStateResult("FK11802", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

            return new cStateResult("FK11802", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Delegates to CheckBloodFields with key FK11824, passing every product field so the
        /// shared rule can test all fourteen at once.
        /// </summary>
        public override IStateResult DAD_CryoprecipitatePlasma(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin,
            IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG,
            IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return CheckBloodFields("FK11824", institutionType, institutionNumber, admitCategory, transfusionIndicator,
                redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC,
                fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Same delegation, keyed FK11828.
        /// </summary>
        public override IStateResult DAD_CryosupernatantPlasma(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin,
            IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG,
            IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return CheckBloodFields("FK11828", institutionType, institutionNumber, admitCategory, transfusionIndicator,
                redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC,
                fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Same delegation, keyed FK11832.
        /// </summary>
        public override IStateResult DAD_IVIG_SCIG(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin,
            IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG,
            IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return CheckBloodFields("FK11832", institutionType, institutionNumber, admitCategory, transfusionIndicator,
                redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC,
                fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Same delegation, keyed FK11836.
        /// </summary>
        public override IStateResult DAD_Fibrinogen(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin,
            IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG,
            IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return CheckBloodFields("FK11836", institutionType, institutionNumber, admitCategory, transfusionIndicator,
                redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC,
                fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Same delegation, keyed FK11840.
        /// </summary>
        public override IStateResult DAD_PCC(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin,
            IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG,
            IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return CheckBloodFields("FK11840", institutionType, institutionNumber, admitCategory, transfusionIndicator,
                redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC,
                fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Same delegation, keyed FK11844.
        /// </summary>
        public override IStateResult DAD_FEIBA(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin,
            IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG,
            IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return CheckBloodFields("FK11844", institutionType, institutionNumber, admitCategory, transfusionIndicator,
                redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC,
                fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Same delegation, keyed FK11848.
        /// </summary>
        public override IStateResult DAD_AntithrombinIII(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin,
            IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG,
            IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return CheckBloodFields("FK11848", institutionType, institutionNumber, admitCategory, transfusionIndicator,
                redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC,
                fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Same delegation, keyed FK11852.
        /// </summary>
        public override IStateResult DAD_C1Inhibitor(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin,
            IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG,
            IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return CheckBloodFields("FK11852", institutionType, institutionNumber, admitCategory, transfusionIndicator,
                redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC,
                fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Same delegation, keyed FK11856; like the others it returns whatever CheckBloodFields
        /// decides without changing it.
        /// </summary>
        public override IStateResult DAD_ProteinC_OtherFactors(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin,
            IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG,
            IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return CheckBloodFields("FK11856", institutionType, institutionNumber, admitCategory, transfusionIndicator,
                redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC,
                fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }
    }
}
