/*
 * Translates the integer RecodeHL7 code stored with each layout row into the recode that
 * transforms that element's value. Each call builds a new recode instance, and the factory keeps
 * no state. Codes with no case, such as 0, 6 to 10, 29, or anything above 108 other than 999999,
 * give null. MappingElement and MapField treat null as 'no recode' and keep the raw message value.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.HL7.Parser;
using LORLANIX.Utils.Logging;

namespace LORLANIX.HL7.BIConvertor
{
    public class HL7RecodeFactory
    {

        public IHL7Recode Create(int recodeHL7)
        {
            // These numbers are the values stored in BAT_Layout.RecodeHL7, so changing a case
            // changes the output of every layout row holding that number.
            switch (recodeHL7)
            {
                // Code 1 ignores the field value and recodes the message's event; codes 2 to 5
                // transform the field value itself.
                case 1: return Recodes.General.RecodeEvent();
                case 2: return Recodes.General.InstitutionCrossRef();
                case 3: return Recodes.General.StripAlphaNumeric();
                case 4: return Recodes.General.ChartNumber();
                case 5: return Recodes.General.ChartNumberRemoveFirstAlpha();
                // Codes 11 to 13 pass the field value to date and time helpers in cCommonMethods.
                case 11: return Recodes.Bravivik.RecodeDate();
                case 12: return Recodes.Bravivik.RecodeTime();
                case 13: return Recodes.Bravivik.RecodeTimeSubString();
                // Codes 14 and 15 ignore the field value and read from the whole message, while 16
                // transforms the field value. Like every recode, they run only when the element's
                // raw value is not two double quotes.
                case 14: return Recodes.GALNEVIK.RecodeContactName();
                case 15: return Recodes.GALNEVIK.RecodeAddressTypePrimary();
                case 16: return Recodes.GALNEVIK.RecodeContactTypeNK();
                // Codes 17 and 18 always give an empty string, which Fill then pads to the
                // element's width.
                case 17: return Recodes.General.AdmitNurseArea();
                case 18: return Recodes.General.DischargeNurseArea();
                // Code 19 keeps at most three characters, and 21 transforms the field value. Codes
                // 20 and 22 to 28 read from the message.
                case 19: return Recodes.GALNEVIK.RecodeInstitutionGALNEVIK();
                case 20: return Recodes.GALNEVIK.RecodeHCNProvinceGALNEVIK();
                case 21: return Recodes.GALNEVIK.RecodeTriageLevelGALNEVIK();
                case 22: return Recodes.GALNEVIK.RecodePostalCodeGALNEVIK();
                case 23: return Recodes.GALNEVIK.RecodeCountryGALNEVIK();
                case 24: return Recodes.GALNEVIK.RecodeAttendingPhysicianGALNEVIK();
                case 25: return Recodes.GALNEVIK.RecodeMaternalNewbornChartGALNEVIK();
                case 26: return Recodes.GALNEVIK.RecodePatientNurseAreaGALNEVIK();
                case 27: return Recodes.GALNEVIK.RecodeAdmitNurseAreaGALNEVIK();
                case 28: return Recodes.GALNEVIK.RecodeDischargeNurseAreaGALNEVIK();
                // Codes 30 to 40 read dates and times from the message, not from the field value.
                case 30: return Recodes.GALNEVIK.RecodeAdmitDateDADVPP();
                case 31: return Recodes.GALNEVIK.RecodeAdmitTimeDADVPP();
                case 32: return Recodes.GALNEVIK.RecodeAdmitDateSDSVPP();
                case 33: return Recodes.GALNEVIK.RecodeAdmitTimeSDSVPP();
                case 34: return Recodes.GALNEVIK.RecodeDischargeDateNACRSVPP();
                case 35: return Recodes.GALNEVIK.RecodeDischargeTimeNACRSVPP();
                case 36: return Recodes.GALNEVIK.RecodeProject101EVRINEX();
                case 37: return Recodes.GALNEVIK.RecodeMapAdmitDateFHAVPP();
                case 38: return Recodes.GALNEVIK.RecodeMapAdmitTimeFHAVPP();
                case 39: return Recodes.GALNEVIK.RecodeMapDischDateFHAVPP();
                case 40: return Recodes.GALNEVIK.RecodeMapDischTimeFHAVPP();
                // Code 41 turns any casing of 'unknown' into two double quotes; other values get
                // the same date recode as code 11.
                case 41: return Recodes.Bravivik.RecodeDateAllowUnkown();
                case 42: return Recodes.Bravivik.RecodeConcatAddressFields();
                // Code 43 chains two recodes: the chart-number recode of code 4 runs first, and
                // its output goes to the prefix step.
                case 43: return Recodes.Bravivik.RecodeJalmeVexChartPrefix(Recodes.General.ChartNumber());
                case 44: return Recodes.GALNEVIK.RecodeMaternalEncounterNumberDADVPP();
                // Codes 45 to 54, like 62, build their output from the message and ignore the
                // field value.
                case 45: return Recodes.Bravivik.RecodeLastNameLegal();
                case 46: return Recodes.Bravivik.RecodeFirstNameLegal();
                case 47: return Recodes.Bravivik.RecodeMiddleNameLegal();
                case 48: return Recodes.Bravivik.RecodePhoneHome();
                case 49: return Recodes.Bravivik.RecodePrimaryAddressHome();
                case 50: return Recodes.Bravivik.RecodeCityHome();
                case 51: return Recodes.Bravivik.RecodeProvinceHome();
                case 52: return Recodes.Bravivik.RecodePostalCodeHome();
                case 53: return Recodes.Bravivik.RecodeCountryHome();
                case 54: return Recodes.Bravivik.RecodePhonePH();
                // Codes 55 to 59 transform the field value, while 60 and 61 read from the message.
                case 55: return Recodes.ElnoMex.ContactTypeEmployer();
                case 56: return Recodes.ElnoMex.ProviderTypeM();
                case 57: return Recodes.ElnoMex.ProviderType3();
                case 58: return Recodes.ElnoMex.ProviderType4();
                case 59: return Recodes.ElnoMex.ProviderType2();
                case 60: return Recodes.ElnoMex.RegisterNumberElnoMex();
                case 61: return Recodes.GALNEVIK.RecodeRegionIDFHA_EVRINEX_RALBEVAN();
                case 62: return Recodes.Bravivik.RecodeDeficiencyDetailStatusFields_Bravivik();
                case 63: return Recodes.PelriTia.EDVisitIndicator();
                // Codes 64 to 70 work on the field value. Code 69 looks it up in the database and
                // gives an empty string when nothing matches or the query fails.
                case 64: return Recodes.Lanralix.HCN();
                case 65: return Recodes.Lanralix.HCNVersion();
                case 66: return Recodes.Lanralix.ChartNumber();
                case 67: return Recodes.Lanralix.ProviderName();
                case 68: return Recodes.Lanralix.EncounterNumber();
                case 69: return Recodes.Lanralix.GetHospitalInterexchange();
                case 70: return Recodes.Lanralix.PostalCode();
                case 71: return Recodes.GALNEVIK.RecodeAddressTypeAlternate();
                // Codes 72 to 77 take both the message and the field value, with a key string
                // choosing the variant.
                case 72: return Recodes.ObraRia.PostalCode_ZENVAFEN();
                case 73: return Recodes.ObraRia.ResidentCode_ZENVAFEN();
                case 74: return Recodes.ObraRia.Date_ZENVAFEN();
                case 75: return Recodes.ObraRia.Sequence_1_ZENVAFEN();
                case 76: return Recodes.ObraRia.Date_AssessmentType_VALREFEN();
                case 77: return Recodes.ObraRia.Date_AssessmentType_MHRS();
                // Codes 78 to 82 transform the field value, while 83 to 86 read arrival and
                // checkout values from the message.
                case 78: return Recodes.General.HCN_NoSeparator();
                case 79: return Recodes.General.HCNVersion_NoSeparator();
                case 80: return Recodes.General.EDVisitIndicator_SetTo1();
                case 81: return Recodes.OBX.Height();
                case 82: return Recodes.OBX.Weight();
                case 83: return Recodes.OBX.ArrivalDate();
                case 84: return Recodes.OBX.ArrivalTime();
                case 85: return Recodes.OBX.CheckoutDate();
                case 86: return Recodes.OBX.CheckoutTime();
                // Codes 87 and 89 to 91 read from the message, and 88 runs the same database
                // lookup as 69.
                case 87: return Recodes.Galbevio.InstitutionNumber();
                case 88: return Recodes.Prinebex.GetInstitution();
                case 89: return Recodes.General.PV1_3_1_Plus_PV1_2_1();
                case 90: return Recodes.General.Concat_ZNK_1_2_3();
                case 91: return Recodes.General.Concat_DG1_3_1_Plus_DG1_4_1();
                // Code 92 always gives '5', and 93 takes no input at all.
                case 92: return Recodes.General.SetContactModeTo_5();
                case 93: return Recodes.General.SetVisitStatus();
                // Codes 94 to 101 read from the message and ignore the field value.
                case 94: return Recodes.General.TransferInDate_A01();
                case 95: return Recodes.General.TransferInTime_A01();
                case 96: return Recodes.General.TransferOutDate_A03();
                case 97: return Recodes.General.TransferOutTime_A03();
                case 98: return Recodes.General.VALREFEN_AssessmentType_FromDischargeDate();
                case 99: return Recodes.General.MHRS_AssessmentType_FromDischargeDate();
                case 100: return Recodes.General.Chart_PID_3_MR();
                case 101: return Recodes.General.HCN_PID_3_NH();
                // Codes 102 to 104 read from the message, and 105 transforms the field value.
                // Codes 106 to 108 return output built only from their constants, whatever the
                // field holds.
                case 102: return Recodes.ELRINO.GetHCN();
                case 103: return Recodes.ELRINO.GetHCNVersion();
                case 104: return Recodes.ELRINO.GetHCNProvince();
                case 105: return Recodes.ELRINO.Project_631();
                case 106: return Recodes.General.DefaultToInt(100);
                case 107: return Recodes.General.DefaultToChar('Y');
                case 108: return Recodes.ELRINO.Default_ContactType_to_DR();
                case 999999: return Recodes.ZalriRo.FamilyProvider();
             
                default:
                    return null;
                    
            }
        }
    }
}
