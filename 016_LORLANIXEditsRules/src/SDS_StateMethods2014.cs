/*
 * Overrides the blood-transfusion field rules inherited through SDS_StateMethods2013. Every
 * per-product method fixes its own field key and hands all the shared inputs to CheckBloodFields,
 * so the enable or disable decision for those fields lives in one place. CheckBloodFields keeps
 * nine product fields disabled outright and, for the rest, follows the transfusion indicator's
 * value. SDS_TransfusionIndicator never disables its field; it only chooses between SystemRequire
 * and None. SDS_AutoTransfusion reads the indicator directly. Each result pairs Disable with true
 * and Enable with false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Utils.Logging;
using System;
using System.Diagnostics.CodeAnalysis;

//Methods for disabling fields

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Every override here returns a fresh cStateResult and keeps no state of its own; the cached
    /// lookups only pass through to the base class.
    /// </summary>
    public class SDS_StateMethods2014 : SDS_StateMethods2013
    {
        /// <summary>
        /// Internal, so only code in this assembly can build the instance; the cached lookups go
        /// straight to the SDS_StateMethods2013 constructor.
        /// </summary>
        internal SDS_StateMethods2014(CachedLookUps cachedLookUps)
            : base(cachedLookUps)
        {
        }

        /// <summary>
        /// Shared decision for the per-product blood fields. Each caller passes its own key in
        /// fieldKey along with the same set of field edits, and only the transfusion indicator and
        /// the FieldKey values of the nine later product edits affect the result.
        /// </summary>
        protected override IStateResult CheckBloodFields(string fieldKey, string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma,
                                                    IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen,
                                                    IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            // This key check runs before the indicator check. A field whose key equals the
            // FieldKey of any of the nine product edits, from cryoprecipitate through protein C,
            // therefore stays disabled even when the indicator is "Y". For example, SDS_Fibrinogen
            // passes "FK21836", and it lands here if fibrinogen.FieldKey holds that same key.
            if (cryoprecipitatePlasma.FieldKey == fieldKey || cryosupernatantPlasma.FieldKey == fieldKey || iVIG_SCIG.FieldKey == fieldKey || pCC.FieldKey == fieldKey || fEIBA.FieldKey == fieldKey || antithrombinIII.FieldKey == fieldKey || fibrinogen.FieldKey == fieldKey ||
                c1Inhibitor.FieldKey == fieldKey || proteinC_OtherFactors.FieldKey == fieldKey)
            {
                // The first branch ignores the indicator entirely, so changing the indicator
                // cannot re-enable these fields.
                return new cStateResult(fieldKey, 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (transfusionIndicator.ValidateValue.ToUpper() != "Y")
            {
                // The indicator is upper-cased before the comparison, so "y" and "Y" both count as
                // yes. Any other value disables the field, including an empty string.
                // ValidateValue must not be null, because ToUpper is called on it directly.
                return new cStateResult(fieldKey, 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                // This branch is reached only when the key matched none of the nine product edits
                // and the indicator is "Y".
                return new cStateResult(fieldKey, 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// Decides whether the transfusion indicator (FK21802) is system-required. The field is
        /// enabled in both outcomes; only the status changes.
        /// </summary>
        public override IStateResult SDS_TransfusionIndicator(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory)
        {
            // Because && binds tighter than ||, this reads as two alternatives. The first is a
            // prefix other than "4" or "9", together with institutionType "1" and an admit
            // category that is neither S nor R. The second is a prefix of "3" or "6" together with
            // an admit category that is neither S nor R. Since "3" and "6" already pass the first
            // clause's prefix tests, the second clause adds only the cases where institutionType
            // is not "1". Example: prefix "3", type "2", admit "U" gives SystemRequire. Prefix
            // "4", type "1", admit "U" gives None. An admit of "s" upper-cases to "S" and always
            // gives None.
            if (institutionNumber.Left(1) != "4" && institutionNumber.Left(1) != "9" && institutionType == "1" && admitCategory.ValidateValue.ToUpper() != "S" && admitCategory.ValidateValue.ToUpper() != "R" ||
                (institutionNumber.Left(1) == "3" || institutionNumber.Left(1) == "6") && (admitCategory.ValidateValue.ToUpper() != "S" && admitCategory.ValidateValue.ToUpper() != "R"))
            {
                // Required status applies only when one of the two alternatives above holds; the
                // field key is fixed here and is not taken from a parameter.
                return new cStateResult("FK21802", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                // Every other combination leaves the indicator enabled but optional, so the rule
                // never disables this field.
                return new cStateResult("FK21802", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// Red blood cell field. The parameter list matches CheckBloodFields after the key, so each
        /// argument passes through in the same order.
        /// </summary>
        public override IStateResult SDS_RedBloodCell(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma,
                                                        IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen,
                                                        IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            // The key identifies both the field the result targets and what CheckBloodFields
            // compares against the nine product edits' FieldKey values.
            var fieldKey = "FK21803";
            // Arguments must stay in CheckBloodFields' parameter order. Swapping two IFieldEdit
            // arguments would still compile but would change which FieldKey values are tested.
            return CheckBloodFields(fieldKey, institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Platelets field; it uses the same delegation as the red cell rule with its own key.
        /// </summary>
        public override IStateResult SDS_Platelets(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma,
                                                        IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen,
                                                        IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            var fieldKey = "FK21807";
            return CheckBloodFields(fieldKey, institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Plasma field. Its result follows the transfusion indicator unless FK21811 equals one of
        /// the nine product FieldKey values.
        /// </summary>
        public override IStateResult SDS_Plasma(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma,
                                                        IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen,
                                                        IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            var fieldKey = "FK21811";
            return CheckBloodFields(fieldKey, institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Albumin field, decided by CheckBloodFields under its own key FK21815.
        /// </summary>
        public override IStateResult SDS_Albumin(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma,
                                                        IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen,
                                                        IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            var fieldKey = "FK21815";
            return CheckBloodFields(fieldKey, institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Other-blood field, decided by CheckBloodFields under key FK21819.
        /// </summary>
        public override IStateResult SDS_OtherBlood(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma,
                                                        IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen,
                                                        IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            var fieldKey = "FK21819";
            return CheckBloodFields(fieldKey, institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Auto-transfusion field (FK21823). It skips CheckBloodFields and reads only the
        /// transfusion indicator, so no product-key match can force it off.
        /// </summary>
        public override IStateResult SDS_AutoTransfusion(IFieldEdit institutionNumber, IFieldEdit transfusionIndicator)
        {
            // Comparison is case-insensitive through ToUpper, and a null ValidateValue would throw
            // here, as it would in CheckBloodFields.
            if (transfusionIndicator.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK21823", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // Any indicator other than "Y", including empty, disables the field with the flag
                // set true, matching the disabled results elsewhere in this class.
                return new cStateResult("FK21823", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Cryoprecipitate plasma is one of the nine product edits checked first in
        /// CheckBloodFields. If cryoprecipitatePlasma.FieldKey is FK21824, this field comes back
        /// disabled whatever the indicator says.
        /// </summary>
        public override IStateResult SDS_CryoprecipitatePlasma(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma,
                                                        IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen,
                                                        IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            var fieldKey = "FK21824";
            return CheckBloodFields(fieldKey, institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Cryosupernatant plasma rule. The outcome depends on whether FK21828 matches a product
        /// FieldKey, as described at CheckBloodFields.
        /// </summary>
        public override IStateResult SDS_CryosupernatantPlasma(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma,
                                                        IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen,
                                                        IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            var fieldKey = "FK21828";
            return CheckBloodFields(fieldKey, institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// IVIG/SCIG rule, delegated with key FK21832; its disabled-first behaviour comes from the
        /// key check in CheckBloodFields.
        /// </summary>
        public override IStateResult SDS_IVIG_SCIG(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma,
                                                        IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen,
                                                        IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            var fieldKey = "FK21832";
            return CheckBloodFields(fieldKey, institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Fibrinogen rule, delegated with key FK21836.
        /// </summary>
        public override IStateResult SDS_Fibrinogen(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma,
                                                        IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen,
                                                        IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            var fieldKey = "FK21836";
            return CheckBloodFields(fieldKey, institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// PCC rule, delegated with key FK21840.
        /// </summary>
        public override IStateResult SDS_PCC(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma,
                                                        IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen,
                                                        IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            var fieldKey = "FK21840";
            return CheckBloodFields(fieldKey, institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// FEIBA rule, delegated with key FK21844.
        /// </summary>
        public override IStateResult SDS_FEIBA(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma,
                                                        IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen,
                                                        IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            var fieldKey = "FK21844";
            return CheckBloodFields(fieldKey, institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Antithrombin III rule, delegated with key FK21848.
        /// </summary>
        public override IStateResult SDS_AntithrombinIII(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma,
                                                        IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen,
                                                        IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            var fieldKey = "FK21848";
            return CheckBloodFields(fieldKey, institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// C1 inhibitor rule, delegated with key FK21852.
        /// </summary>
        public override IStateResult SDS_C1Inhibitor(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma,
                                                        IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen,
                                                        IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            var fieldKey = "FK21852";
            return CheckBloodFields(fieldKey, institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Protein C and other factors rule, delegated with key FK21856. This is the last of the
        /// nine product edits tested in CheckBloodFields.
        /// </summary>
        public override IStateResult SDS_ProteinC_OtherFactors(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma,
                                                        IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen,
                                                        IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            var fieldKey = "FK21856";
            return CheckBloodFields(fieldKey, institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }
    }
}
