/*
 * Decides how the previous-pregnancy fields and the breastfeeding-at-discharge field are presented
 * for a record, by mapping the reproductiveCare code and provinceCode to an IStateResult. Each
 * public method overrides a DAD_StateMethods2015 member and returns a new cStateResult holding
 * that field's FK code, the constant 1, an eFieldEnabled value, an eFieldStatus value and a flag.
 * Where the two codes alone don't settle the outcome, a method calls the inherited
 * CheckReprodFieldsObs or CheckReprodfieldsTA helper and passes it the sibling fields. One field's
 * required status can therefore depend on what has been entered in the others. The class declares
 * no fields of its own, and every decision is a chain of exact string comparisons.
 */
using System;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Subclass of DAD_StateMethods2015 that replaces the six field-state rules below and reuses
    /// the inherited helper checks.
    /// </summary>
    public class DAD_StateMethods2016 : DAD_StateMethods2015
    {

        /// <summary>
        /// Internal, so instances can only be created from inside this assembly; the cached lookups
        /// go straight to the base constructor and nothing else is set up here.
        /// </summary>
        internal DAD_StateMethods2016(CachedLookUps cachedLookUps)
            : base(cachedLookUps)
        {

        }

        #region Abstract Methods From 2015

        /// <summary>
        /// Returns the state of FK11902. Branches are tested top-down and the first match wins:
        /// care code "3" is decided by province alone, "5" and "4" depend on sibling fields through
        /// a base helper, and any other code disables the field. String == is an ordinal,
        /// case-sensitive comparison, so a value such as "3 " with a trailing space does not match
        /// and falls to the final else.
        /// </summary>
        public override IStateResult DAD_PrevTermDelivery(String reproductiveCare, String provinceCode, IFieldEdit previousTerm, IFieldEdit previousPreTerm,
        IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic, IFieldEdit previousLiveBirth, IFieldEdit gestationalAge)
        {
            // The combined PE test must come before the bare "3" test; if the order were swapped,
            // PE records would reach the next branch and become SystemRequire. Example: care "3"
            // with "PE" gives Enable/None, while care "3" with "ON" gives Enable/SystemRequire.
            if (reproductiveCare == "3" && provinceCode == "PE")
            {
                return new cStateResult("FK11902",
                                                        1,
                                                        eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else if (reproductiveCare == "3")
            {
                return new cStateResult("FK11902",
                                                        1,
                                                        eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else if (reproductiveCare == "5")
            {
                // For care "5" the province is ignored, and the field is SystemRequire only when
                // CheckReprodFieldsObs returns true for the five previous-pregnancy fields;
                // gestationalAge is not passed to it.
                if (CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous,
                                                                         previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK11902",
                                                                1,
                                                                eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
                else
                {
                    return new cStateResult("FK11902",
                                                                1,
                                                                eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            else if (reproductiveCare == "4")
            {
                // The || short-circuits, so for ON or MB the field is required without calling
                // CheckReprodfieldsTA. Other provinces depend on that helper, which receives
                // gestationalAge instead of previousLiveBirth. Example: care "4" with any province
                // other than ON or MB, and the helper returning false, gives Enable/None.
                if (provinceCode == "ON" || provinceCode == "MB" ||
                                                    CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous,
                                                    previousTherapeutic, gestationalAge))
                {
                    return new cStateResult("FK11902",
                                                            1,
                                                            eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
                else
                {
                    return new cStateResult("FK11902",
                                                            1,
                                                            eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            else
            {
                // This is the only branch that passes eFieldEnabled.Disable and true instead of
                // ENABLED and false.
                return new cStateResult("FK11902",
                                                        1,
                                                        eFieldEnabled.Disable, eFieldStatus.None, true);
            }

        }

        /// <summary>
        /// Returns the state of FK11903 using the same decision table as DAD_PrevTermDelivery; the
        /// two methods share no code, so a rule changed in one stays unchanged in the other.
        /// </summary>
        public override IStateResult DAD_PrevPreTermDelivery(String reproductiveCare, String provinceCode, IFieldEdit previousTerm, IFieldEdit previousPreTerm,
        IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic, IFieldEdit previousLiveBirth, IFieldEdit gestationalAge)
        {
            // As in the delivery method above, this PE check must precede the bare "3" branch, or
            // PE records would be made SystemRequire.
            if (reproductiveCare == "3" && provinceCode == "PE")
            {
                return new cStateResult("FK11903",
                                                        1,
                                                        eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else if (reproductiveCare == "3")
            {
                return new cStateResult("FK11903",
                                                        1,
                                                        eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else if (reproductiveCare == "5")
            {
                // Care "5" ignores the province here too; only the CheckReprodFieldsObs result
                // chooses between SystemRequire and None.
                if (CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous,
                                                                        previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK11903",
                                                                1,
                                                                eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
                else
                {
                    return new cStateResult("FK11903",
                                                                1,
                                                                eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            else if (reproductiveCare == "4")
            {
                // ON and MB are required outright; CheckReprodfieldsTA is evaluated only for other
                // provinces.
                if (provinceCode == "ON" || provinceCode == "MB" ||
                                                    CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous,
                                                    previousTherapeutic, gestationalAge))
                {
                    return new cStateResult("FK11903",
                                                            1,
                                                            eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
                else
                {
                    return new cStateResult("FK11903",
                                                            1,
                                                            eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            else
            {
                // A null reproductiveCare also ends here, because null == "3" is simply false
                // rather than an error.
                return new cStateResult("FK11903",
                                                        1,
                                                        eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Returns the state of FK11904. Unlike the delivery methods, care code "3" is split into
        /// three province tiers: NL, NS, NB and BC give None, ON, MB and PE give SystemRequire, and
        /// any other province depends on CheckReprodFieldsObs. As a result, PE with care "3" makes
        /// this field required while the delivery fields stay optional.
        /// </summary>
        public override IStateResult DAD_PrevSpontAbortions(String reproductiveCare, String provinceCode, IFieldEdit previousTerm, IFieldEdit previousPreTerm,
        IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic, IFieldEdit previousLiveBirth, IFieldEdit gestationalAge)
        {
            if (reproductiveCare == "3")
            {
                // This group is tested first, so for these four provinces CheckReprodFieldsObs is
                // never called, and its result cannot make the field required.
                if (provinceCode == "NL" || provinceCode == "NS" ||
                                provinceCode == "NB" || provinceCode == "BC")
                {
                    return new cStateResult("FK11904",
                                                            1,
                                                            eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else if (provinceCode == "ON" || provinceCode == "MB" ||
                        provinceCode == "PE" || CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous,
                                                                         previousTherapeutic, previousLiveBirth))
                {
                    // Reached for ON, MB or PE without calling the helper, or for any other
                    // province whose CheckReprodFieldsObs result is true; for example, care "3"
                    // with "AB" and the helper returning true gives Enable/SystemRequire.
                    return new cStateResult("FK11904",
                                                            1,
                                                            eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
                else
                {
                    // Only a province outside both lists whose helper check returned false gets
                    // here.
                    return new cStateResult("FK11904",
                                                            1,
                                                            eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            else if (reproductiveCare == "5")
            {
                // Care "5" has no province exceptions; the helper alone decides.
                if (CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous,
                                                                      previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK11904",
                                                                1,
                                                                eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
                else
                {
                    return new cStateResult("FK11904",
                                                                1,
                                                                eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            else if (reproductiveCare == "4")
            {
                // Same rule as the delivery methods for care "4": ON and MB are always required,
                // and other provinces defer to CheckReprodfieldsTA.
                if (provinceCode == "ON" || provinceCode == "MB" ||
                                                    CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous,
                                                    previousTherapeutic, gestationalAge))
                {
                    return new cStateResult("FK11904",
                                                            1,
                                                            eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
                else
                {
                    return new cStateResult("FK11904",
                                                            1,
                                                            eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            else
            {
                // Any care code other than "3", "4" or "5" disables the abortion fields.
                return new cStateResult("FK11904",
                                                        1,
                                                        eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Returns the state of FK11905 with the same rules as DAD_PrevSpontAbortions, including
        /// the three province tiers for care "3"; only the FK code differs.
        /// </summary>
        public override IStateResult DAD_PrevTherAbortions(String reproductiveCare, String provinceCode, IFieldEdit previousTerm, IFieldEdit previousPreTerm,
        IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic, IFieldEdit previousLiveBirth, IFieldEdit gestationalAge)
        {
            if (reproductiveCare == "3")
            {
                // Checked before the ON/MB/PE test, so these provinces stay optional whatever the
                // sibling fields hold.
                if (provinceCode == "NL" || provinceCode == "NS" ||
                                provinceCode == "NB" || provinceCode == "BC")
                {
                    return new cStateResult("FK11905",
                                                            1,
                                                            eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else if (provinceCode == "ON" || provinceCode == "MB" ||
                        provinceCode == "PE" || CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous,
                                                                           previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK11905",
                                                            1,
                                                            eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
                else
                {
                    return new cStateResult("FK11905",
                                                            1,
                                                            eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            else if (reproductiveCare == "5")
            {

                // The reproductive fields are passed in the same order as in the other methods, so
                // the helper sees the same inputs for every field of the group.
                if (CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous,
                                                                      previousTherapeutic, previousLiveBirth))
                {

                    return new cStateResult("FK11905",
                                                                1,
                                                                eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
                else
                {

                    return new cStateResult("FK11905",
                                                                1,
                                                                eFieldEnabled.Enable, eFieldStatus.None, false);
                }

            }
            else if (reproductiveCare == "4")
            {
                // The short-circuit again means CheckReprodfieldsTA runs only outside ON and MB.
                if (provinceCode == "ON" || provinceCode == "MB" ||
                                                   CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous,
                                                   previousTherapeutic, gestationalAge))
                {
                    return new cStateResult("FK11905",
                                                            1,
                                                            eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
                else
                {
                    return new cStateResult("FK11905",
                                                            1,
                                                            eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            else
            {
                return new cStateResult("FK11905",
                                                        1,
                                                        eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Returns the state of FK11906. The signature has no gestationalAge and there is no care
        /// "4" branch, so for "4" this field is disabled while the four sibling fields stay
        /// enabled; care "3" and "5" follow the same rules as the abortion methods.
        /// </summary>
        public override IStateResult DAD_PrevLiveBirths(String reproductiveCare, String provinceCode, IFieldEdit previousTerm, IFieldEdit previousPreTerm,
        IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic, IFieldEdit previousLiveBirth)
        {
            if (reproductiveCare == "3")
            {
                // These four provinces leave live births optional under care "3" without
                // consulting CheckReprodFieldsObs.
                if (provinceCode == "NL" || provinceCode == "NS" ||
                    provinceCode == "NB" || provinceCode == "BC")
                {

                    return new cStateResult("FK11906",
                                                            1,
                                                            eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else if (provinceCode == "ON" || provinceCode == "MB" ||
                        provinceCode == "PE" || CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous,
                                                                         previousTherapeutic, previousLiveBirth))
                {

                    // Required for ON, MB and PE outright, or for other provinces when
                    // CheckReprodFieldsObs returns true.
                    return new cStateResult("FK11906",
                                                            1,
                                                            eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
                else
                {

                    return new cStateResult("FK11906",
                                                            1,
                                                            eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            else if (reproductiveCare == "5")
            {
                // Care "5" depends only on the helper, as in the sibling methods.
                if (CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous,
                                                                       previousTherapeutic, previousLiveBirth))
                {

                    return new cStateResult("FK11906",
                                                                1,
                                                                eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
                else
                {

                    return new cStateResult("FK11906",
                                                                1,
                                                                eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            else
            {
                // Care "4", any unlisted code and null all land here and disable the field.
                return new cStateResult("FK11906",
                                                        1,
                                                        eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Returns the state of FK11911 from the two codes alone, without consulting any sibling
        /// field. Care "2" enables this field even though none of the previous-pregnancy methods
        /// have a branch for "2".
        /// </summary>
        public override IStateResult DAD_BreastFeedingDischarge(String reproductiveCare, String provinceCode)
        {
            // Must precede the "2"/"3" branch, or PE would get status None. This is the reverse of
            // DAD_PrevTermDelivery: care "3" with PE makes this field SystemRequire, while the
            // delivery fields become optional.
            if (reproductiveCare == "3" && provinceCode == "PE")
            {
                return new cStateResult("FK11911", 1,
            eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else if (reproductiveCare == "2" || reproductiveCare == "3")
            {
                // Care "2" in any province, or "3" outside PE, enables the field with status None.
                return new cStateResult("FK11911", 1,
            eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // Every other code, including "4", "5" and null, disables the field.
                return new cStateResult("FK11911", 1,
                                        eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        #endregion

    }
}
