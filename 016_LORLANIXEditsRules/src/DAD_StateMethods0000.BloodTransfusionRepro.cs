/*
 * Works out whether each transfusion and previous-pregnancy field is enabled, and whether it
 * carries a CIHIError status, by returning a cStateResult tagged with that field's own FK code and
 * a fixed second argument of 1. The transfusion indicator is judged from the leading character of
 * the institution number, the institution type and the admit category. The five blood-product
 * fields all pass the full set of blood fields to the shared CheckBloodFields helper, and each
 * product's Typed, Units and XMatch fields open only while that product holds "Y".
 * Auto-transfusion opens only when the transfusion indicator is "Y". The previous-pregnancy fields
 * open by reproductive care code and get their error status from province codes ON and MB or from
 * the CheckReprodFieldsObs and CheckReprodfieldsTA helpers.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
#pragma warning disable CA1031, CA1062, CA1303, CA1307, S1135, S2259, S3358


    public partial class DAD_StateMethods0000 : DAD_StateMethodsBase
    {
        /// <summary>
        /// Always leaves the FK11802 field enabled and varies only its status, so a failed check
        /// marks the field with an error instead of locking it.
        /// </summary>
        public override IStateResult DAD_TransfusionIndicator(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory)
        {
            // Either side of the OR gives an error, and both need an admit category other than S
            // or R after upper-casing. The left side also needs institution type "1" and a number
            // not starting with 4 or 9. The right side ignores institution type. For example,
            // number "3..." with type "2" and category "U" errors through the right side, "5..."
            // with type "2" and "U" does not, and category "s" never errors.
            if ((institutionNumber.Left(1) != "4" &&
                institutionNumber.Left(1) != "9" &&
                institutionType == "1" &&
                (admitCategory.ValidateValue.ToUpper() != "S" &&
                admitCategory.ValidateValue.ToUpper() != "R"))
                ||
                ((institutionNumber.Left(1) == "3" ||
                institutionNumber.Left(1) == "6") &&
            (admitCategory.ValidateValue.ToUpper() != "S" &&
                admitCategory.ValidateValue.ToUpper() != "R")))
            {
                // Error status for the combinations above; the enabled state matches the else
                // branch, so callers can tell the two outcomes apart only by status.
                return new cStateResult("FK11802", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError);
            }
            else
            {
                // Reached for admit categories S or R in any case, for numbers starting with 4 or
                // 9 when the right side fails, and for other numbers when the type is not "1".
                return new cStateResult("FK11802", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

        /// <summary>
        /// Red cell product check. It and the platelet, plasma, albumin and other-blood methods
        /// differ only in the code they pass to CheckBloodFields.
        /// </summary>
        public override IStateResult DAD_RedBloodCell(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit FEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            // The arguments go to the helper positionally in the same order as this method's
            // parameters. Reordering them here or in the helper's signature would silently check
            // the wrong fields.
            return this.CheckBloodFields("FK11803", institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, FEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Dependent field that follows redCell. It opens only while red cell is "Y", and FK11805
        /// and FK11806 use the same rule.
        /// </summary>
        public override IStateResult DAD_RedCellTyped(IFieldEdit redCell)
        {
            // Upper-casing lets "y" count as yes. Any other value, including blank, takes the
            // disabled path.
            if (redCell.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11804", 1, eFieldEnabled.Enable);
            }
            // The disabled result passes a trailing true that the enabled result omits, and its
            // status is always None, so a closed dependent field never carries an error.
            return new cStateResult("FK11804", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Units field for red cell, opened and closed by the same "Y" test as FK11804.
        /// </summary>
        public override IStateResult DAD_RedCellUnits(IFieldEdit redCell)
        {
            if (redCell.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11805", 1, eFieldEnabled.Enable);
            }
            return new cStateResult("FK11805", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Cross-match field for red cell, same rule as FK11804 and FK11805.
        /// </summary>
        public override IStateResult DAD_RedCellXMatch(IFieldEdit redCell)
        {
            if (redCell.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11806", 1, eFieldEnabled.Enable);
            }
            return new cStateResult("FK11806", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Platelet product check, the FK11807 variant of the shared blood-field check.
        /// </summary>
        public override IStateResult DAD_Platelets(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit FEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return this.CheckBloodFields("FK11807", institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, FEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// The three platelet dependents (FK11808 to FK11810) follow platelets exactly as the red
        /// cell dependents follow redCell.
        /// </summary>
        public override IStateResult DAD_PlateletsTyped(IFieldEdit platelets)
        {
            if (platelets.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11808", 1, eFieldEnabled.Enable);
            }
            return new cStateResult("FK11808", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        public override IStateResult DAD_PlateletsUnits(IFieldEdit platelets)
        {
            if (platelets.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11809", 1, eFieldEnabled.Enable);
            }
            return new cStateResult("FK11809", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        public override IStateResult DAD_PlateletsXMatch(IFieldEdit platelets)
        {
            if (platelets.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11810", 1, eFieldEnabled.Enable);
            }
            return new cStateResult("FK11810", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Plasma product check under code FK11811. Its Typed, Units and XMatch dependents (FK11812
        /// to FK11814) key off plasma.
        /// </summary>
        public override IStateResult DAD_Plasma(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit FEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return this.CheckBloodFields("FK11811", institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, FEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        public override IStateResult DAD_PlasmaTyped(IFieldEdit plasma)
        {
            if (plasma.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11812", 1, eFieldEnabled.Enable);
            }
            return new cStateResult("FK11812", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        public override IStateResult DAD_PlasmaUnits(IFieldEdit plasma)
        {
            if (plasma.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11813", 1, eFieldEnabled.Enable);
            }
            return new cStateResult("FK11813", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        public override IStateResult DAD_PlasmaXMatch(IFieldEdit plasma)
        {
            if (plasma.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11814", 1, eFieldEnabled.Enable);
            }
            return new cStateResult("FK11814", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Albumin product check under code FK11815. Its dependents (FK11816 to FK11818) key off
        /// albumin.
        /// </summary>
        public override IStateResult DAD_Albumin(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit FEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return this.CheckBloodFields("FK11815", institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, FEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        public override IStateResult DAD_AlbuminTyped(IFieldEdit albumin)
        {
            if (albumin.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11816", 1, eFieldEnabled.Enable);
            }
            return new cStateResult("FK11816", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        public override IStateResult DAD_AlbuminUnits(IFieldEdit albumin)
        {
            if (albumin.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11817", 1, eFieldEnabled.Enable);
            }
            return new cStateResult("FK11817", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        public override IStateResult DAD_AlbuminXMatch(IFieldEdit albumin)
        {
            if (albumin.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11818", 1, eFieldEnabled.Enable);
            }
            return new cStateResult("FK11818", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Other-blood product check under code FK11819. Its dependents (FK11820 to FK11822) key
        /// off otherBlood.
        /// </summary>
        public override IStateResult DAD_OtherBlood(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit FEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return this.CheckBloodFields("FK11819", institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, FEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        public override IStateResult DAD_OtherBloodTyped(IFieldEdit otherBlood)
        {
            if (otherBlood.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11820", 1, eFieldEnabled.Enable);
            }
            return new cStateResult("FK11820", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        public override IStateResult DAD_OtherBloodUnits(IFieldEdit otherBlood)
        {
            if (otherBlood.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11821", 1, eFieldEnabled.Enable);
            }
            return new cStateResult("FK11821", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        public override IStateResult DAD_OtherBloodXMatch(IFieldEdit otherBlood)
        {
            if (otherBlood.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11822", 1, eFieldEnabled.Enable);
            }
            return new cStateResult("FK11822", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Enabled only when the transfusion indicator is "Y". The leading character of the
        /// institution number then decides whether the field is an error.
        /// </summary>
        public override IStateResult DAD_AutoTransfusion(IFieldEdit institutionNumber, IFieldEdit transfusionIndicator)
        {
            // For example, number "2..." with indicator "y" returns an enabled field with
            // CIHIError, which flags auto-transfusion whenever a transfusion is indicated outside
            // the 4 and 9 ranges.
            if ((institutionNumber.Left(1) != "4" &&
                institutionNumber.Left(1) != "9" &&
                transfusionIndicator.ValidateValue.ToUpper() == "Y"))
            {
                return new cStateResult("FK11823", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError);
            }

            // This test is the complement of the first clause above. Its inner branch is the only
            // way a "Y" indicator returns an enabled field with no error.
            if (institutionNumber.Left(1) == "4" ||
                institutionNumber.Left(1) == "9")
            {
                if (transfusionIndicator.ValidateValue.ToUpper() == "Y")
                {
                    // Number "4..." or "9..." with indicator "Y" gives an enabled field with
                    // status None.
                    return new cStateResult("FK11823", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }

            // Any indicator other than "Y" lands here whatever the institution number is, so the
            // field is closed without an error.
            return new cStateResult("FK11823", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Previous term deliveries. Reproductive care codes "3", "5" and "4" open the field, and
        /// each code has its own error test. The match is exact, so a code with spaces or other
        /// text falls through to disabled.
        /// </summary>
        public override IStateResult DAD_PrevTermDelivery(string reproductiveCare, string provinceCode, IFieldEdit previousTerm, IFieldEdit previousPreTerm,
            IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic, IFieldEdit previousLiveBirth, IFieldEdit gestationalAge)
        {
            // For code "3", province ON or MB alone is enough for an error. Because of
            // short-circuit evaluation, CheckReprodFieldsObs is not called for those provinces.
            if (reproductiveCare == "3")
            {
                // The province test is case-sensitive, so "on" does not match and the decision
                // goes to CheckReprodFieldsObs.
                if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK11902", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError);
                }
                return new cStateResult("FK11902", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            // Code "5" skips the province test. A record from ON with code "5" and a false helper
            // result is enabled with no error.
            if (reproductiveCare == "5")
            {
                if (CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK11902", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError);
                }
                return new cStateResult("FK11902", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            // Code "4" uses CheckReprodfieldsTA, which takes gestationalAge in place of
            // previousLiveBirth. The ON/MB rule here matches code "3".
            if (reproductiveCare == "4")
            {
                if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, gestationalAge))
                {
                    return new cStateResult("FK11902", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError);
                }
                return new cStateResult("FK11902", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            // Every other care code, including empty or null, closes the field with status None.
            return new cStateResult("FK11902", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Previous preterm deliveries under FK11903. The branches, helpers and province rule match
        /// FK11902, so any change to one should be mirrored in the others.
        /// </summary>
        public override IStateResult DAD_PrevPreTermDelivery(string reproductiveCare, string provinceCode, IFieldEdit previousTerm, IFieldEdit previousPreTerm,
            IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic, IFieldEdit previousLiveBirth, IFieldEdit gestationalAge)
        {
            if (reproductiveCare == "3")
            {
                // Same short-circuit as FK11902: for ON or MB the observation helper is not
                // consulted.
                if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK11903", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError);
                }
                return new cStateResult("FK11903", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            if (reproductiveCare == "5")
            {
                if (CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK11903", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError);
                }
                return new cStateResult("FK11903", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            // Code "4" again routes through the gestational-age helper.
            if (reproductiveCare == "4")
            {
                if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, gestationalAge))
                {
                    return new cStateResult("FK11903", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError);
                }
                return new cStateResult("FK11903", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            return new cStateResult("FK11903", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Previous spontaneous abortions under FK11904, with the same three-branch rule as FK11902
        /// and FK11903.
        /// </summary>
        public override IStateResult DAD_PrevSpontAbortions(string reproductiveCare, string provinceCode, IFieldEdit previousTerm, IFieldEdit previousPreTerm,
            IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic, IFieldEdit previousLiveBirth, IFieldEdit gestationalAge)
        {
            if (reproductiveCare == "3")
            {
                // The observation helper gets the five previous-count fields in the same order in
                // every method.
                if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK11904", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError);
                }
                return new cStateResult("FK11904", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            if (reproductiveCare == "5")
            {
                if (CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK11904", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError);
                }
                return new cStateResult("FK11904", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            if (reproductiveCare == "4")
            {
                if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, gestationalAge))
                {
                    return new cStateResult("FK11904", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError);
                }
                return new cStateResult("FK11904", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            return new cStateResult("FK11904", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Previous therapeutic abortions under FK11905, matching the three-branch pattern above.
        /// </summary>
        public override IStateResult DAD_PrevTherAbortions(string reproductiveCare, string provinceCode, IFieldEdit previousTerm, IFieldEdit previousPreTerm,
            IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic, IFieldEdit previousLiveBirth, IFieldEdit gestationalAge)
        {
            if (reproductiveCare == "3")
            {
                if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK11905", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError);
                }
                return new cStateResult("FK11905", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            if (reproductiveCare == "5")
            {
                if (CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK11905", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError);
                }
                return new cStateResult("FK11905", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            if (reproductiveCare == "4")
            {
                // gestationalAge takes the fifth position for CheckReprodfieldsTA, where
                // previousLiveBirth goes in CheckReprodFieldsObs.
                if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, gestationalAge))
                {
                    return new cStateResult("FK11905", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError);
                }
                return new cStateResult("FK11905", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            return new cStateResult("FK11905", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Previous live births, FK11906. It takes no gestationalAge and has no code "4" branch, so
        /// code "4" closes this field while the other four stay open.
        /// </summary>
        public override IStateResult DAD_PrevLiveBirths(string reproductiveCare, string provinceCode, IFieldEdit previousTerm, IFieldEdit previousPreTerm,
            IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic, IFieldEdit previousLiveBirth)
        {
            // Code "3" errors for ON or MB or when CheckReprodFieldsObs returns true, as in the
            // methods above.
            if (reproductiveCare == "3")
            {
                if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK11906", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError);
                }
                return new cStateResult("FK11906", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            // Code "5" depends only on the observation helper, with no province rule.
            if (reproductiveCare == "5")
            {
                if (CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK11906", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError);
                }
                return new cStateResult("FK11906", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            // Codes other than "3" and "5", including "4", reach this closed result.
            return new cStateResult("FK11906", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }


    }
}
