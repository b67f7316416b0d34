/*
 * Overrides of SDS_StateMethodsBase that give an IStateResult for individual entry fields, each
 * result tied to a string key such as "FK21507". There are three shapes of method. Some delegate
 * to a shared helper, either SDS_BasicOption or CheckBloodFields, passing their own key. Some
 * build a cStateResult inline with occurrence 1, eFieldEnabled.Disable and eFieldStatus.None. The
 * two CJRR methods fan out over numbered occurrences and add one result per occurrence to a
 * caller-supplied IStateResults. None of the methods shown here reads or writes instance state, so
 * they can be called in any order.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public partial class SDS_StateMethods2013 : SDS_StateMethodsBase
    {
        #region Misc methods

        /// <summary>
        /// Options 6 through 19 all forward to SDS_BasicOption and differ only in the key and the
        /// matching BasicDemographicsGridRow value. The key's last digits run one ahead of the
        /// option number, so option N uses FK215(N+1), zero-padded to two digits.
        /// </summary>
        public override IStateResult SDS_BasicOption6(ICoreController coreController, IModuleElement moduleElement)
        {
            // Option 6 pairs FK21507 with grid row 6. Adding another option means keeping this
            // one-ahead key and row pairing in step.
            return SDS_BasicOption(coreController, moduleElement, "FK21507", eProfileElement.BasicDemographicsGridRow6);
        }

        public override IStateResult SDS_BasicOption7(ICoreController coreController, IModuleElement moduleElement)
        {
            return SDS_BasicOption(coreController, moduleElement, "FK21508", eProfileElement.BasicDemographicsGridRow7);
        }

        public override IStateResult SDS_BasicOption8(ICoreController coreController, IModuleElement moduleElement)
        {
            return SDS_BasicOption(coreController, moduleElement, "FK21509", eProfileElement.BasicDemographicsGridRow8);
        }

        public override IStateResult SDS_BasicOption9(ICoreController coreController, IModuleElement moduleElement)
        {
            return SDS_BasicOption(coreController, moduleElement, "FK21510", eProfileElement.BasicDemographicsGridRow9);
        }

        public override IStateResult SDS_BasicOption10(ICoreController coreController, IModuleElement moduleElement)
        {
            return SDS_BasicOption(coreController, moduleElement, "FK21511", eProfileElement.BasicDemographicsGridRow10);
        }

        public override IStateResult SDS_BasicOption11(ICoreController coreController, IModuleElement moduleElement)
        {
            return SDS_BasicOption(coreController, moduleElement, "FK21512", eProfileElement.BasicDemographicsGridRow11);
        }

        public override IStateResult SDS_BasicOption12(ICoreController coreController, IModuleElement moduleElement)
        {
            // Option 12 follows the same rule: 12 + 1 = 13 gives FK21513, paired with
            // BasicDemographicsGridRow12.
            return SDS_BasicOption(coreController, moduleElement, "FK21513", eProfileElement.BasicDemographicsGridRow12);
        }

        public override IStateResult SDS_BasicOption13(ICoreController coreController, IModuleElement moduleElement)
        {
            return SDS_BasicOption(coreController, moduleElement, "FK21514", eProfileElement.BasicDemographicsGridRow13);
        }

        public override IStateResult SDS_BasicOption14(ICoreController coreController, IModuleElement moduleElement)
        {
            return SDS_BasicOption(coreController, moduleElement, "FK21515", eProfileElement.BasicDemographicsGridRow14);
        }

        public override IStateResult SDS_BasicOption15(ICoreController coreController, IModuleElement moduleElement)
        {
            return SDS_BasicOption(coreController, moduleElement, "FK21516", eProfileElement.BasicDemographicsGridRow15);
        }

        public override IStateResult SDS_BasicOption16(ICoreController coreController, IModuleElement moduleElement)
        {
            return SDS_BasicOption(coreController, moduleElement, "FK21517", eProfileElement.BasicDemographicsGridRow16);
        }

        public override IStateResult SDS_BasicOption17(ICoreController coreController, IModuleElement moduleElement)
        {
            return SDS_BasicOption(coreController, moduleElement, "FK21518", eProfileElement.BasicDemographicsGridRow17);
        }

        public override IStateResult SDS_BasicOption18(ICoreController coreController, IModuleElement moduleElement)
        {
            return SDS_BasicOption(coreController, moduleElement, "FK21519", eProfileElement.BasicDemographicsGridRow18);
        }

        public override IStateResult SDS_BasicOption19(ICoreController coreController, IModuleElement moduleElement)
        {
            // The last option in the run: 19 + 1 = 20 gives FK21520 with
            // BasicDemographicsGridRow19.
            return SDS_BasicOption(coreController, moduleElement, "FK21520", eProfileElement.BasicDemographicsGridRow19);
        }

        /// <summary>
        /// Builds a new fixed result under key FK20119 on every call, with occurrence 1, Disable,
        /// None and a final flag of true. The height argument plays no part in the result.
        /// </summary>
        public override IStateResult SDS_Height(IFieldEdit height)
        {
            return new cStateResult("FK20119", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Same fixed shape as SDS_Height but keyed FK20120. The result is identical for every
        /// combination of age in days, institution number, entry code and birth date.
        /// </summary>
        public override IStateResult SDS_WeightKg(int ageDays, IFieldEdit institutionNumber, IFieldEdit entryCode, IFieldEdit birthDate)
        {
            return new cStateResult("FK20120", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }
        #endregion

        #region MH Restraint Methods
        /// <summary>
        /// Each mental-health method in this region returns a fixed result with its own key,
        /// occurrence 1, Disable, None and true. None of the arguments influence the outcome.
        /// </summary>
        public override IStateResult SDS_MHLegalStatusUponArrivalToED(string institutionType,List<IFieldEdit> patientServices, IFieldEdit entryCode, IFieldEdit mhLegalStatusUponArrivalToED)
        {
            return new cStateResult("FK21614", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }
        /// <summary>
        /// Keyed FK21615, one after the arrival-to-ED method's FK21614.
        /// </summary>
        public override IStateResult SDS_MHLegalStatusAtAdmission(string institutionType,List<IFieldEdit> patientServices, IFieldEdit mhLegalStatusAtAdmission)
        {
            return new cStateResult("FK21615", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// The restraint keys interleave type and frequency. Type 01 is FK21616 and frequency 01 is
        /// FK21617, then type 02 is FK21618 and frequency 02 is FK21619, and so on up to FK21623
        /// for frequency 04.
        /// </summary>
        public override IStateResult SDS_MHTypeOfRestraint01(string institutionType,List<IFieldEdit> patientServices, IFieldEdit entryCode)
        {
            return new cStateResult("FK21616", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Type 02 takes FK21618, which sits between frequency 01 (FK21617) and frequency 02
        /// (FK21619).
        /// </summary>
        public override IStateResult SDS_MHTypeOfRestraint02(string institutionType,List<IFieldEdit> patientServices, IFieldEdit MHFrequencyOfRestraint01, IFieldEdit MHFrequencyOfRestraint02)
        {
            return new cStateResult("FK21618", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Type 03 takes FK21620, following the same alternation.
        /// </summary>
        public override IStateResult SDS_MHTypeOfRestraint03(string institutionType,List<IFieldEdit> patientServices, IFieldEdit MHFrequencyOfRestraint02, IFieldEdit MHFrequencyOfRestraint03)
        {
            return new cStateResult("FK21620", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Type 04 takes FK21622. The pattern continues even though the parameters passed in belong
        /// to occurrence 03.
        /// </summary>
        public override IStateResult SDS_MHTypeOfRestraint04(string institutionType,List<IFieldEdit> patientServices, IFieldEdit MHTypeOfRestraint03, IFieldEdit MHFrequencyOfRestraint03)
        {
            return new cStateResult("FK21622", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Frequency 01 takes FK21617, directly after type 01's FK21616.
        /// </summary>
        public override IStateResult SDS_MHFrequencyOfRestraint01(string institutionType,List<IFieldEdit> patientServices, IFieldEdit mhTypeOfRestraint01, IFieldEdit mhFrequencyOfRestraint01)
        {
            return new cStateResult("FK21617", 1, eFieldEnabled.Disable, eFieldStatus.None, true);

        }

        /// <summary>
        /// Frequency 02 takes FK21619.
        /// </summary>
        public override IStateResult SDS_MHFrequencyOfRestraint02(string institutionType,List<IFieldEdit> patientServices, IFieldEdit mhTypeOfRestraint02, IFieldEdit mhFrequencyOfRestraint02)
        {
            return new cStateResult("FK21619", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Frequency 03 takes FK21621.
        /// </summary>
        public override IStateResult SDS_MHFrequencyOfRestraint03(string institutionType,List<IFieldEdit> patientServices, IFieldEdit mhTypeOfRestraint03, IFieldEdit mhFrequencyOfRestraint03)
        {
            return new cStateResult("FK21621", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Frequency 04 takes FK21623, the highest key in this group.
        /// </summary>
        public override IStateResult SDS_MHFrequencyOfRestraint04(string institutionType,List<IFieldEdit> patientServices, IFieldEdit mhTypeOfRestraint04, IFieldEdit mhFrequencyOfRestraint04)
        {
            return new cStateResult("FK21623", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        #endregion

        #region Blood Methods
        /// <summary>
        /// Every blood-product method receives the same eighteen arguments and forwards all of them
        /// unchanged to CheckBloodFields. The only difference between methods is the leading key,
        /// so what varies per field lives in that shared helper.
        /// </summary>
        public override IStateResult SDS_CryoprecipitatePlasma(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            // The arguments must stay in exactly this order, because the helper receives them
            // positionally and several adjacent parameters share the IFieldEdit type. A swapped
            // pair would still compile.
            return CheckBloodFields("FK21824",institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        public override IStateResult SDS_CryosupernatantPlasma(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            // Passes key FK21828. Everything else matches the cryoprecipitate call above.
            return CheckBloodFields("FK21828", institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }
        public override IStateResult SDS_IVIG_SCIG(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            // Passes key FK21832 for the IVIG/SCIG field.
            return CheckBloodFields("FK21832", institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }
        public override IStateResult SDS_Fibrinogen(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            // Passes key FK21836 for the fibrinogen field.
            return CheckBloodFields("FK21836", institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }
        public override IStateResult SDS_PCC(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            // Passes key FK21840 for the PCC field.
            return CheckBloodFields("FK21840", institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }
        public override IStateResult SDS_FEIBA(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            // Passes key FK21844 for the FEIBA field.
            return CheckBloodFields("FK21844", institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }
        public override IStateResult SDS_AntithrombinIII(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            // Passes key FK21848 for the antithrombin III field.
            return CheckBloodFields("FK21848", institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }
        public override IStateResult SDS_C1Inhibitor(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            // Passes key FK21852 for the C1 inhibitor field.
            return CheckBloodFields("FK21852", institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }
        public override IStateResult SDS_ProteinC_OtherFactors(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            // Passes key FK21856, the last of the blood keys checked here.
            return CheckBloodFields("FK21856", institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }
        #endregion

        #region CJRR Methods
        /// <summary>
        /// Adds results to stateResults instead of returning one. A positive occurrenceNumber
        /// checks a single occurrence, zero checks every entry in interventionCodes, and a negative
        /// value adds nothing.
        /// </summary>
        public override void SDS_IntervJointIdentifier(IStateResults stateResults, int occurrenceNumber, string cjrrInstitutionFlag, IFieldEdit institutionNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> revisionReasons, List<IFieldEdit> intervJointIdentifiers)
        {
            // Occurrence numbers are 1-based, so occurrence 3 reads index 2 of each parallel list.
            // Each list must hold at least occurrenceNumber entries, or the List indexer throws
            // ArgumentOutOfRangeException.
            if (occurrenceNumber > 0)
            {
                // Passes the single entry for this occurrence from the code, status, OOH and
                // revision-reason lists. The whole intervJointIdentifiers and interventionCodes
                // lists go through unindexed.
                stateResults.Include(CheckSDS_IntervJointIdentifier(occurrenceNumber, institutionNumber, interventionCodes[occurrenceNumber - 1], statusAttributes[occurrenceNumber - 1], oohIndicators[occurrenceNumber - 1], revisionReasons[occurrenceNumber - 1], intervJointIdentifiers, interventionCodes));
            }
            else if (occurrenceNumber == 0)
            {
                // Zero means every occurrence. The loop walks interventionCodes and lets each
                // field's own OccurrenceNumber pick the matching entries in the other lists.
                foreach (IFieldEdit field in interventionCodes)
                {
                    // Indexing uses field.OccurrenceNumber - 1, so a field numbered 0 or below, or
                    // beyond the length of a sibling list, makes the indexer throw. The result is
                    // tagged with that field's occurrence rather than the loop position.
                    stateResults.Include(CheckSDS_IntervJointIdentifier(field.OccurrenceNumber, institutionNumber, field, statusAttributes[field.OccurrenceNumber - 1], oohIndicators[field.OccurrenceNumber - 1], revisionReasons[field.OccurrenceNumber - 1], intervJointIdentifiers, interventionCodes));
                }
            }
        }

        /// <summary>
        /// Builds a result under FK21331 that carries the caller's occurrence number rather than
        /// the fixed 1 used elsewhere in this file. This lets each occurrence produce its own
        /// entry.
        /// </summary>
        private IStateResult CheckSDS_IntervJointIdentifier(int occurrenceNumber, IFieldEdit institutionNumber, IFieldEdit interventionCode, IFieldEdit statusAttribute, IFieldEdit oohIndicator, IFieldEdit revisionReason, List<IFieldEdit> intervJointIdentifiers, List<IFieldEdit> interventionCodes)
        {
            return new cStateResult("FK21331", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Same dispatch as SDS_IntervJointIdentifier, but intervJointIdentifiers is indexed per
        /// occurrence here, and revisionReasons is also passed whole.
        /// </summary>
        public override void SDS_IntervRevisionReason(IStateResults stateResults, int occurrenceNumber, string cjrrInstitutionFlag, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> revisionReasons, List<IFieldEdit> intervJointIdentifiers)
        {
            if (occurrenceNumber > 0)
            {
                // Occurrence 2 reads index 1 from all five lists, including
                // intervJointIdentifiers, so that list must also be at least occurrenceNumber
                // long.
                stateResults.Include(CheckSDS_IntervRevisionReason(occurrenceNumber, interventionCodes[occurrenceNumber - 1], statusAttributes[occurrenceNumber - 1], oohIndicators[occurrenceNumber - 1], revisionReasons[occurrenceNumber - 1], intervJointIdentifiers[occurrenceNumber - 1], revisionReasons));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in interventionCodes)
                {
                    // As in the joint-identifier loop, each field's OccurrenceNumber selects the
                    // entries, and it must fall between 1 and the length of every sibling list.
                    stateResults.Include(CheckSDS_IntervRevisionReason(field.OccurrenceNumber, field, statusAttributes[field.OccurrenceNumber - 1], oohIndicators[field.OccurrenceNumber - 1], revisionReasons[field.OccurrenceNumber - 1], intervJointIdentifiers[field.OccurrenceNumber - 1], revisionReasons));
                }
            }
        }

        /// <summary>
        /// Returns FK21332 tagged with the given occurrence, using the same Disable and None values
        /// as its joint-identifier counterpart.
        /// </summary>
        private IStateResult CheckSDS_IntervRevisionReason(int occurrenceNumber, IFieldEdit interventionCode, IFieldEdit statusAttribute, IFieldEdit oohIndicator, IFieldEdit revisionReason, IFieldEdit intervJointIdentifier, List<IFieldEdit> revisionReasons)
        {
            return new cStateResult("FK21332", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Ends with false, unlike the true used by the field results above. The CJRR flag does not
        /// change the outcome.
        /// </summary>
        public override IStateResult SDS_CJRR_GridHeader(string cjrrFlag)
        {
            return new cStateResult("FK22901", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        #region TMS Methods
        /// <summary>
        /// Fixed result under FK20317 with a final flag of false. Nothing is passed in, so it is
        /// identical on every call.
        /// </summary>
        public override IStateResult SDS_InstitutionFromType()
        {
            return new cStateResult("FK20317", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Counterpart to SDS_InstitutionFromType, keyed FK20412, also ending with false.
        /// </summary>
        public override IStateResult SDS_InstitutionToType()
        {
            return new cStateResult("FK20412", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion
        #region NeoNatal Methods

        public override IStateResult SDS_GestationalAge(string reproductiveCare, string provinceCode, IFieldEdit previousTerm, IFieldEdit previousPreTerm, IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic, IFieldEdit gestationalAge, List<IFieldEdit> diagnosisCodes)
        {
            return null;
        }
        #endregion
    }
}
