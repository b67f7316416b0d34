/*
 * Overrides a long run of field edit checks from DAD_EditMethodsBase for DAD_EditMethods2013. The
 * checks cover joint component, manufacturer, product and lot fields; mental health treatment,
 * legal status and restraint fields; project fields; blood product fields; reproductive history
 * fields; several name-prefixed institution checks; and diagnosis, discharge and intervention
 * checks. Every override here has an empty body and does not call base, so a call on this class
 * runs none of the base logic, reads no argument and adds nothing to messages. Null, empty or
 * mismatched inputs, any flag or type string and any occurrence number all give the same silent
 * pass. No state is shared and call order does not matter.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
    {
        /// <summary>
        /// Unlike most of its neighbours this edit takes no occurrence number; it receives the
        /// whole set of parallel lists at once (joint identifiers, three component lists,
        /// manufacturers, other-manufacturer text, product and lot numbers). Nothing here indexes
        /// into them, so lists of different lengths, for example three components but one lot
        /// number, raise no error and produce no message.
        /// </summary>
        public override void Manufacturer_20_08_05_E(IMessages messages, string cjrrFlag, List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s, List<IFieldEdit> component2s, List<IFieldEdit> component3s, List<IFieldEdit> manufacturers, List<IFieldEdit> manufacturersOther, List<IFieldEdit> productNumbers, List<IFieldEdit> lotNumbers)
        {
        }

        /// <summary>
        /// occurrenceNumber is accepted but never read, so a call for occurrence 1 and a call for
        /// occurrence 5 with the same lists end the same way: messages is left as it was.
        /// </summary>
        public override void ManufacturerOther_20_09_05(IMessages messages, int occurrenceNumber, string cjrrFlag,
            List<IFieldEdit> manufacturerOthers)
        {
        }

        /// <summary>
        /// Takes both the manufacturer list and the other-manufacturer list, but no comparison
        /// between them is made, so a filled or blank other-manufacturer entry beside any
        /// manufacturer value passes.
        /// </summary>
        public override void ManufacturerOther_20_09_16(IMessages messages, int occurrenceNumber, string cjrrFlag,
            List<IFieldEdit> manufacturer, List<IFieldEdit> manufacturerOthers)
        {
        }

        /// <summary>
        /// The cjrrFlag string is not inspected, so a null flag, an empty flag or any set value
        /// gives the same outcome and no null check is needed before calling.
        /// </summary>
        public override void ProductNum_20_10_05(IMessages messages, int occurrenceNumber, string cjrrFlag,
            List<IFieldEdit> productNumbers)
        {
        }

        /// <summary>
        /// The lot number list may be null here without risk, since the body never enumerates or
        /// counts it.
        /// </summary>
        public override void LotNum_20_11_05(IMessages messages, int occurrenceNumber, string cjrrFlag,
            List<IFieldEdit> lotNumbers)
        {
        }

        /// <summary>
        /// The B and C cement product variants share one signature with paired product and lot
        /// lists; both bodies are empty, so whichever is called and however the pairs are filled,
        /// nothing is reported.
        /// </summary>
        public override void CementProductNum_20_05_05_B(IMessages messages, int occurrenceNumber, string cjrrFlag,
            List<IFieldEdit> productNumbers, List<IFieldEdit> lotNumbers)
        {
        }

        public override void CementProductNum_20_05_05_C(IMessages messages, int occurrenceNumber, string cjrrFlag,
            List<IFieldEdit> productNumbers, List<IFieldEdit> lotNumbers)
        {
        }

        /// <summary>
        /// Cement lot numbers are passed alongside product numbers, yet no pairing rule between the
        /// two lists is applied for this class.
        /// </summary>
        public override void CementLotNum_20_06_05_B(IMessages messages, int occurrenceNumber, string cjrrFlag,
            List<IFieldEdit> productNumbers, List<IFieldEdit> lotNumbers)
        {
        }

        /// <summary>
        /// The B and C product number variants and the B lot number variant mirror the cement
        /// variants above, taking paired product and lot lists for one occurrence and reporting
        /// nothing.
        /// </summary>
        public override void ProductNum_20_10_05_B(IMessages messages, int occurrenceNumber, string cjrrFlag,
            List<IFieldEdit> productNumbers, List<IFieldEdit> lotNumbers)
        {
        }

        public override void ProductNum_20_10_05_C(IMessages messages, int occurrenceNumber, string cjrrFlag,
            List<IFieldEdit> productNumbers, List<IFieldEdit> lotNumbers)
        {
        }

        public override void LotNum_20_11_05_B(IMessages messages, int occurrenceNumber, string cjrrFlag,
            List<IFieldEdit> productNumbers, List<IFieldEdit> lotNumbers)
        {
        }

        /// <summary>
        /// Gathers joint identifiers, sides, cement indicators and cement product and lot numbers
        /// for one occurrence; with an empty body a side or cement entry that is missing, extra or
        /// out of order goes unreported.
        /// </summary>
        public override void WR3_CheckJointInformation(IMessages messages, int occurrenceNumber, string cjrrFlag,
            List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> sides, List<IFieldEdit> cements,
            List<IFieldEdit> cementProductNumbers, List<IFieldEdit> cementLotNumbers)
        {
        }

        /// <summary>
        /// This edit and the sticker variant below have the same parameter list and both are empty,
        /// so for this class they behave identically whichever one a caller dispatches to.
        /// </summary>
        public override void WR3_CheckComponentsAndParts(IMessages messages, int occurrenceNumber, string cjrrFlag,
            List<IFieldEdit> component1s, List<IFieldEdit> component2s, List<IFieldEdit> component3s,
            List<IFieldEdit> manufacturers, List<IFieldEdit> productNumbers, List<IFieldEdit> lotNumbers)
        {
        }

        public override void WR3_CheckStickerComponentsAndParts(IMessages messages, int occurrenceNumber,
            string cjrrFlag, List<IFieldEdit> component1s, List<IFieldEdit> component2s, List<IFieldEdit> component3s,
            List<IFieldEdit> manufacturers, List<IFieldEdit> productNumbers, List<IFieldEdit> lotNumbers)
        {
        }

        /// <summary>
        /// A single mental health ECT treatment field is passed with the institution type; neither
        /// is read, so any institution type, including null, leaves the field unchecked.
        /// </summary>
        public override void MentalHealthNumberECTTreatments_15_10_05_D(IMessages messages, string insitutionType,
            IFieldEdit mentalHealthECTTreatments)
        {
        }

        /// <summary>
        /// This version also takes patient services and intervention lists, but no cross-check
        /// between a treatment count and those lists takes place here.
        /// </summary>
        public override void MentalHealthNumberECTTreatments_15_10_16(IMessages messages, string institutionType,
            IFieldEdit mentalHealthECTTreatments, List<IFieldEdit> patientServices, List<IFieldEdit> interventions)
        {
        }

        /// <summary>
        /// The a and b legal status edits on arrival share one signature (patient services, entry
        /// code, legal status); both are empty, so no combination of entry code and status raises a
        /// message.
        /// </summary>
        public override void MentalHealthLegalStatusUponArrivalToEd_15_15_05a(IMessages messages, string institutionType,
            List<IFieldEdit> patientServices, IFieldEdit entryCode, IFieldEdit mentalHealthLegalStatus)
        {
        }

        public override void MentalHealthLegalStatusUponArrivalToEd_15_15_05b(IMessages messages, string institutionType,
            List<IFieldEdit> patientServices, IFieldEdit entryCode, IFieldEdit mentalHealthLegalStatus)
        {
        }

        /// <summary>
        /// Legal status at admission is passed with patient services and institution type, and no
        /// dependency between them is enforced for this class.
        /// </summary>
        public override void MentalHealthLegalStatusAtAdmission_15_16_05(IMessages messages, string institutionType,
            List<IFieldEdit> patientServices, IFieldEdit mentalHealthLegalStatusAtAdmission)
        {
        }

        /// <summary>
        /// Restraint type has four numbered slots, each with its own override; slots 01 to 04 in
        /// this group take the same inputs and all are empty, so a value in any slot, or in none,
        /// passes.
        /// </summary>
        public override void MentalHealthTypeOfRestraint01_15_17_05(IMessages messages, string institutionType,
            List<IFieldEdit> patientServices, IFieldEdit mHRestraintType01)
        {
        }

        public override void MentalHealthTypeOfRestraint02_15_17_05(IMessages messages, string institutionType,
            List<IFieldEdit> patientServices, IFieldEdit mHRestraintType02)
        {
        }

        public override void MentalHealthTypeOfRestraint03_15_17_05(IMessages messages, string institutionType,
            List<IFieldEdit> patientServices, IFieldEdit mHRestraintType03)
        {
        }

        public override void MentalHealthTypeOfRestraint04_15_17_05(IMessages messages, string institutionType,
            List<IFieldEdit> patientServices, IFieldEdit mHRestraintType04)
        {
        }

        /// <summary>
        /// Only slot 01 of the second restraint type group takes patient services; slots 02 to 04
        /// below take different inputs.
        /// </summary>
        public override void MentalHealthTypeOfRestraint01_15_17_16(IMessages messages, string institutionType,
            List<IFieldEdit> patientServices, IFieldEdit mHRestraintType01)
        {
        }

        /// <summary>
        /// Slots 02 to 04 take the current restraint type and frequency together with the previous
        /// slot's type and frequency, but no ordering rule between consecutive slots is applied
        /// here, so a filled slot after an empty one is not flagged.
        /// </summary>
        public override void MentalHealthTypeOfRestraint02_15_17_16(IMessages messages, string institutionType,
            IFieldEdit mhRestraintType, IFieldEdit mhFrequencyOfRestraint, IFieldEdit previousRestraintType,
            IFieldEdit previousRestraintFrequencyUse)
        {
        }

        public override void MentalHealthTypeOfRestraint03_15_17_16(IMessages messages, string institutionType,
            IFieldEdit mhRestraintType, IFieldEdit mhFrequencyOfRestraint, IFieldEdit previousRestraintType,
            IFieldEdit previousRestraintFrequencyUse)
        {
        }

        public override void MentalHealthTypeOfRestraint04_15_17_16(IMessages messages, string institutionType,
            IFieldEdit mhRestraintType, IFieldEdit mhFrequencyOfRestraint, IFieldEdit previousRestraintType,
            IFieldEdit previousRestraintFrequencyUse)
        {
        }

        /// <summary>
        /// The A frequency edits take one frequency field per slot with patient services; an empty
        /// or present frequency in any of the four slots produces nothing.
        /// </summary>
        public override void MentalHealthFrequencyOfRestraintUse01_15_18_05_A(IMessages messages, string institutionType,
            List<IFieldEdit> patientServices, IFieldEdit mhFrequencyOfRestraint01)
        {
        }

        public override void MentalHealthFrequencyOfRestraintUse02_15_18_05_A(IMessages messages, string institutionType,
            List<IFieldEdit> patientServices, IFieldEdit mhFrequencyOfRestraint02)
        {
        }

        public override void MentalHealthFrequencyOfRestraintUse03_15_18_05_A(IMessages messages, string institutionType,
            List<IFieldEdit> patientServices, IFieldEdit mhFrequencyOfRestraint03)
        {
        }

        public override void MentalHealthFrequencyOfRestraintUse04_15_18_05_A(IMessages messages, string institutionType,
            List<IFieldEdit> patientServices, IFieldEdit mhFrequencyOfRestraint04)
        {
        }

        /// <summary>
        /// The B frequency edits pair each slot's restraint type with its frequency of use; since
        /// neither is read, a frequency given without a type, or a type without a frequency, is
        /// accepted.
        /// </summary>
        public override void MentalHealthFrequencyOfRestraintUse01_15_18_05_B(IMessages messages, string institutionType,
            List<IFieldEdit> patientServices, IFieldEdit mhRestraintType01, IFieldEdit mhRestraintFrequencyUses01)
        {
        }

        public override void MentalHealthFrequencyOfRestraintUse02_15_18_05_B(IMessages messages, string institutionType,
            List<IFieldEdit> patientServices, IFieldEdit mhRestraintType02, IFieldEdit mhRestraintFrequencyUses02)
        {
        }

        public override void MentalHealthFrequencyOfRestraintUse03_15_18_05_B(IMessages messages, string institutionType,
            List<IFieldEdit> patientServices, IFieldEdit mhRestraintType03, IFieldEdit mhRestraintFrequencyUses03)
        {
        }

        public override void MentalHealthFrequencyOfRestraintUse04_15_18_05_B(IMessages messages, string institutionType,
            List<IFieldEdit> patientServices, IFieldEdit mhRestraintType04, IFieldEdit mhRestraintFrequencyUses04)
        {
        }

        /// <summary>
        /// This group drops patient services and takes only the type and frequency pair plus
        /// institution type, and like the others it never writes to messages.
        /// </summary>
        public override void MentalHealthFrequencyOfRestraintUse01_15_18_16(IMessages messages, string institutionType,
            IFieldEdit restraintType01, IFieldEdit restraintFrequencyUses01)
        {
        }

        public override void MentalHealthFrequencyOfRestraintUse02_15_18_16(IMessages messages, string institutionType,
            IFieldEdit restraintType02, IFieldEdit restraintFrequencyUses02)
        {
        }

        public override void MentalHealthFrequencyOfRestraintUse03_15_18_16(IMessages messages, string institutionType,
            IFieldEdit restraintType03, IFieldEdit restraintFrequencyUses03)
        {
        }

        public override void MentalHealthFrequencyOfRestraintUse04_15_18_16(IMessages messages, string institutionType,
            IFieldEdit restraintType04, IFieldEdit restraintFrequencyUses04)
        {
        }

        /// <summary>
        /// Project numbers arrive with project fields 3 to 11 as parallel lists for one occurrence;
        /// the lists are not walked, so their lengths need not match project numbers.
        /// </summary>
        public override void ProjectFields_16_04_04(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectField3s, List<IFieldEdit> projectField4s, List<IFieldEdit> projectField5s, List<IFieldEdit> projectField6s,
            List<IFieldEdit> projectField7s, List<IFieldEdit> projectField8s, List<IFieldEdit> projectField9s, List<IFieldEdit> projectField10s,
            List<IFieldEdit> projectField11s)
        {
        }

        /// <summary>
        /// Same shape as the previous edit but for project fields 13 to 20; no field is validated
        /// against its project number here.
        /// </summary>
        public override void ProjectFields_16_13_04(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectField13s, List<IFieldEdit> projectField14s, List<IFieldEdit> projectField15s,
            List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s, List<IFieldEdit> projectField18s,
            List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s)
        {
        }

        /// <summary>
        /// The A and B variants add admission date and time and extend the fields to 13 through 24;
        /// both share one signature and both are empty, so no date-dependent rule is applied to any
        /// field.
        /// </summary>
        public override void ProjectFields_16_13_05_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers,
            IFieldEdit admissionDate, IFieldEdit admissionTime, List<IFieldEdit> projectField13s, List<IFieldEdit> projectField14s, List<IFieldEdit> projectField15s,
            List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s, List<IFieldEdit> projectField18s,
            List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s, List<IFieldEdit> projectField21s,
            List<IFieldEdit> projectField22s, List<IFieldEdit> projectField23s, List<IFieldEdit> projectField24s)
        {
        }

        public override void ProjectFields_16_13_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers,
            IFieldEdit admissionDate, IFieldEdit admissionTime, List<IFieldEdit> projectField13s, List<IFieldEdit> projectField14s, List<IFieldEdit> projectField15s,
            List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s, List<IFieldEdit> projectField18s,
            List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s, List<IFieldEdit> projectField21s,
            List<IFieldEdit> projectField22s, List<IFieldEdit> projectField23s, List<IFieldEdit> projectField24s)
        {
        }

        /// <summary>
        /// Each blood product edit in this run takes one field and no list or occurrence number, so
        /// it is called once per record; none of them checks its value, so any quantity or a blank
        /// passes.
        /// </summary>
        public override void CryoprecipitatePlasma_17_08_05(IMessages messages, IFieldEdit cryoprecipitatePlasma)
        {
        }

        public override void CryosupernatantPlasma_17_09_05(IMessages messages, IFieldEdit cryosupernatantPlasma)
        {
        }

        /// <summary>
        /// The immune globulin field is passed as one combined IFieldEdit and is left unchecked
        /// like the other blood product fields.
        /// </summary>
        public override void IVIG_SCIG_17_10_05(IMessages messages, IFieldEdit intravenousSubcutaneousImmuneGlobulinIVIG_SCIG)
        {
        }

        public override void Fibrinogen_17_11_05(IMessages messages, IFieldEdit fibrinogen)
        {
        }

        public override void ProthrombinComplexConcentrate_PCC_17_12_05(IMessages messages, IFieldEdit prothrombinComplexConcentrate)
        {
        }

        public override void AntiInhibitorCoagulant_FEIBA_17_13_05(IMessages messages, IFieldEdit antiInhibitorCoagulant)
        {
        }

        public override void AntithrombinIII_17_14_05(IMessages messages, IFieldEdit antithrombin)
        {
        }

        public override void C1Inhibitor_17_15_05(IMessages messages, IFieldEdit c1Inhibitor)
        {
        }

        public override void ProteinC_OtherFactors_17_16_05(IMessages messages, IFieldEdit proteinC_OtherFactors)
        {
        }

        /// <summary>
        /// The reproductive history edits each take the reproductive care level string with one
        /// field; the level is never read, so the same field passes at every level.
        /// </summary>
        public override void PreviousTermDeliveries_18_01_10_D(IMessages messages, string reproductiveCareLevel,
            IFieldEdit previousTermDeliveries)
        {
        }

        public override void PreviousPreTermDeliveries_18_02_10_D(IMessages messages, string reproductiveCareLevel,
            IFieldEdit previousPreTermDeliveries)
        {
        }

        public override void PreviousSpontaneousAbortions_18_03_10_D(IMessages messages, string reproductiveCareLevel,
            IFieldEdit previousSpontaneousAbortions)
        {
        }

        public override void PreviousTherapeuticAbortions_18_04_10_D(IMessages messages, string reproductiveCareLevel,
            IFieldEdit previousTherapeuticAbortions)
        {
        }

        /// <summary>
        /// Live births, like term and pre-term deliveries and abortions above, are not compared
        /// with one another, so counts that disagree are not reported.
        /// </summary>
        public override void PreviousLiveBirths_18_05_10_E(IMessages messages, string reproductiveCareLevel,
            IFieldEdit previousLiveBirths)
        {
        }

        /// <summary>
        /// Gestational age, delivery time and date of menses are single fields checked against
        /// nothing here, so any value or format passes.
        /// </summary>
        public override void GestationalAge_18_06_05_F(IMessages messages, string reproductiveCareLevel,
            IFieldEdit gestationalAge)
        {
        }

        public override void DeliveryTime_18_07_10_F(IMessages messages, string reproductiveCareLevel, IFieldEdit deliveryTime)
        {
        }

        public override void DateOfMenses_18_08_10_F(IMessages messages, string reproductiveCareLevel, IFieldEdit dateOfMenses)
        {
        }

        public override void Breastfeeding_18_09_10_E(IMessages messages, string reproductiveCareLevel,
            IFieldEdit breastfeeding)
        {
        }

        /// <summary>
        /// The name-prefixed joint identifier edits take an institution number with intervention
        /// codes, attribute statuses, out-of-hospital indicators and joint identifiers; no branch
        /// on the institution number is made, so every institution gets the same empty result.
        /// </summary>
        public override void ON_InterventionJointIdentifier_11_22_50(IMessages messages, int occurrenceNumber,
            string cjrrFlag, IFieldEdit institutionNumber, List<IFieldEdit> interventionCodes,
            List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators,
            List<IFieldEdit> interventionJointIdentifiers)
        {
        }

        /// <summary>
        /// Weight is passed with institution number and entry code; neither is read, so any weight,
        /// including a missing one, passes for every entry code.
        /// </summary>
        public override void MB_Weight_03_29_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit weight,
            IFieldEdit entryCode)
        {
        }

        /// <summary>
        /// This prefixed variant has no cjrrFlag parameter, unlike the ones before and after it,
        /// but the result is the same empty pass.
        /// </summary>
        public override void MB_InterventionJointIdentifier_11_22_50(IMessages messages, int occurrenceNumber,
            IFieldEdit institutionNumber, List<IFieldEdit> interventionCodes,
            List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators,
            List<IFieldEdit> interventionJointIdentifiers)
        {
        }

        public override void NL_Weight_03_29_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit weight,
            IFieldEdit entryCode)
        {
        }

        /// <summary>
        /// Project field 1 and project numbers are passed as lists with one occurrence number; no
        /// link between a project number and its field 1 value is checked.
        /// </summary>
        public override void NS_ProjectField1_16_01_06(IMessages messages, int occurrenceNumber,
            IFieldEdit institutionNumber, List<IFieldEdit> projectField1s, List<IFieldEdit> projectNumbers)
        {
        }

        public override void NS_InterventionJointIdentifier_11_22_50(IMessages messages, int occurrenceNumber,
            string cjrrFlag, IFieldEdit institutionNumber, List<IFieldEdit> interventionCodes,
            List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators,
            List<IFieldEdit> interventionJointIdentifiers)
        {
        }

        /// <summary>
        /// Takes project data fields 16 to 20 with institution number and type; none of them gate
        /// or feed any rule here.
        /// </summary>
        public override void SK_ProjectField16_16_21(IMessages messages, int occurrenceNumber,
            IFieldEdit institutionNumber, string institutionType, List<IFieldEdit> projectNumber,
            List<IFieldEdit> projectDataField16, List<IFieldEdit> projectDataField17, List<IFieldEdit> projectDataField18,
            List<IFieldEdit> projectDataField19, List<IFieldEdit> projectDataField20)
        {
        }

        /// <summary>
        /// Diagnosis prefixes and codes are passed as parallel lists for one occurrence, and a
        /// prefix with no matching code, or the reverse, raises nothing.
        /// </summary>
        public override void DiagnosisPrefix_10_01_05_D(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> diagnosisPrefixes, List<IFieldEdit> diagnosisCodes)
        {
        }

        /// <summary>
        /// The X edit takes prefixes before codes while the Y edit takes codes before prefixes;
        /// since neither body reads them, swapping the arguments changes nothing in this class.
        /// </summary>
        public override void DiagnosisCode_10_02_16_X(IMessages messages, List<IFieldEdit> diagnosisPrefixes,
            List<IFieldEdit> diagnosisCodes)
        {
        }

        public override void DiagnosisCode_10_02_16_Y(IMessages messages, List<IFieldEdit> diagnosisCodes,
            List<IFieldEdit> diagnosisPrefix)
        {
        }

        /// <summary>
        /// The A and B ancillary edits take the same four ancillary fields (21, 22, 26, 27) with
        /// institution number and share one signature; both are empty.
        /// </summary>
        public override void NS_Ancillary_03_26_16A(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary21,
            IFieldEdit ancillary22, IFieldEdit ancillary26, IFieldEdit ancillary27)
        {
        }

        public override void NS_Ancillary_03_26_16B(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary21,
            IFieldEdit ancillary22, IFieldEdit ancillary26, IFieldEdit ancillary27)
        {
        }

        /// <summary>
        /// Indigenous identity and racialized groups each take one field and no institution
        /// context; neither value is checked.
        /// </summary>
        public override void IndigenousIdentity_03_31_05A(IMessages messages, IFieldEdit indiginousIdentity)
        {
        }

        public override void RacializedGroups_03_32_05A(IMessages messages, IFieldEdit indiginousIdentity)
        {
        }

        /// <summary>
        /// The institution-to type string and the institution-to field are passed with discharge
        /// disposition, but no dependency between destination and disposition is applied here.
        /// </summary>
        public override void InstitutionTo_05_04_05_E(IMessages messages, string institutionToType, IFieldEdit institutionTo,
            IFieldEdit dischargeDisposition)
        {
        }

        /// <summary>
        /// Discharge disposition is passed with intervention codes and their status attributes, and
        /// no disposition is matched against any intervention.
        /// </summary>
        public override void DischargeDisposition_05_05_05_G(IMessages messages, IFieldEdit dischargeDisposition,
            List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttribute)
        {
        }

        /// <summary>
        /// The Z, AA and BB diagnosis code edits take only the code list; none of them iterates it,
        /// so an empty or null list gives the same result as a full one.
        /// </summary>
        public override void DiagnosisCode_10_02_16_Z(IMessages messages, List<IFieldEdit> diagnosisCodes)
        {
        }

        public override void DiagnosisCode_10_02_16_AA(IMessages messages, List<IFieldEdit> diagnosisCodes)
        {
        }

        public override void DiagnosisCode_10_02_16_BB(IMessages messages, List<IFieldEdit> diagnosisCodes)
        {
        }

        /// <summary>
        /// Intervention codes for one occurrence come with diagnosis codes and types; no pairing
        /// between an intervention and a diagnosis is enforced, so any combination passes with no
        /// message.
        /// </summary>
        public override void InterventionCode_11_02_56_C(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> interventionCodes, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
        }
    }
}
