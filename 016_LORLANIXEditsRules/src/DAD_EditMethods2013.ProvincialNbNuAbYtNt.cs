/*
 * Replaces a batch of inherited edit checks from DAD_EditMethodsBase with empty overrides, grouped
 * under the NS, NB, NU, AB, YT and NT prefixes. None of the overrides calls base, so on an
 * instance of DAD_EditMethods2013 each of these checks returns at once. No argument is read, no
 * field is touched and nothing is added to messages. No state is shared and no call order matters,
 * because each method stands alone with an empty body. Making any one of them report errors means
 * writing its body here, since the base version does not run through these overrides.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
{
    /// <summary>
    /// Neither occurrenceNumber nor any of the seven lists is indexed. An occurrence number outside
    /// the lists' range, an empty list, or lists of unequal length therefore all pass without an
    /// exception and without a message.
    /// </summary>
    public override void NS_ProjectField21_16_21_16_B(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> patientService, List<IFieldEdit> projectField21, List<IFieldEdit> projectField22, List<IFieldEdit> projectField23, List<IFieldEdit> projectField24, List<IFieldEdit> projectNumbers)
    {
    }
    /// <summary>
    /// The projectNumbers list is not read, so duplicate, blank or null entries produce no message
    /// from this override.
    /// </summary>
    public override void NS_ProjectNumber_16_99_08(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers)
    {
    }
    /// <summary>
    /// This override takes reproductiveCareLevel as a plain string but ignores it, as do the other
    /// 18-series methods below. Any value, including null or empty, leads to the same outcome:
    /// nothing is reported for deliveryTime.
    /// </summary>
    public override void NS_DeliveryTime_18_07_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit deliveryTime)
    {
    }
    /// <summary>
    /// The NS B variants from here down to NS_GestationalAge_18_06_05 share one shape: messages,
    /// institution number, care level and a single field. Each returns without effect, so sending a
    /// record through any of them leaves messages unchanged.
    /// </summary>
    public override void NS_PreviousTermDeliveries_18_01_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
    {
    }
    public override void NS_PreviousPreTermDeliveries_18_02_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
    {
    }
    public override void NS_PreviousSpontaneousAbortions_18_03_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
    {
    }
    public override void NS_PreviousTherapeuticAbortions_18_04_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions)
    {
    }
    public override void NS_GestationalAge_18_06_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit gestationalAge)
    {
    }
    /// <summary>
    /// registerNumber, entryCode and admitCategory are not compared with each other here, so no
    /// combination of their values raises anything.
    /// </summary>
    public override void NB_RegisterNumber_01_10_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit registerNumber, IFieldEdit entryCode, IFieldEdit admitCategory)
    {
    }
    /// <summary>
    /// institutionNumber is unused as well as residenceCode, so the result is the same whichever
    /// institution is passed.
    /// </summary>
    public override void NB_ResidenceCode_03_03_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit residenceCode)
    {
    }
    /// <summary>
    /// This method and the B variant after it take the same nine ancillary fields and both have
    /// empty bodies. Which of the two a caller picks makes no difference to the messages produced.
    /// </summary>
    public override void NB_Ancillary_03_11_05(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary11, IFieldEdit ancillary12, IFieldEdit ancillary13, IFieldEdit ancillary14, IFieldEdit ancillary15, IFieldEdit ancillary16, IFieldEdit ancillary17, IFieldEdit ancillary18, IFieldEdit ancillary19)
    {
    }
    public override void NB_Ancillary_03_11_05B(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary11, IFieldEdit ancillary12, IFieldEdit ancillary13, IFieldEdit ancillary14, IFieldEdit ancillary15, IFieldEdit ancillary16, IFieldEdit ancillary17, IFieldEdit ancillary18, IFieldEdit ancillary19)
    {
    }
    /// <summary>
    /// Ancillary fields 20 through 27 are accepted but none is inspected, so a null field reference
    /// causes no exception here.
    /// </summary>
    public override void NB_Ancillary_03_20_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary20, IFieldEdit ancillary21, IFieldEdit ancillary22, IFieldEdit ancillary23, IFieldEdit ancillary24, IFieldEdit ancillary25, IFieldEdit ancillary26, IFieldEdit ancillary27)
    {
    }
    /// <summary>
    /// institutionType is ignored, so the same empty result holds for every institution type
    /// string, null included.
    /// </summary>
    public override void NB_MainPatientService_07_01_08(IMessages messages, IFieldEdit institutionNumber, string institutionType, IFieldEdit patientService)
    {
    }
    /// <summary>
    /// The seven parallel lists are never walked or matched by position. Misaligned lists, or an
    /// occurrenceNumber past their ends, pass through this override without notice.
    /// </summary>
    public override void NB_InterventionProviderNumber_11_06_54(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> episodeStartDates, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> interventionoohIndicators, List<IFieldEdit> interventionPreAdmitFlags, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionProviderNumbers, List<IFieldEdit> interventionProviderServices)
    {
    }
    /// <summary>
    /// anaesthetist and anaestheticTechniques are not cross-checked for the given occurrence; the
    /// method returns immediately.
    /// </summary>
    public override void NB_Anaesthetist_11_11_16(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> episodeStartDates, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> interventionoohIndicators, List<IFieldEdit> anaestheticTechniques, List<IFieldEdit> interventionCodes, List<IFieldEdit> anaesthetist)
    {
    }
    /// <summary>
    /// occurrenceNumber is not used to pick an entry from specialCareUnits, so an empty or null
    /// list is accepted.
    /// </summary>
    public override void NB_SpecialCareUnit_13_02_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> specialCareUnits)
    {
    }
    /// <summary>
    /// The NB delivery-time, previous-pregnancy and gestational-age overrides through
    /// NB_GestationalAge_18_06_05 read neither the care level nor the field. Whatever value the
    /// field holds raises nothing here.
    /// </summary>
    public override void NB_DeliveryTime_18_07_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit deliveryTime)
    {
    }
    public override void NB_PreviousTermDeliveries_18_01_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
    {
    }
    public override void NB_PreviousPreTermDeliveries_18_02_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
    {
    }
    public override void NB_PreviousSpontaneousAbortions_18_03_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
    {
    }
    public override void NB_PreviousTherapeuticAbortions_18_04_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions)
    {
    }
    public override void NB_GestationalAge_18_06_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit gestationalAge)
    {
    }
    /// <summary>
    /// NU has both a 03_03_05 and a 03_03_16 residence-code override. Both are empty, so one
    /// residence code passes both without a message.
    /// </summary>
    public override void NU_ResidenceCode_03_03_05(IMessages messages, IFieldEdit institutionNumber, IFieldEdit residenceCode)
    {
    }
    public override void NU_ResidenceCode_03_03_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit residenceCode)
    {
    }
    /// <summary>
    /// The parameter order differs from the NB and YT versions of this edit, with provider numbers
    /// and services coming first, and callers must match this signature. The body reads none of
    /// them.
    /// </summary>
    public override void NU_InterventionProviderNumber_11_06_54(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> interventionProviderNumbers, List<IFieldEdit> interventionProviderServices, List<IFieldEdit> episodeStartDates, List<IFieldEdit> interventionAttributeStatus, List<IFieldEdit> oohIndicators, List<IFieldEdit> preAdmitFlags, List<IFieldEdit> interventionCodes)
    {
    }
    /// <summary>
    /// The A variants from here through NU_PreviousLiveBirths_18_05_05 leave reproductiveCareLevel
    /// and the count field unread, so they report nothing for any care level.
    /// </summary>
    public override void NU_PreviousTermDeliveries_18_01_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
    {
    }
    public override void NU_PreviousPreTermDeliveries_18_02_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
    {
    }
    public override void NU_PreviousSpontaneousAbortions_18_03_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
    {
    }
    public override void NU_PreviousTherapeuticAbortions_18_04_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions)
    {
    }
    public override void NU_PreviousLiveBirths_18_05_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousLiveBirths)
    {
    }
    /// <summary>
    /// deliveryTime is not read, so an empty, null or out-of-range time produces no message from
    /// this override.
    /// </summary>
    public override void NU_DeliveryTime_18_07_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit deliveryTime)
    {
    }
    /// <summary>
    /// Each NU B variant from here has the same signature as the A variant above it with the same
    /// name stem. Both have empty bodies, so the suffix is the only difference between them.
    /// </summary>
    public override void NU_PreviousTermDeliveries_18_01_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
    {
    }
    public override void NU_PreviousPreTermDeliveries_18_02_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
    {
    }
    public override void NU_PreviousSpontaneousAbortions_18_03_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
    {
    }
    public override void NU_PreviousTherapeuticAbortions_18_04_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions)
    {
    }
    public override void NU_GestationalAge_18_06_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit gestationalAge)
    {
    }
    /// <summary>
    /// The AB residence-code edit adds institutionType to the signature, yet neither it nor
    /// residenceCode is read.
    /// </summary>
    public override void AB_ResidenceCode_03_03_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit residenceCode, string institutionType)
    {
    }
    /// <summary>
    /// Only ancillary20 is taken here, where NB_Ancillary_03_20_08 takes fields 20 to 27. Both
    /// bodies are empty.
    /// </summary>
    public override void AB_Ancillary_03_20_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary20)
    {
    }
    /// <summary>
    /// The eleven parameters are passed in but none is dereferenced, so nulls among ancillary11 to
    /// ancillary19 cause no exception.
    /// </summary>
    public override void AB_Ancillary_03_11_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary11, IFieldEdit ancillary12, IFieldEdit ancillary13, IFieldEdit ancillary14, IFieldEdit ancillary15, IFieldEdit ancillary16, IFieldEdit ancillary17, IFieldEdit ancillary18, IFieldEdit ancillary19)
    {
    }
    /// <summary>
    /// AB_Ancillary_03_21_05 and AB_Ancillary_03_21_08 share a signature and are both empty.
    /// Running both for one record still yields no messages.
    /// </summary>
    public override void AB_Ancillary_03_21_05(IMessages messages, IFieldEdit institutionNumber, string institutionType, IFieldEdit ancillary21)
    {
    }
    public override void AB_Ancillary_03_21_08(IMessages messages, IFieldEdit institutionNumber, string institutionType, IFieldEdit ancillary21)
    {
    }
    /// <summary>
    /// Ancillary fields 22 to 27 are grouped into one call but are not checked against each other.
    /// </summary>
    public override void AB_Ancillary_03_22_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary22, IFieldEdit ancillary23, IFieldEdit ancillary24, IFieldEdit ancillary25, IFieldEdit ancillary26, IFieldEdit ancillary27)
    {
    }
    /// <summary>
    /// datePatientLeftED is not compared with entryCode or institutionType, so any date value,
    /// present or absent, passes.
    /// </summary>
    public override void AB_DatePatientLeftED_04_13_16(IMessages messages, IFieldEdit institutionNumber, string institutionType, IFieldEdit datePatientLeftED, IFieldEdit entryCode)
    {
    }
    /// <summary>
    /// diagnosisCodes comes before institutionNumber here, unlike most signatures in this class, so
    /// arguments must be supplied in this order. ageDays is unused, so an age of zero or a negative
    /// day count makes no difference.
    /// </summary>
    public override void AB_DiagnosisCode_10_02_83(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, IFieldEdit institutionNumber, int ageDays, List<IFieldEdit> diagnosisTypes)
    {
    }
    /// <summary>
    /// Unlike NB_SpecialCareUnit_13_02_05, this override takes a single field rather than a list
    /// and an occurrence number. It reads neither that field nor institutionNumber.
    /// </summary>
    public override void AB_SpecialCareUnit_13_02_8(IMessages messages, IFieldEdit institutionNumber, IFieldEdit specialCareUnit)
    {
    }
    /// <summary>
    /// The AB project-area overrides that follow take projectNumbers and patientServices lists,
    /// some with an occurrenceNumber and some without. None of them indexes the lists, so list
    /// lengths and occurrence ranges are not checked by these overrides.
    /// </summary>
    public override void AB_ProjectArea_16_00_52(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> patientServices)
    {
    }
    public override void AB_ProjectArea_16_00_51(IMessages messages, IFieldEdit institutionNumber, List<IFieldEdit> patientServices, List<IFieldEdit> projectNumbers)
    {
    }
    public override void AB_ProjectArea_16_11_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields11, List<IFieldEdit> patientServices)
    {
    }
    public override void AB_ProjectArea_16_12_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields12, List<IFieldEdit> patientServices)
    {
    }
    public override void AB_ProjectArea_16_13_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields13, List<IFieldEdit> patientServices)
    {
    }
    /// <summary>
    /// AB_ProjectArea_16_14_05 and AB_ProjectArea_16_16_05 each take two project field lists rather
    /// than one. Both lists are ignored.
    /// </summary>
    public override void AB_ProjectArea_16_14_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields14, List<IFieldEdit> projectFields15, List<IFieldEdit> patientServices)
    {
    }
    public override void AB_ProjectArea_16_16_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields16, List<IFieldEdit> projectFields17, List<IFieldEdit> patientServices)
    {
    }
    /// <summary>
    /// Each unsuffixed AB 18-series override pairs with a B form further down that has an identical
    /// signature and an identical empty body, so the suffix is the only difference between the two.
    /// </summary>
    public override void AB_PreviousTermDeliveries_18_01_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
    {
    }
    public override void AB_PreviousPreTermDeliveries_18_02_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
    {
    }
    public override void AB_PreviousSpontaneousAbortions_18_03_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
    {
    }
    public override void AB_PreviousTherapeuticAbortions_18_04_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions)
    {
    }
    public override void AB_PreviousLiveBirths_18_05_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousLiveBirths)
    {
    }
    /// <summary>
    /// deliveryTime and reproductiveCareLevel are both ignored, so any pairing of the two values
    /// passes.
    /// </summary>
    public override void AB_DeliveryTime_18_07_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit deliveryTime)
    {
    }
    public override void AB_PreviousTermDeliveries_18_01_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
    {
    }
    public override void AB_PreviousPreTermDeliveries_18_02_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
    {
    }
    public override void AB_PreviousSpontaneousAbortions_18_03_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
    {
    }
    public override void AB_PreviousTherapeuticAbortions_18_04_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions)
    {
    }
    public override void AB_GestationalAge_18_06_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit gestationalAge)
    {
    }
    /// <summary>
    /// The YT register-number override mirrors the signature of NB_RegisterNumber_01_10_16 and,
    /// like it, returns at once.
    /// </summary>
    public override void YT_RegisterNumber_01_10_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit registerNumber, IFieldEdit entryCode, IFieldEdit admitCategory)
    {
    }
    /// <summary>
    /// submittingProvince and provinceIssuingHCN are not compared, and healthCareNumber is not
    /// read, so a blank or mismatched number yields no message. YT_HealthCareNumber_03_01_09 below
    /// behaves the same.
    /// </summary>
    public override void YT_HealthCareNumber_03_01_06(IMessages messages, IFieldEdit institutionNumber, string submittingProvince, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN)
    {
    }
    public override void YT_HealthCareNumber_03_01_09(IMessages messages, IFieldEdit institutionNumber, string submittingProvince, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN)
    {
    }
    /// <summary>
    /// Only four ancillary fields, 11 to 14, are taken here, fewer than the NB and AB versions
    /// take. None of them is read.
    /// </summary>
    public override void YT_Ancillary_03_11_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary11, IFieldEdit ancillary12, IFieldEdit ancillary13, IFieldEdit ancillary14)
    {
    }
    /// <summary>
    /// The parameter order here matches NB_InterventionProviderNumber_11_06_54 rather than the NU
    /// version. None of the lists is accessed.
    /// </summary>
    public override void YT_InterventionProviderNumber_11_06_54(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> episodeStartDates, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> interventionoohIndicators, List<IFieldEdit> interventionPreAdmitFlags, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionProviderNumbers, List<IFieldEdit> interventionProviderServices)
    {
    }
    /// <summary>
    /// The YT 18-series overrides from here to YT_GestationalAge_18_06_05 follow the same
    /// unsuffixed-and-B pairing as AB. Each of them returns without reading its field.
    /// </summary>
    public override void YT_PreviousTermDeliveries_18_01_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
    {
    }
    public override void YT_PreviousPreTermDeliveries_18_02_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
    {
    }
    public override void YT_PreviousSpontaneousAbortions_18_03_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
    {
    }
    public override void YT_PreviousTherapeuticAbortions_18_04_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions)
    {
    }
    public override void YT_PreviousLiveBirths_18_05_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousLiveBirths)
    {
    }
    public override void YT_DeliveryTime_18_07_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit deliveryTime)
    {
    }
    public override void YT_PreviousTermDeliveries_18_01_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
    {
    }
    public override void YT_PreviousPreTermDeliveries_18_02_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
    {
    }
    public override void YT_PreviousSpontaneousAbortions_18_03_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
    {
    }
    public override void YT_PreviousTherapeuticAbortions_18_04_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions)
    {
    }
    public override void YT_GestationalAge_18_06_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit gestationalAge)
    {
    }
    /// <summary>
    /// The NT health-care-number override is the 03_01_06 counterpart of the YT one and is likewise
    /// empty.
    /// </summary>
    public override void NT_HealthCareNumber_03_01_06(IMessages messages, IFieldEdit institutionNumber, string submittingProvince, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN)
    {
    }
    /// <summary>
    /// NT_ResidenceCode_03_03_16 and NT_ResidenceCode_03_03_05 complete the class. Neither reads
    /// residenceCode or institutionNumber.
    /// </summary>
    public override void NT_ResidenceCode_03_03_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit residenceCode)
    {
    }
    public override void NT_ResidenceCode_03_03_05(IMessages messages, IFieldEdit institutionNumber, IFieldEdit residenceCode)
    {
    }
}
