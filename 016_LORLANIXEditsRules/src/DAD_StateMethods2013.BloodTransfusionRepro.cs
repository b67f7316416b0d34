/*
 * Decides, for blood transfusion and previous-pregnancy fields, whether each field is enabled and
 * whether its value is cleared, by testing the values of related fields passed in as IFieldEdit
 * objects or plain strings. Each main blood product field passes its key string and the full set
 * of blood fields to the shared CheckBloodFields helper. Each product also has three dependent
 * fields (typed, units, cross-match), which are enabled only when that product's field holds Y and
 * disabled otherwise. The four previous-pregnancy methods branch on the reproductive care code,
 * and a private helper adjusts the result that CheckProjectDataField returns for one project
 * field. The methods shown read only their parameters and the helpers they call, keep no state
 * between calls, and need no call order among themselves.
 */
using System;
using System.Windows.Forms;

using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    public partial class DAD_StateMethods2013 : DAD_StateMethods0000
    {
        /// <summary>
        /// Starts from the result that CheckProjectDataField builds for projectDataField24, using
        /// the occurrence number and projectNumber.SystemValueAsInt. It may then overwrite that
        /// result's status, enabled state and ClearValue, based on the project number and the other
        /// project data fields. instutionType is compared as a string, while institutionNumber is
        /// tested through its Left(1) value.
        /// </summary>
        private IStateResult CheckDAD_ProjectDataField24(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24)
        {
            // The helper's result is the default outcome: when neither branch below matches, it is
            // returned unchanged, with whatever status the helper set. Example: projectNumber 150
            // with projectDataField16 holding 7 matches neither branch and keeps the helper's
            // result.
            IStateResult newStateResult = CheckProjectDataField(projectDataField24, occurrenceNumber, projectNumber.SystemValueAsInt);
            // && binds tighter than ||, so this condition is two groups. The first needs the
            // helper status not to be CIHIError, projectNumber 150, and projectDataField16 equal
            // to 1, 2 or 3. The second needs projectNumber 100, institutionNumber.Left(1) equal to
            // 5, institution type 1, and at least one of the eight listed fields non-empty; it
            // does not read the helper status. Example: project 100, prefix 5, type 1, with only
            // field 21 filled, matches. Each ValidateValue read through .Length must be non-null,
            // or this line throws.
            if ((newStateResult.FieldStatus != eFieldStatus.CIHIError &&
                 projectNumber.ValidateValue == "150" && (((projectDataField16.ValidateValue == "1") || (projectDataField16.ValidateValue == "2")) || (projectDataField16.ValidateValue == "3"))) ||
                 (projectNumber.ValidateValue == "100" &&
                  institutionNumber.Left(1) == "5" &&
                  instutionType == "1" &&
                  (projectDataField14.ValidateValue.Length != 0 ||
                   projectDataField15.ValidateValue.Length != 0 ||
                   projectDataField16.ValidateValue.Length != 0 ||
                   projectDataField17.ValidateValue.Length != 0 ||
                   projectDataField21.ValidateValue.Length != 0 ||
                   projectDataField22.ValidateValue.Length != 0 ||
                   projectDataField23.ValidateValue.Length != 0 ||
                   projectDataField24.ValidateValue.Length != 0)
                 ))
            {
                // On a match the field is enabled and the helper's status is replaced with None.
                // Example: project 150 with projectDataField16 set to 2 and a helper status other
                // than CIHIError lands here. The same values with a CIHIError status skip both
                // branches and keep the error.
                newStateResult.FieldStatus = eFieldStatus.None;
                newStateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            else if (projectNumber.ValidateValue == "150" && projectDataField16.ValidateValue.Length == 0)
            {
                // Reached only when the first condition failed, projectNumber is 150 and
                // projectDataField16 is empty. Example: field16 "" fails the first group because
                // it is not 1, 2 or 3, and fails the second because the project is not 100. The
                // field is then disabled and ClearValue is set to true.
                newStateResult.FieldStatus = eFieldStatus.None;
                newStateResult.FieldEnabled = eFieldEnabled.Disable;
                newStateResult.ClearValue = true;
            }
            // The object returned is the one the helper built, carrying any changes made in the
            // branches above.
            return newStateResult;
        }

        /// <summary>
        /// The admit category is upper-cased before each comparison, so lowercase s and r compare
        /// the same as S and R. A null ValidateValue on admitCategory would throw at ToUpper. The
        /// result is built under key FK11802.
        /// </summary>
        public override IStateResult DAD_TransfusionIndicator(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory)
        {
            if ((institutionNumber.Left(1) != "4" &&
                 institutionNumber.Left(1) != "9" &&
                 institutionType == "1" &&
                 admitCategory.ValidateValue.ToUpper() != "S" &&
                 admitCategory.ValidateValue.ToUpper() != "R") ||
                ((institutionNumber.Left(1) == "3" || institutionNumber.Left(1) == "6") &&
                 (admitCategory.ValidateValue.ToUpper() != "S" && admitCategory.ValidateValue.ToUpper() != "R")))
            {
                return new cStateResult("FK11802", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
            else
                return new cStateResult("FK11802", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// The main red cell field has no rule of its own here: its key string and all
        /// blood-related fields go to CheckBloodFields, so the outcome depends entirely on that
        /// helper.
        /// </summary>
        public override IStateResult DAD_RedBloodCell(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory,
                                                      IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets,
                                                      IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
                                                      IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma,
                                                      IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII,
                                                      IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            // Only the first argument differs from the calls in DAD_Platelets, DAD_Plasma,
            // DAD_Albumin and DAD_OtherBlood. The remaining arguments are all IFieldEdit, so
            // swapping two of them would still compile while handing the helper the wrong fields.
            return CheckBloodFields("FK11803", institutionType, institutionNumber, admitCategory,
                                    transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood,
                                    cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA,
                                    antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// The red cell typed field follows the red cell field: it is enabled only when that
        /// field's value, upper-cased, equals Y, so y and Y behave alike.
        /// </summary>
        public override IStateResult DAD_RedCellTyped(IFieldEdit redCell)
        {
            // Any other value, including an empty string or N, goes to the disabled branch. A null
            // ValidateValue would throw at ToUpper instead.
            if (redCell.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11804", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // The trailing flag is true only on this disabled path; the enabled path passes
                // false.
                return new cStateResult("FK11804", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Same test on the same red cell field as DAD_RedCellTyped, differing only in the key
        /// string, so for a given red cell value the typed, units and cross-match fields get the
        /// same enabled state.
        /// </summary>
        public override IStateResult DAD_RedCellUnits(IFieldEdit redCell)
        {
            if (redCell.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11805", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK11805", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Third field tied to redCell. Keep its Y test in step with the two methods above, or the
        /// three dependent fields would no longer switch together.
        /// </summary>
        public override IStateResult DAD_RedCellXMatch(IFieldEdit redCell)
        {
            if (redCell.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11806", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK11806", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Platelets main field: its state comes from CheckBloodFields under its own key, with the
        /// same argument list as DAD_RedBloodCell.
        /// </summary>
        public override IStateResult DAD_Platelets(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory,
                                                   IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets,
                                                   IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
                                                   IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma,
                                                   IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII,
                                                   IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return CheckBloodFields("FK11807", institutionType, institutionNumber, admitCategory,
                                    transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood,
                                    cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA,
                                    antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Enabled when platelets holds Y or y. Anything else, such as an empty value, disables it
        /// with the trailing flag set to true.
        /// </summary>
        public override IStateResult DAD_PlateletsTyped(IFieldEdit platelets)
        {
            if (platelets.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11808", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK11808", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Units for platelets use the same enable rule as the typed field, under a separate key.
        /// </summary>
        public override IStateResult DAD_PlateletsUnits(IFieldEdit platelets)
        {
            if (platelets.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11809", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK11809", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Cross-match for platelets. When platelets is blank, this method and the two above all
        /// take their disabled branch.
        /// </summary>
        public override IStateResult DAD_PlateletsXMatch(IFieldEdit platelets)
        {
            if (platelets.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11810", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK11810", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Plasma main field; it delegates to CheckBloodFields like the other main product fields,
        /// differing only in the key string.
        /// </summary>
        public override IStateResult DAD_Plasma(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory,
                                                IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets,
                                                IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
                                                IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma,
                                                IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII,
                                                IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return CheckBloodFields("FK11811", institutionType, institutionNumber, admitCategory,
                                    transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood,
                                    cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA,
                                    antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// The plasma typed field is enabled only when plasma, upper-cased, equals Y.
        /// </summary>
        public override IStateResult DAD_PlasmaTyped(IFieldEdit plasma)
        {
            if (plasma.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11812", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // Example: a plasma value of n upper-cases to N, which is not Y, so the field is
                // disabled here.
                return new cStateResult("FK11812", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Units for plasma; this is the same Y test on plasma that the typed and cross-match
        /// fields use.
        /// </summary>
        public override IStateResult DAD_PlasmaUnits(IFieldEdit plasma)
        {
            if (plasma.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11813", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK11813", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Cross-match for plasma, under a key separate from the typed and units fields.
        /// </summary>
        public override IStateResult DAD_PlasmaXMatch(IFieldEdit plasma)
        {
            if (plasma.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11814", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK11814", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Albumin main field, delegating to CheckBloodFields with its own key.
        /// </summary>
        public override IStateResult DAD_Albumin(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory,
                                                 IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets,
                                                 IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
                                                 IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma,
                                                 IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII,
                                                 IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return CheckBloodFields("FK11815", institutionType, institutionNumber, admitCategory,
                                    transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood,
                                    cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA,
                                    antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Albumin's dependent fields read only the albumin field; the other blood products passed
        /// elsewhere have no effect on them.
        /// </summary>
        public override IStateResult DAD_AlbuminTyped(IFieldEdit albumin)
        {
            if (albumin.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11816", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK11816", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Same enable rule as DAD_AlbuminTyped: Y in either case enables the field, and every
        /// other value disables it.
        /// </summary>
        public override IStateResult DAD_AlbuminUnits(IFieldEdit albumin)
        {
            if (albumin.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11817", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK11817", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Albumin cross-match. ValidateValue must not be null here, because ToUpper is called on
        /// it directly.
        /// </summary>
        public override IStateResult DAD_AlbuminXMatch(IFieldEdit albumin)
        {
            if (albumin.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11818", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK11818", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Other blood products main field, decided by CheckBloodFields under its own key.
        /// </summary>
        public override IStateResult DAD_OtherBlood(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory,
                                                    IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets,
                                                    IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
                                                    IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma,
                                                    IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII,
                                                    IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return CheckBloodFields("FK11819", institutionType, institutionNumber, admitCategory,
                                    transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood,
                                    cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA,
                                    antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Enabled only when otherBlood equals Y after upper-casing. Example: a value of yes
        /// becomes YES, which is not equal to Y, so the field is disabled.
        /// </summary>
        public override IStateResult DAD_OtherBloodTyped(IFieldEdit otherBlood)
        {
            if (otherBlood.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11820", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK11820", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Units for other blood products; this field switches with the typed and cross-match
        /// fields on the same Y test.
        /// </summary>
        public override IStateResult DAD_OtherBloodUnits(IFieldEdit otherBlood)
        {
            if (otherBlood.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11821", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK11821", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Cross-match for other blood products, the last of the three fields that depend on
        /// otherBlood.
        /// </summary>
        public override IStateResult DAD_OtherBloodXMatch(IFieldEdit otherBlood)
        {
            if (otherBlood.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11822", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK11822", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Auto transfusion depends on the transfusion indicator and on the institution number's
        /// Left(1) value.
        /// </summary>
        public override IStateResult DAD_AutoTransfusion(IFieldEdit institutionNumber, IFieldEdit transfusionIndicator)
        {
            // Institution number prefixes other than 4 and 9 are enabled here when the indicator
            // is Y in either case. Prefixes 4 and 9 are handled by the next branch.
            if ((institutionNumber.Left(1) != "4" && institutionNumber.Left(1) != "9") &&
                 transfusionIndicator.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11823", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
            else if (institutionNumber.Left(1) == "4" || institutionNumber.Left(1) == "9")
            {
                if (transfusionIndicator.ValidateValue.ToUpper() == "Y")
                {
                    return new cStateResult("FK11823", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
            // Reached whenever the indicator is not Y, for any prefix, including an empty
            // indicator; the field is disabled with the trailing flag true. Example: prefix 4 with
            // indicator N falls through the inner if to this line.
            return new cStateResult("FK11823", 1, eFieldEnabled.Disable, eFieldStatus.None, true);

        }

        /// <summary>
        /// The reproductive care code, compared as an exact string, selects one of three branches,
        /// for codes 3, 5 and 4. Every other code reaches the final else.
        /// </summary>
        public override IStateResult DAD_PrevTermDelivery(string reproductiveCare, string provinceCode,
                                                      IFieldEdit previousTerm, IFieldEdit previousPreTerm,
                                                      IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic,
                                                      IFieldEdit previousLiveBirth, IFieldEdit gestationalAge)
        {
            // Because the match is exact, a padded value such as " 3" or an empty code matches
            // none of the branches and ends in the final else.
            if (reproductiveCare == "3")
            {
                if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK11902", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
                else
                {
                    return new cStateResult("FK11902", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
            else if (reproductiveCare == "5")
            {
                if (CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK11902", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
                else
                {
                    return new cStateResult("FK11902", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
            else if (reproductiveCare == "4")
            {
                if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, gestationalAge))
                {
                    return new cStateResult("FK11902", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
                else
                {
                    return new cStateResult("FK11902", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
            else
            {
                // Any code other than 3, 4 or 5, including an empty string, disables the field
                // with the trailing flag true.
                return new cStateResult("FK11902", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Previous preterm deliveries field. Its branch layout matches DAD_PrevTermDelivery under
        /// its own key, so a change to the codes in one of the four previous-pregnancy methods
        /// needs the same change in the other three.
        /// </summary>
        public override IStateResult DAD_PrevPreTermDelivery(string reproductiveCare, string provinceCode,
                                                         IFieldEdit previousTerm, IFieldEdit previousPreTerm,
                                                         IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic,
                                                         IFieldEdit previousLiveBirth, IFieldEdit gestationalAge)
        {
            if (reproductiveCare == "3")
            {
                if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK11903", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
                else
                {
                    return new cStateResult("FK11903", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
            else if (reproductiveCare == "5")
            {
                if (CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK11903", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
                else
                {
                    return new cStateResult("FK11903", 1, eFieldEnabled.Enable, eFieldStatus.None);

                }
            }
            else if (reproductiveCare == "4")
            {
                if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, gestationalAge))
                {
                    return new cStateResult("FK11903", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
                else
                {
                    return new cStateResult("FK11903", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
            else
            {
                // Codes other than 3, 4 and 5 disable this field, the same outcome as for the term
                // deliveries field.
                return new cStateResult("FK11903", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Previous spontaneous abortions field, with the same branches on reproductive care code
        /// and province code as the two methods above.
        /// </summary>
        public override IStateResult DAD_PrevSpontAbortions(string reproductiveCare, string provinceCode,
                                                        IFieldEdit previousTerm, IFieldEdit previousPreTerm,
                                                        IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic,
                                                        IFieldEdit previousLiveBirth, IFieldEdit gestationalAge)
        {
            if (reproductiveCare == "3")
            {
                if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK11904", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
                else
                {
                    return new cStateResult("FK11904", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
            else if (reproductiveCare == "5")
            {
                if (CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK11904", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
                else
                {
                    return new cStateResult("FK11904", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
            else if (reproductiveCare == "4")
            {
                if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, gestationalAge))
                {
                    return new cStateResult("FK11904", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
                else
                {
                    return new cStateResult("FK11904", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
            else
            {
                // Example: reproductive care code 1 skips all three branches and disables the
                // field here.
                return new cStateResult("FK11904", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Previous therapeutic abortions field, the last of the four previous-pregnancy methods
        /// that share one branch layout.
        /// </summary>
        public override IStateResult DAD_PrevTherAbortions(string reproductiveCare, string provinceCode,
                                                       IFieldEdit previousTerm, IFieldEdit previousPreTerm,
                                                       IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic,
                                                       IFieldEdit previousLiveBirth, IFieldEdit gestationalAge)
        {
            if (reproductiveCare == "3")
            {
                if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK11905", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
                else
                {
                    return new cStateResult("FK11905", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
            else if (reproductiveCare == "5")
            {
                if (CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK11905", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
                else
                {
                    return new cStateResult("FK11905", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
            else if (reproductiveCare == "4")
            {
                if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, gestationalAge))
                {
                    return new cStateResult("FK11905", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
                else
                {
                    return new cStateResult("FK11905", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
            else
            {
                // A null reproductive care code also lands here: string equality with null yields
                // false against 3, 5 and 4 rather than throwing.
                return new cStateResult("FK11905", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
    }
}
