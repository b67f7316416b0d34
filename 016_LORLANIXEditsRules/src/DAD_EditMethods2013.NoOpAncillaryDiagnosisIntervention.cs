/*
 * Overrides a set of rule-numbered edit checks from DAD_EditMethodsBase with empty bodies. On a
 * DAD_EditMethods2013 instance, each of these checks returns at once without reading its
 * arguments, adding to messages or changing any field. Because override dispatch is virtual, a
 * caller holding a DAD_EditMethodsBase reference to this object also gets the empty bodies. The
 * methods share no state and need no call order, so any sequence or repetition of calls has the
 * same effect, which is none.
 */
namespace LORLANIX.EditsRules;

using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

/// <summary>
/// These methods have all been updated to 2013/14 Editsrules as of 2013/08/27.
/// The Edit Method names are not updated so show the old name and the new edit rule number(s).
/// The numbering used reflects the dad editsrule numbers. Certain decimals are used to indicate the different catagories,
/// Eg. NT_Height_3_28_5(); Height. _A, _B, _C, _D, _E, _F. Indicates the 6 different groups that are used within the
/// editsrules. Designated groups are a;t) and b;w) and c;e) for age.
/// </summary>
public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
{
    #region Ancillary

    /// <summary>
    /// Takes the institution number and seventeen ancillary fields, 11 through 27, but reads none
    /// of them. No mix of filled or blank ancillary values yields a message from this rule on this
    /// class.
    /// </summary>
    public override void NT_Ancillary_03_11_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary11, IFieldEdit ancillary12, IFieldEdit ancillary13, IFieldEdit ancillary14, IFieldEdit ancillary15, IFieldEdit ancillary16, IFieldEdit ancillary17, IFieldEdit ancillary18, IFieldEdit ancillary19, IFieldEdit ancillary20, IFieldEdit ancillary21, IFieldEdit ancillary22, IFieldEdit ancillary23, IFieldEdit ancillary24, IFieldEdit ancillary25, IFieldEdit ancillary26, IFieldEdit ancillary27)
    {
    }
    #endregion Ancillary
    #region Anaesthetist

    /// <summary>
    /// None of the seven lists is indexed, so an occurrenceNumber past their length, or a negative
    /// one, raises no exception here. Provider numbers and provider services are accepted without
    /// any message.
    /// </summary>
    public override void NT_InterventionProviderNumber_11_06_54(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> episodeStartDates, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> interventionoohIndicators, List<IFieldEdit> interventionPreAdmitFlags, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionProviderNumbers, List<IFieldEdit> interventionProviderServices)
    {
    }
    /// <summary>
    /// Takes the same episode, status and out-of-hospital lists as the provider number rule above,
    /// plus the anaesthetic technique and anaesthetist lists. None of them, nor messages, is ever
    /// dereferenced, so a null argument does not throw here.
    /// </summary>
    public override void NT_Anaesthetist_11_11_16(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> episodeStartDates, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> interventionoohIndicators, List<IFieldEdit> anaestheticTechniques, List<IFieldEdit> interventionCodes, List<IFieldEdit> anaesthetist)
    {
    }
    #endregion
    #region HealthCare
    /// <summary>
    /// reproductiveCareLevel is a plain string, not a field, and is never compared. Every care
    /// level value, null included, is handled alike, with no message for previous term deliveries.
    /// </summary>
    public override void NT_PreviousTermDeliveries_18_01_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
    {
    }

    /// <summary>
    /// Same shape as the term deliveries rule: the institution number, care level string and count
    /// field are all ignored, so any count passes.
    /// </summary>
    public override void NT_PreviousPreTermDeliveries_18_02_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
    {
    }

    /// <summary>
    /// No count is read, so a spontaneous abortion value of any size, or a missing one, leaves
    /// messages unchanged.
    /// </summary>
    public override void NT_PreviousSpontaneousAbortions_18_03_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
    {
    }

    /// <summary>
    /// The count field keeps its parameter name as declared; like the other reproductive history
    /// rules, it is never read.
    /// </summary>
    public override void NT_PreviousTherapeuticAbortions_18_04_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions)
    {
    }

    /// <summary>
    /// The live births count is not compared against the other delivery counts, since no count is
    /// read in any of these rules.
    /// </summary>
    public override void NT_PreviousLiveBirths_18_05_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousLiveBirths)
    {
    }

    /// <summary>
    /// The delivery time field is not parsed or range-checked, so a malformed time produces no
    /// message here.
    /// </summary>
    public override void NT_DeliveryTime_18_07_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit deliveryTime)
    {
    }

    #endregion HealthCare

    #region ANCILLARY FIELDS

    /// <summary>
    /// Each per-field ancillary check from 11 through 27 takes only messages and its one field.
    /// Every body is empty, so any content in the field is accepted silently.
    /// </summary>
    public override void AncillaryField11_03_11_05(IMessages messages, IFieldEdit ancillary11)
    {
    }

    public override void AncillaryField12_03_11_05(IMessages messages, IFieldEdit ancillary12)
    {
    }

    public override void AncillaryField13_03_11_05(IMessages messages, IFieldEdit ancillary13)
    {
    }

    public override void AncillaryField14_03_11_05(IMessages messages, IFieldEdit ancillary14)
    {
    }

    public override void AncillaryField15_03_11_05(IMessages messages, IFieldEdit ancillary15)
    {
    }

    public override void AncillaryField16_03_11_05(IMessages messages, IFieldEdit ancillary16)
    {
    }

    public override void AncillaryField17_03_11_05(IMessages messages, IFieldEdit ancillary17)
    {
    }

    public override void AncillaryField18_03_11_05(IMessages messages, IFieldEdit ancillary18)
    {
    }

    /// <summary>
    /// The pattern holds midway through the run: field 19 is neither validated nor altered.
    /// </summary>
    public override void AncillaryField19_03_11_05(IMessages messages, IFieldEdit ancillary19)
    {
    }

    public override void AncillaryField20_03_11_05(IMessages messages, IFieldEdit ancillary20)
    {
    }

    public override void AncillaryField21_03_11_05(IMessages messages, IFieldEdit ancillary21)
    {
    }

    public override void AncillaryField22_03_11_05(IMessages messages, IFieldEdit ancillary22)
    {
    }

    public override void AncillaryField23_03_11_05(IMessages messages, IFieldEdit ancillary23)
    {
    }

    public override void AncillaryField24_03_11_05(IMessages messages, IFieldEdit ancillary24)
    {
    }

    public override void AncillaryField25_03_11_05(IMessages messages, IFieldEdit ancillary25)
    {
    }

    public override void AncillaryField26_03_11_05(IMessages messages, IFieldEdit ancillary26)
    {
    }

    /// <summary>
    /// Field 27 closes the run; like fields 11 through 26, it does not write to messages or change
    /// ancillary27.
    /// </summary>
    public override void AncillaryField27_03_11_05(IMessages messages, IFieldEdit ancillary27)
    {
    }

    #endregion ANCILLARY FIELDS

    #region PatientEvents

    /// <summary>
    /// The PE_ rules take exactly the same parameters as the NT_ abortion and live birth rules
    /// above. Like those rules, they return without touching any argument.
    /// </summary>
    public override void PE_PreviousSpontaneousAbortions_18_03_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
    {
    }

    /// <summary>
    /// Its parameter list matches NT_PreviousTherapeuticAbortions_18_04_05_A, and both rules ignore
    /// the care level and the count.
    /// </summary>
    public override void PE_PreviousTherapeuticAbortions_18_04_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions)
    {
    }

    /// <summary>
    /// Live births are not checked for a PE_ record either, for any care level string.
    /// </summary>
    public override void PE_PreviousLiveBirths_18_05_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousLiveBirths)
    {
    }

    /// <summary>
    /// The breastfeeding-at-discharge field is accepted whatever its value, because neither it nor
    /// the care level is read.
    /// </summary>
    public override void PE_BreastfeedingDischarge_18_09_16(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit breastfeedingDischarge)
    {
    }

    #endregion PatientEvents
    #region Height and Weight

    /// <summary>
    /// No range or format is checked on height; a missing or extreme value leaves messages
    /// unchanged.
    /// </summary>
    public override void Height_03_28_05(IMessages messages, IFieldEdit height)
    {
    }

    // DAD only

    public override void Weight_03_29_05_A(IMessages messages, IFieldEdit weight)
    {
    }

    // DAD only

    public override void Weight_03_29_52(IMessages messages, int ageDays, IFieldEdit weight, IFieldEdit entryCode, IFieldEdit birthDate)
    {
    }

    /// <summary>
    /// Takes the same parameters as Weight_03_29_52 just above, including ageDays as an int the
    /// caller has already computed. None is read, so an age of zero days or a negative age gets no
    /// special handling here.
    /// </summary>
    public override void Weight_03_29_05_B(IMessages messages, int ageDays, IFieldEdit weight, IFieldEdit entryCode, IFieldEdit birthDate)
    {
    }

    // DAD only

    public override void Weight_03_29_57(IMessages messages, IFieldEdit weight, IFieldEdit entryCode, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
    {
    }

    #endregion Weight
    #region PatientEdits

    /// <summary>
    /// Neither the ED leave date and time nor the SCU admit date and time is read, so any pairing
    /// of them, including missing values, passes without a message.
    /// </summary>
    public override void DatePatientLeftED_04_13_17_C(IMessages messages, IFieldEdit datePatientLeftED, IFieldEdit timePatientLeftED, IFieldEdit sCUAdmitDate, IFieldEdit sCUAdmitTime)
    {
    }

    /// <summary>
    /// Shares its exact parameter list with the _C rule above. Both bodies are empty, so which of
    /// the two a caller invokes makes no difference to the outcome.
    /// </summary>
    public override void DatePatientLeftEd_04_13_04(IMessages messages, IFieldEdit datePatientLeftED, IFieldEdit timePatientLeftED, IFieldEdit sCUAdmitDate, IFieldEdit sCUAdmitTime)
    {
    }

    /// <summary>
    /// The destination institution and discharge disposition are not compared, so any combination
    /// is accepted.
    /// </summary>
    public override void InstitutionTo_05_04_05_C(IMessages messages, IFieldEdit institutionTo, IFieldEdit dischargeDisposition)
    {
    }

    /// <summary>
    /// Adds institutionToType as a plain string. It is never tested, so this rule behaves like _C
    /// for every type value.
    /// </summary>
    public override void InstitutionTo_05_04_05_D(IMessages messages, string institutionToType, IFieldEdit institutionTo, IFieldEdit dischargeDisposition)
    {
    }

    #endregion PatientEdits
    #region DIAGNOSIS CODES / ADMITTED PATIENT DEATH

    /// <summary>
    /// _C through _K, _N through _S and both 10_02_65 rules share this shape: an occurrence index
    /// and the diagnosis code list. Nothing is indexed, so an empty list or an out-of-range
    /// occurrence causes no exception.
    /// </summary>
    public override void DiagnosisCode_10_02_16_C(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
    {
    }

    public override void DiagnosisCode_10_02_16_D(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
    {
    }

    public override void DiagnosisCode_10_02_16_E(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
    {
    }

    public override void DiagnosisCode_10_02_16_F(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
    {
    }

    public override void DiagnosisCode_10_02_16_G(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
    {
    }

    public override void DiagnosisCode_10_02_16_H(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
    {
    }

    public override void DiagnosisCode_10_02_16_I(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
    {
    }

    public override void DiagnosisCode_10_02_16_J(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
    {
    }

    public override void DiagnosisCode_10_02_16_K(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
    {
    }

    public override void DiagnosisCode_10_02_65_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
    {
    }

    /// <summary>
    /// In this run, _M is the only rule that takes no occurrence number. It receives intervention
    /// codes and statuses with diagnosis codes and types as whole lists, and it iterates none of
    /// them.
    /// </summary>
    public override void DiagnosisCode_10_02_16_M(IMessages messages, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
    {
    }

    public override void DiagnosisCode_10_02_16_N(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
    {
    }

    public override void DiagnosisCode_10_02_16_O(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
    {
    }

    public override void DiagnosisCode_10_02_16_P(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
    {
    }

    public override void DiagnosisCode_10_02_16_Q(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
    {
    }

    public override void DiagnosisCode_10_02_16_R(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
    {
    }

    public override void DiagnosisCode_10_02_16_S(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
    {
    }

    public override void DiagnosisCode_10_02_65_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
    {
    }

    /// <summary>
    /// _U and _V pair the diagnosis code list with the cluster list, and _W and _X swap clusters
    /// for prefixes and intervention codes. All four leave every list untouched, so lists of
    /// unequal length go unnoticed.
    /// </summary>
    public override void DiagnosisCode_10_02_16_U(IMessages messages, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisClusters)
    {
    }

    public override void DiagnosisCode_10_02_16_V(IMessages messages, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisClusters)
    {
    }

    public override void DiagnosisCode_10_02_16_W(IMessages messages, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisPrefix, List<IFieldEdit> interventionCodes)
    {
    }

    public override void DiagnosisCode_10_02_16_X(IMessages messages, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisPrefix, List<IFieldEdit> interventionCodes)
    {
    }

    #endregion DIAGNOSIS CODES / ADMITTED PATIENT DEATH
    #region DIAGNOSIS CLUSTERS

    /// <summary>
    /// Both cluster rules take the cluster and code lists with an occurrence index, and neither
    /// looks up the occurrence in either list.
    /// </summary>
    public override void DiagnosisCluster_10_03_75_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisClusters, List<IFieldEdit> diagnosisCodes)
    {
    }

    public override void DiagnosisCluster_10_03_75_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisClusters, List<IFieldEdit> diagnosisCodes)
    {
    }

    #endregion DIAGNOSIS CLUSTERS
    #region DIAGNOSIS TYPES

    /// <summary>
    /// Besides the type and code lists, this rule takes the single discharge disposition field,
    /// which is ignored along with the rest.
    /// </summary>
    public override void DiagnosisType_10_04_05_E(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisTypes, List<IFieldEdit> diagnosisCodes, IFieldEdit dischargeDisposition)
    {
    }

    /// <summary>
    /// Diagnosis types are not matched against prefixes, so any type and prefix combination at any
    /// occurrence passes.
    /// </summary>
    public override void DiagnosisType_10_04_52_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisTypes, List<IFieldEdit> diagnosisPrefixes)
    {
    }

    /// <summary>
    /// Takes codes before types, the reverse of the _E order; because neither list is read, swapped
    /// arguments would go unnoticed.
    /// </summary>
    public override void DiagnosisType_10_04_54(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
    {
    }

    #endregion DIAGNOSIS TYPES
    #region DISCHARGE DISPOSITION

    /// <summary>
    /// _E and _F share one signature: a single disposition field and the whole diagnosis code list.
    /// Neither rule scans the list.
    /// </summary>
    public override void DischargeDisposition_05_05_05_E(IMessages messages, IFieldEdit dischargeDisposition, List<IFieldEdit> diagnosisCodes)
    {
    }

    public override void DischargeDisposition_05_05_05_F(IMessages messages, IFieldEdit dischargeDisposition, List<IFieldEdit> diagnosisCodes)
    {
    }

    #endregion DISCHARGE DISPOSITION
    #region EPISODE START DATE - UAI61346

    /// <summary>
    /// The six intervention-related lists are not cross-checked for start dates or times, so an
    /// episode start of any value, or none, produces no message.
    /// </summary>
    public override void EpisodeStartDate_11_01_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionLocationCodes, List<IFieldEdit> statusAttributes, List<IFieldEdit> episodeStartDates, List<IFieldEdit> episodeStartTimes, List<IFieldEdit> oohIndicators)
    {
    }

    #endregion EPISODE START DATE - UAI61346
    #region INTERVENTION CODE

    /// <summary>
    /// The base rule and _A take the same three lists, while _B drops the prefixes. All three
    /// ignore the occurrence index.
    /// </summary>
    public override void InterventionCode_11_02_16(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisPrefixes)
    {
    }

    public override void InterventionCode_11_02_16_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisPrefixes)
    {
    }

    public override void InterventionCode_11_02_16_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> diagnosisCodes)
    {
    }

    #endregion INTERVENTION CODE
    #region INTERVENTION ATTRIBUTE STATUS

    /// <summary>
    /// _A works on whole lists with no occurrence index, and _B adds episode start dates. As with
    /// _C, no attribute status is examined.
    /// </summary>
    public override void InterventionAttributeStatus_11_03_32_A(IMessages messages, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> diagnosisCodes)
    {
    }

    public override void InterventionAttributeStatus_11_03_32_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> episodeStartDates)
    {
    }

    public override void InterventionAttributeStatus_11_03_32_C(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuses)
    {
    }

    #endregion INTERVENTION ATTRIBUTE STATUS
    #region INTERVENTION ATTRIBUTE LOCATION

    /// <summary>
    /// The location list and the code list are not paired by occurrence, so a location given for
    /// any intervention code is accepted.
    /// </summary>
    public override void InterventionAttributeLocation_11_04_33(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionAttributeLocations, List<IFieldEdit> interventionCodes)
    {
    }

    #endregion INTERVENTION ATTRIBUTE LOCATION
    #region ATTRIBUTE EXTENT

    /// <summary>
    /// Extent values are not compared with their intervention codes at any occurrence.
    /// </summary>
    public override void InterventionAttributeExtent_11_05_34(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeExtent)
    {
    }

    #endregion ATTRIBUTE EXTENT
    #region REVISION REASON / INTERVENTION JOINT IDENTIFIER

    /// <summary>
    /// cjrrFlag arrives as a string and is never tested. The joint identifier rules that take it
    /// therefore behave the same for every flag value as the ones that do not.
    /// </summary>
    public override void InterventionJointIdentifier_11_22_16(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators, List<IFieldEdit> revisionReasons, List<IFieldEdit> interventionJointIdentifiers)
    {
    }

    /// <summary>
    /// _A, _B and _C share one signature without cjrrFlag or revision reasons. Each returns without
    /// reading its lists.
    /// </summary>
    public override void InterventionJointIdentifier_11_22_05_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators, List<IFieldEdit> interventionJointIdentifiers)
    {
    }

    public override void InterventionJointIdentifier_11_22_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators, List<IFieldEdit> interventionJointIdentifiers)
    {
    }

    public override void InterventionJointIdentifier_11_22_05_C(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators, List<IFieldEdit> interventionJointIdentifiers)
    {
    }

    /// <summary>
    /// _B and _C add a separate cjrrJointIdentifiers list next to interventionJointIdentifiers. The
    /// two lists are never compared with each other.
    /// </summary>
    public override void InterventionJointIdentifier_11_22_16_B(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators, List<IFieldEdit> revisionReasons, List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> interventionJointIdentifiers)
    {
    }

    public override void InterventionJointIdentifier_11_22_16_C(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators, List<IFieldEdit> revisionReasons, List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> interventionJointIdentifiers)
    {
    }

    /// <summary>
    /// _D and _E take cjrrFlag but no revision reasons, and they ignore the flag and all lists
    /// alike.
    /// </summary>
    public override void InterventionJointIdentifier_11_22_16_D(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators, List<IFieldEdit> interventionJointIdentifiers)
    {
    }

    public override void InterventionJointIdentifier_11_22_16_E(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators, List<IFieldEdit> interventionJointIdentifiers)
    {
    }

    /// <summary>
    /// Of the revision reason rules, only _A takes cjrrFlag, and it does not read the flag, so its
    /// outcome matches the two that lack it.
    /// </summary>
    public override void RevisionReason_11_23_05_A(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators, List<IFieldEdit> interventionJointIdentifiers, List<IFieldEdit> revisionReasons)
    {
    }

    /// <summary>
    /// Revision reasons are not checked against joint identifiers or out-of-hospital indicators at
    /// any occurrence.
    /// </summary>
    public override void RevisionReason_11_23_16(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators, List<IFieldEdit> interventionJointIdentifiers, List<IFieldEdit> revisionReasons)
    {
    }

    public override void RevisionReason_11_23_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators, List<IFieldEdit> interventionJointIdentifiers, List<IFieldEdit> revisionReasons)
    {
    }

    /// <summary>
    /// Takes only codes, joint identifiers and reasons. Like every other override here, it leaves
    /// messages exactly as it received them.
    /// </summary>
    public override void RevisionReasonIntervJointIdentifier_20_00_05_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionJointIdentifiers, List<IFieldEdit> revisionReasons)
    {
    }

    #endregion REVISION REASON / INTERVENTION ATTRIBUTE STATUS
}
