/*
 * Supplies a fixed state for each field in this rule set: every override marks one field as
 * Disable with status None under its own key, and the result is the same whatever field values are
 * passed in. Most methods return one result directly at occurrence 1. The two intervention-grid
 * methods instead add results to a caller-supplied IStateResults collection, one per grid row,
 * through private Check helpers. Both share one pattern: a positive occurrence number selects a
 * single 1-based row, zero walks every intervention code, and a negative value adds nothing. Only
 * the gestational-age override returns null instead of a result.
 */
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public partial class DAD_StateMethods0000 : DAD_StateMethodsBase
    {
        /// <summary>
        /// Each of the eight blood-product overrides in this file builds a new result on every call
        /// with its own key, occurrence 1, Disable, None and a final argument of true. None of the
        /// eighteen arguments it receives changes the outcome.
        /// </summary>
        public override ClassInterfaces.IStateResult DAD_CryosupernatantPlasma(string institutionType, ClassInterfaces.IFieldEdit institutionNumber, ClassInterfaces.IFieldEdit admitCategory, ClassInterfaces.IFieldEdit transfusionIndicator, ClassInterfaces.IFieldEdit redCell, ClassInterfaces.IFieldEdit platelets, ClassInterfaces.IFieldEdit plasma, ClassInterfaces.IFieldEdit albumin, ClassInterfaces.IFieldEdit otherBlood, ClassInterfaces.IFieldEdit cryoprecipitatePlasma, ClassInterfaces.IFieldEdit cryosupernatantPlasma, ClassInterfaces.IFieldEdit iVIG_SCIG, ClassInterfaces.IFieldEdit pCC, ClassInterfaces.IFieldEdit fEIBA, ClassInterfaces.IFieldEdit antithrombinIII, ClassInterfaces.IFieldEdit fibrinogen, ClassInterfaces.IFieldEdit c1Inhibitor, ClassInterfaces.IFieldEdit proteinC_OtherFactors)
        {
            return new cStateResult("FK11828", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }
        /// <summary>
        /// Same shape as the method above, and the results of these methods differ only in their
        /// key.
        /// </summary>
        public override ClassInterfaces.IStateResult DAD_IVIG_SCIG(string institutionType, ClassInterfaces.IFieldEdit institutionNumber, ClassInterfaces.IFieldEdit admitCategory, ClassInterfaces.IFieldEdit transfusionIndicator, ClassInterfaces.IFieldEdit redCell, ClassInterfaces.IFieldEdit platelets, ClassInterfaces.IFieldEdit plasma, ClassInterfaces.IFieldEdit albumin, ClassInterfaces.IFieldEdit otherBlood, ClassInterfaces.IFieldEdit cryoprecipitatePlasma, ClassInterfaces.IFieldEdit cryosupernatantPlasma, ClassInterfaces.IFieldEdit iVIG_SCIG, ClassInterfaces.IFieldEdit pCC, ClassInterfaces.IFieldEdit fEIBA, ClassInterfaces.IFieldEdit antithrombinIII, ClassInterfaces.IFieldEdit fibrinogen, ClassInterfaces.IFieldEdit c1Inhibitor, ClassInterfaces.IFieldEdit proteinC_OtherFactors)
        {
            return new cStateResult("FK11832", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }
        public override ClassInterfaces.IStateResult DAD_Fibrinogen(string institutionType, ClassInterfaces.IFieldEdit institutionNumber, ClassInterfaces.IFieldEdit admitCategory, ClassInterfaces.IFieldEdit transfusionIndicator, ClassInterfaces.IFieldEdit redCell, ClassInterfaces.IFieldEdit platelets, ClassInterfaces.IFieldEdit plasma, ClassInterfaces.IFieldEdit albumin, ClassInterfaces.IFieldEdit otherBlood, ClassInterfaces.IFieldEdit cryoprecipitatePlasma, ClassInterfaces.IFieldEdit cryosupernatantPlasma, ClassInterfaces.IFieldEdit iVIG_SCIG, ClassInterfaces.IFieldEdit pCC, ClassInterfaces.IFieldEdit fEIBA, ClassInterfaces.IFieldEdit antithrombinIII, ClassInterfaces.IFieldEdit fibrinogen, ClassInterfaces.IFieldEdit c1Inhibitor, ClassInterfaces.IFieldEdit proteinC_OtherFactors)
        {
            return new cStateResult("FK11836", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }
        public override ClassInterfaces.IStateResult DAD_PCC(string institutionType, ClassInterfaces.IFieldEdit institutionNumber, ClassInterfaces.IFieldEdit admitCategory, ClassInterfaces.IFieldEdit transfusionIndicator, ClassInterfaces.IFieldEdit redCell, ClassInterfaces.IFieldEdit platelets, ClassInterfaces.IFieldEdit plasma, ClassInterfaces.IFieldEdit albumin, ClassInterfaces.IFieldEdit otherBlood, ClassInterfaces.IFieldEdit cryoprecipitatePlasma, ClassInterfaces.IFieldEdit cryosupernatantPlasma, ClassInterfaces.IFieldEdit iVIG_SCIG, ClassInterfaces.IFieldEdit pCC, ClassInterfaces.IFieldEdit fEIBA, ClassInterfaces.IFieldEdit antithrombinIII, ClassInterfaces.IFieldEdit fibrinogen, ClassInterfaces.IFieldEdit c1Inhibitor, ClassInterfaces.IFieldEdit proteinC_OtherFactors)
        {
            return new cStateResult("FK11840", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }
        public override ClassInterfaces.IStateResult DAD_FEIBA(string institutionType, ClassInterfaces.IFieldEdit institutionNumber, ClassInterfaces.IFieldEdit admitCategory, ClassInterfaces.IFieldEdit transfusionIndicator, ClassInterfaces.IFieldEdit redCell, ClassInterfaces.IFieldEdit platelets, ClassInterfaces.IFieldEdit plasma, ClassInterfaces.IFieldEdit albumin, ClassInterfaces.IFieldEdit otherBlood, ClassInterfaces.IFieldEdit cryoprecipitatePlasma, ClassInterfaces.IFieldEdit cryosupernatantPlasma, ClassInterfaces.IFieldEdit iVIG_SCIG, ClassInterfaces.IFieldEdit pCC, ClassInterfaces.IFieldEdit fEIBA, ClassInterfaces.IFieldEdit antithrombinIII, ClassInterfaces.IFieldEdit fibrinogen, ClassInterfaces.IFieldEdit c1Inhibitor, ClassInterfaces.IFieldEdit proteinC_OtherFactors)
        {
            return new cStateResult("FK11844", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }
        public override ClassInterfaces.IStateResult DAD_AntithrombinIII(string institutionType, ClassInterfaces.IFieldEdit institutionNumber, ClassInterfaces.IFieldEdit admitCategory, ClassInterfaces.IFieldEdit transfusionIndicator, ClassInterfaces.IFieldEdit redCell, ClassInterfaces.IFieldEdit platelets, ClassInterfaces.IFieldEdit plasma, ClassInterfaces.IFieldEdit albumin, ClassInterfaces.IFieldEdit otherBlood, ClassInterfaces.IFieldEdit cryoprecipitatePlasma, ClassInterfaces.IFieldEdit cryosupernatantPlasma, ClassInterfaces.IFieldEdit iVIG_SCIG, ClassInterfaces.IFieldEdit pCC, ClassInterfaces.IFieldEdit fEIBA, ClassInterfaces.IFieldEdit antithrombinIII, ClassInterfaces.IFieldEdit fibrinogen, ClassInterfaces.IFieldEdit c1Inhibitor, ClassInterfaces.IFieldEdit proteinC_OtherFactors)
        {
            return new cStateResult("FK11848", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }
        public override ClassInterfaces.IStateResult DAD_C1Inhibitor(string institutionType, ClassInterfaces.IFieldEdit institutionNumber, ClassInterfaces.IFieldEdit admitCategory, ClassInterfaces.IFieldEdit transfusionIndicator, ClassInterfaces.IFieldEdit redCell, ClassInterfaces.IFieldEdit platelets, ClassInterfaces.IFieldEdit plasma, ClassInterfaces.IFieldEdit albumin, ClassInterfaces.IFieldEdit otherBlood, ClassInterfaces.IFieldEdit cryoprecipitatePlasma, ClassInterfaces.IFieldEdit cryosupernatantPlasma, ClassInterfaces.IFieldEdit iVIG_SCIG, ClassInterfaces.IFieldEdit pCC, ClassInterfaces.IFieldEdit fEIBA, ClassInterfaces.IFieldEdit antithrombinIII, ClassInterfaces.IFieldEdit fibrinogen, ClassInterfaces.IFieldEdit c1Inhibitor, ClassInterfaces.IFieldEdit proteinC_OtherFactors)
        {
            return new cStateResult("FK11852", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }
        /// <summary>
        /// Last of the blood-product group. Its result matches the other seven except for the key,
        /// so a change to the shared enabled state, status or final argument must be made in all
        /// eight methods to keep them consistent.
        /// </summary>
        public override ClassInterfaces.IStateResult DAD_ProteinC_OtherFactors(string institutionType, ClassInterfaces.IFieldEdit institutionNumber, ClassInterfaces.IFieldEdit admitCategory, ClassInterfaces.IFieldEdit transfusionIndicator, ClassInterfaces.IFieldEdit redCell, ClassInterfaces.IFieldEdit platelets, ClassInterfaces.IFieldEdit plasma, ClassInterfaces.IFieldEdit albumin, ClassInterfaces.IFieldEdit otherBlood, ClassInterfaces.IFieldEdit cryoprecipitatePlasma, ClassInterfaces.IFieldEdit cryosupernatantPlasma, ClassInterfaces.IFieldEdit iVIG_SCIG, ClassInterfaces.IFieldEdit pCC, ClassInterfaces.IFieldEdit fEIBA, ClassInterfaces.IFieldEdit antithrombinIII, ClassInterfaces.IFieldEdit fibrinogen, ClassInterfaces.IFieldEdit c1Inhibitor, ClassInterfaces.IFieldEdit proteinC_OtherFactors)
        {
            return new cStateResult("FK11856", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }
        /// <summary>
        /// Adds results for the intervention joint identifier field into stateResults instead of
        /// returning one. The lists are parallel and indexed by occurrence minus one, so position n
        /// of every list describes the same intervention row.
        /// </summary>
        public override void DAD_IntervJointIdentifier(ClassInterfaces.IStateResults stateResults, int occurrenceNumber, string cjrrInstitutionFlag, ClassInterfaces.IFieldEdit institutionNumber, List<ClassInterfaces.IFieldEdit> interventionCodes, List<ClassInterfaces.IFieldEdit> statusAttributes, List<ClassInterfaces.IFieldEdit> oohIndicators, List<ClassInterfaces.IFieldEdit> revisionReasons, List<ClassInterfaces.IFieldEdit> intervJointIdentifiers)
        {
            // A positive occurrenceNumber checks a single row. For example, 3 reads index 2 of
            // interventionCodes, statusAttributes, oohIndicators and revisionReasons and adds one
            // result tagged with occurrence 3. A value larger than a list's count makes the List
            // indexer throw ArgumentOutOfRangeException.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckDAD_IntervJointIdentifier(occurrenceNumber, institutionNumber, interventionCodes[occurrenceNumber - 1], statusAttributes[occurrenceNumber - 1], oohIndicators[occurrenceNumber - 1], revisionReasons[occurrenceNumber - 1], intervJointIdentifiers, interventionCodes));
            }
            else if (occurrenceNumber == 0)
            {
                // Loops over interventionCodes, so one result is added per entry, and each
                // companion list must cover every row that this loop reaches.
                foreach (var f in interventionCodes)
                {
                    // Each row is found by the field's own OccurrenceNumber, not by its position
                    // in the loop, so that property must be 1-based and in range. An
                    // OccurrenceNumber of 0 would index -1 and throw. The full identifier and code
                    // lists are passed along with the row's own fields.
                    stateResults.Include(CheckDAD_IntervJointIdentifier(f.OccurrenceNumber, institutionNumber, f, statusAttributes[f.OccurrenceNumber - 1], oohIndicators[f.OccurrenceNumber - 1], revisionReasons[f.OccurrenceNumber - 1], intervJointIdentifiers, interventionCodes));
                }
            }
        }
        /// <summary>
        /// Builds the per-row result from occurrenceNumber alone: a result marked Disable with
        /// status None and tagged with that row, so every grid row gets its own entry. The fields
        /// and lists it receives do not affect it.
        /// </summary>
        private ClassInterfaces.IStateResult CheckDAD_IntervJointIdentifier(int occurrenceNumber, ClassInterfaces.IFieldEdit institutionNumber, ClassInterfaces.IFieldEdit interventionCode, ClassInterfaces.IFieldEdit statusAttribute, ClassInterfaces.IFieldEdit oohIndicator, ClassInterfaces.IFieldEdit revisionReason, List<ClassInterfaces.IFieldEdit> intervJointIdentifiers, List<ClassInterfaces.IFieldEdit> interventionCodes)
        {
            return new cStateResult("FK11331", occurrenceNumber, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }

        /// <summary>
        /// Mirrors the joint identifier method for the revision reason field. The difference is
        /// that the row's joint identifier is indexed and passed as a single element, and the whole
        /// revisionReasons list goes to the check. This means intervJointIdentifiers must also be
        /// long enough for every row checked.
        /// </summary>
        public override void DAD_IntervRevisionReason(ClassInterfaces.IStateResults stateResults, int occurrenceNumber, string cjrrInstitutionFlag, List<ClassInterfaces.IFieldEdit> interventionCodes, List<ClassInterfaces.IFieldEdit> statusAttributes, List<ClassInterfaces.IFieldEdit> oohIndicators, List<ClassInterfaces.IFieldEdit> revisionReasons, List<ClassInterfaces.IFieldEdit> intervJointIdentifiers)
        {
            // For example, occurrenceNumber 2 reads index 1 of all five parallel lists, including
            // intervJointIdentifiers, and adds one result tagged 2. Out-of-range values throw from
            // the List indexer.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckDAD_IntervRevisionReason(occurrenceNumber, interventionCodes[occurrenceNumber - 1], statusAttributes[occurrenceNumber - 1], oohIndicators[occurrenceNumber - 1], revisionReasons[occurrenceNumber - 1], intervJointIdentifiers[occurrenceNumber - 1], revisionReasons));
            }
            else if (occurrenceNumber == 0)
            {
                // As in the joint identifier method, zero walks interventionCodes and uses each
                // code's OccurrenceNumber to pick its row. A negative value adds nothing.
                foreach (var f in interventionCodes)
                {
                    stateResults.Include(CheckDAD_IntervRevisionReason(f.OccurrenceNumber, f, statusAttributes[f.OccurrenceNumber - 1], oohIndicators[f.OccurrenceNumber - 1], revisionReasons[f.OccurrenceNumber - 1], intervJointIdentifiers[f.OccurrenceNumber - 1], revisionReasons));
                }
            }
        }
        /// <summary>
        /// Like the joint identifier check, this returns a result marked Disable with status None,
        /// keyed to this field and tagged with the row number, whatever field values are supplied.
        /// </summary>
        private ClassInterfaces.IStateResult CheckDAD_IntervRevisionReason(int occurrenceNumber, ClassInterfaces.IFieldEdit interventionCode, ClassInterfaces.IFieldEdit statusAttribute, ClassInterfaces.IFieldEdit oohIndicator, ClassInterfaces.IFieldEdit revisionReason, ClassInterfaces.IFieldEdit intervJointIdentifier, List<ClassInterfaces.IFieldEdit> revisionReasons)
        {
            return new cStateResult("FK11332", occurrenceNumber, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }
        /// <summary>
        /// Unlike the field methods above, the grid header and the two institution-type methods
        /// pass false as the last constructor argument. The cjrrFlag given here does not change the
        /// result.
        /// </summary>
        public override ClassInterfaces.IStateResult DAD_CJRR_GridHeader(string cjrrFlag)
        {
            return new cStateResult("FK12901", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, false);
        }
        /// <summary>
        /// Takes no inputs and builds a new result at occurrence 1 on every call, keyed separately
        /// from the "to" variant below.
        /// </summary>
        public override ClassInterfaces.IStateResult DAD_InstitutionFromType()
        {
            return new cStateResult("FK10317", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, false);
        }
        /// <summary>
        /// Identical to the "from" variant except for its key.
        /// </summary>
        public override ClassInterfaces.IStateResult DAD_InstitutionToType()
        {
            return new cStateResult("FK10412", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, false);
        }
        /// <summary>
        /// The previous-pregnancy fields, the province code, the diagnosis code list and the
        /// gestational age field given here do not lead to any result.
        /// </summary>
        public override ClassInterfaces.IStateResult DAD_GestationalAge(string reproductiveCare, string provinceCode, ClassInterfaces.IFieldEdit previousTerm, ClassInterfaces.IFieldEdit previousPreTerm, ClassInterfaces.IFieldEdit previousSpontaneous, ClassInterfaces.IFieldEdit previousTherapeutic, ClassInterfaces.IFieldEdit gestationalAge, List<ClassInterfaces.IFieldEdit> diagnosisCodes)
        {
            // Returns null instead of a state result, so code that reads members of the return
            // value without checking for null would throw NullReferenceException.
            return null;
        }
        /// <summary>
        /// Both module-based methods return a result marked Disable with status None at occurrence
        /// 1, with a final argument of true, for any module passed. Only their keys differ.
        /// </summary>
        public override ClassInterfaces.IStateResult DAD_IndigenousIdentity(ClassInterfaces.IModule module)
        {
            return new cStateResult("FK10121", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }
        /// <summary>
        /// Same result shape as the indigenous identity method above, under its own key.
        /// </summary>
        public override ClassInterfaces.IStateResult DAD_RacializedGroups(ClassInterfaces.IModule module)
        {
            return new cStateResult("FK10122", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }
    }
}
