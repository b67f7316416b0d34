/*
 * Decides, one DAD abstract field at a time, whether a field is enabled or disabled and whether it
 * is system-required, and returns each decision as a cStateResult under a field key such as
 * FK11803. The class extends the 2013 rule set and overrides its transfusion and blood-product
 * rules. Each of the fourteen per-product methods passes its own key and the same eighteen inputs
 * to CheckBloodFields, so all of them follow one decision sequence. DAD_TransfusionIndicator and
 * DAD_AutoTransfusion use their own conditions instead. No method here stores anything, so within
 * this class each result depends only on its arguments and the call order does not matter.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Any rule not overridden here is inherited unchanged from DAD_StateMethods2013.
    /// </summary>
    public class DAD_StateMethods2014 : DAD_StateMethods2013
    {
        /// <summary>
        /// Being internal, instances can only be created inside this assembly. The lookups are
        /// passed to the base class, and no method in this class reads them.
        /// </summary>
        internal DAD_StateMethods2014(CachedLookUps cachedLookUps) : base(cachedLookUps)
        {
        }
        /// <summary>
        /// Holds the shared sequence for the product fields, and fieldKey becomes the key of the
        /// returned result. The checks run in a fixed order and the first match wins. A key
        /// belonging to one of the nine newer products is disabled. Next, a transfusion indicator
        /// other than Y disables the field. An institution number starting with 6, with none of the
        /// five older products marked Y, makes it required. Otherwise the field is enabled and
        /// optional. institutionType and admitCategory are accepted but not read here.
        /// </summary>
        protected override IStateResult CheckBloodFields(string fieldKey, string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            //FK11803
            if (cryoprecipitatePlasma.FieldKey == fieldKey ||
                cryosupernatantPlasma.FieldKey == fieldKey ||
                iVIG_SCIG.FieldKey == fieldKey ||
                pCC.FieldKey == fieldKey ||
                fEIBA.FieldKey == fieldKey ||
                antithrombinIII.FieldKey == fieldKey ||
                fibrinogen.FieldKey == fieldKey ||
                c1Inhibitor.FieldKey == fieldKey ||
                proteinC_OtherFactors.FieldKey == fieldKey)
            {
                // This test runs before the transfusion check, so a matched newer-product field
                // stays disabled even when the transfusion indicator is Y. The match depends only
                // on whether fieldKey equals one of the nine FieldKey values passed in. In this
                // class the trailing true argument appears only on Disable results.
                return new cStateResult(fieldKey, 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            // The value is upper-cased before comparing, so "y" counts as yes. Any other value,
            // including an empty one, disables the field.
            if (transfusionIndicator.ValidateValue.ToUpper() != "Y")
            {
                // Reached for the five older products, or any unmatched key, when there was no
                // transfusion, so none of them can be required.
                return new cStateResult(fieldKey, 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            //"(@DHDR12=1 AND$ C2000_Institution_Number[1]=6 AND@ @DRED_CELLS-B247-R247==""1"" AND@ @DPLATELETS-B251-R251==""1"" AND@ @DPLASMA-B255-R255==""1"" AND@ @DALBUMIN-B259-R259==""1"" AND@ @DOTHER_BLOOD-B263-R263==""1""",,,ED(@DRED_CELLS-B247-R247),MANDATORY 
            if (institutionNumber.Left(1) == "6" &&
                redCell.ValidateValue.ToUpper() != "Y" &&
                platelets.ValidateValue.ToUpper() != "Y" &&
                plasma.ValidateValue.ToUpper() != "Y" &&
                albumin.ValidateValue.ToUpper() != "Y" &&
                otherBlood.ValidateValue.ToUpper() != "Y")
            {
                // Example: institution number 6123, transfusion Y, and all five older products N.
                // Each of those five fields comes back required. Once any one of them is Y, this
                // condition fails and all five fall through to enabled and optional.
                return new cStateResult(fieldKey, 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }
            //FK11804
            return new cStateResult(fieldKey, 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// Produces the state of FK11802, which is always enabled; only its required status varies.
        /// It is required when the institution number does not start with 4 or 9, and either
        /// institutionType is "1" or the number starts with 3 or 6, and the admit category is
        /// neither S nor R, ignoring case. Example: type "2", a number starting with 3 and category
        /// U gives required. The same inputs with category s give optional. Type "1" with a number
        /// starting with 4 gives optional. The 4 and 9 exclusions only change the outcome when
        /// institutionType is "1", because numbers starting with 3 or 6 already pass them.
        /// </summary>
        public override IStateResult DAD_TransfusionIndicator(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory)
        {
            //@VS | ED(FK11802),@DADMIT_CATEGORY1 = 'S' | @DADMIT_CATEGORY1 = 'R' | ((@CINSTITUTION_NUMBER[1] = 3 | @CINSTITUTION_NUMBER[1] = 6) &
            // @DADMIT_CATEGORY1 = 'S' | @DADMIT_CATEGORY1 = 'R')
            if (institutionNumber.Left(1) != "4" && 
                institutionNumber.Left(1) != "9" &&
                (institutionType == "1" || (institutionNumber.Left(1) == "3" || institutionNumber.Left(1) == "6")) &&
                (admitCategory.ValidateValue.ToUpper() != "S" && admitCategory.ValidateValue.ToUpper() != "R"))
            {
                // The result uses the fixed key FK11802, not a caller-supplied key.
                return new cStateResult("FK11802",1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }
            // Every other combination, including category S or R, leaves the indicator enabled but
            // optional.
            return new cStateResult("FK11802", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// Red blood cell field, key FK11803. It is one of the five older products whose Y answers
        /// are checked by the institution 6 requirement.
        /// </summary>
        public override IStateResult DAD_RedBloodCell(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            // All eighteen inputs share the type IFieldEdit apart from institutionType, so
            // swapping two of them would still compile. It would silently change which field
            // CheckBloodFields tests, so every wrapper must keep this exact order.
            return CheckBloodFields("FK11803", institutionType, institutionNumber, admitCategory, 
                transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, 
                iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Platelets, key FK11807. Its Y value is one of the five that cancel the institution 6
        /// requirement.
        /// </summary>
        public override IStateResult DAD_Platelets(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return CheckBloodFields("FK11807", institutionType, institutionNumber, admitCategory,
                transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma,
                iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Plasma, key FK11811, follows the same older-product path as red cells and platelets.
        /// </summary>
        public override IStateResult DAD_Plasma(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return CheckBloodFields("FK11811", institutionType, institutionNumber, admitCategory,
                transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma,
                iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Albumin, key FK11815, also one of the five answers read by the institution 6 rule.
        /// </summary>
        public override IStateResult DAD_Albumin(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return CheckBloodFields("FK11815", institutionType, institutionNumber, admitCategory,
                transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma,
                iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Other blood products, key FK11819, the last of the five older products.
        /// </summary>
        public override IStateResult DAD_OtherBlood(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return CheckBloodFields("FK11819", institutionType, institutionNumber, admitCategory,
                transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma,
                iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Auto-transfusion, key FK11823, depends only on the transfusion indicator and the
        /// institution number, never on any product answer.
        /// </summary>
        public override IStateResult DAD_AutoTransfusion(IFieldEdit institutionNumber, IFieldEdit transfusionIndicator)
        {
            //IF C225[1]=6 @VS | ED(FK11823)
            //IF @DTRANSFUSION_INDICATOR != "Y" then@HD(FK11823)
            if (transfusionIndicator.ValidateValue.ToUpper() == "Y")
            {
                // When transfusion is Y, only institution numbers starting with 6 make the field
                // required. For example, a number starting with 3 gives enabled and optional.
                if (institutionNumber.Left(1) == "6")
                {
                    return new cStateResult("FK11823", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
                }
                return new cStateResult("FK11823", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
            // Any indicator other than Y, compared after upper-casing, disables the field with the
            // same trailing true as the other disabled results.
            return new cStateResult("FK11823", 1, eFieldEnabled.Disable, eFieldStatus.None,true);
        }

        /// <summary>
        /// Cryoprecipitate plasma, key FK11824. When cryoprecipitatePlasma.FieldKey equals this
        /// key, the first test in CheckBloodFields disables the field whatever the transfusion
        /// indicator holds.
        /// </summary>
        public override IStateResult DAD_CryoprecipitatePlasma(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return CheckBloodFields("FK11824", institutionType, institutionNumber, admitCategory,
                transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma,
                iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Cryosupernatant plasma, key FK11828, goes through the same first-step disable as the
        /// other newer products.
        /// </summary>
        public override IStateResult DAD_CryosupernatantPlasma(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return CheckBloodFields("FK11828", institutionType, institutionNumber, admitCategory,
                transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma,
                iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// IVIG/SCIG, key FK11832. CheckBloodFields reads only its FieldKey, never its value.
        /// </summary>
        public override IStateResult DAD_IVIG_SCIG(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return CheckBloodFields("FK11832", institutionType, institutionNumber, admitCategory,
                transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma,
                iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Fibrinogen, key FK11836, is matched by FieldKey in the first test of CheckBloodFields.
        /// </summary>
        public override IStateResult DAD_Fibrinogen(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return CheckBloodFields("FK11836", institutionType, institutionNumber, admitCategory,
                transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma,
                iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// PCC, key FK11840. As with the other newer products, its answer never affects the
        /// required status of the older five.
        /// </summary>
        public override IStateResult DAD_PCC(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return CheckBloodFields("FK11840", institutionType, institutionNumber, admitCategory,
                transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma,
                iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// FEIBA, key FK11844, uses the same newer-product path.
        /// </summary>
        public override IStateResult DAD_FEIBA(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return CheckBloodFields("FK11844", institutionType, institutionNumber, admitCategory,
                transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma,
                iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Antithrombin III, key FK11848, is disabled whenever its FieldKey matches this key.
        /// </summary>
        public override IStateResult DAD_AntithrombinIII(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return CheckBloodFields("FK11848", institutionType, institutionNumber, admitCategory,
                transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma,
                iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// C1 inhibitor, key FK11852, uses the same newer-product path.
        /// </summary>
        public override IStateResult DAD_C1Inhibitor(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return CheckBloodFields("FK11852", institutionType, institutionNumber, admitCategory,
                transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma,
                iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Protein C and other factors, key FK11856, the last of the nine newer-product keys that
        /// CheckBloodFields tests first.
        /// </summary>
        public override IStateResult DAD_ProteinC_OtherFactors(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            return CheckBloodFields("FK11856", institutionType, institutionNumber, admitCategory,
                transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma,
                iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }
    }
}
