using LORLANIX.ClassInterfaces;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    /// <summary>
    /// Chooses the post fill that runs after mapping by the layout's PostFillId (BAT_Layout.PostFillID);
    /// moduleType is not used. 0 and unknown ids get the no-op instance. The numbers follow the
    /// post-fill classes in name order: a site's layouts carry the number of the class they need.
    /// </summary>
    public static class LayoutPostFillFactory
    {
        public static ILayoutPostFill Create(ILayout layout, eModuleType moduleType)
        {
            switch (layout.PostFillId)
            {
                case 1: return new cLayoutPostFillAltaZa_HL7();
                case 2: return new cLayoutPostFillBelreBex_NACRS();
                case 3: return new cLayoutPostFillCymenex();
                case 4: return new cLayoutPostFillDalroNix_HL7_DAD();
                case 5: return new cLayoutPostFillDalroNix_HL7_NACRS();
                case 6: return new cLayoutPostFillDalronix_MHRS_HL7();
                case 7: return new cLayoutPostFillDalronix_NACRS_BI();
                case 8: return new cLayoutPostFillDalronix_VALREFEN_HL7();
                case 9: return new cLayoutPostFillDalsarex_HL7();
                case 10: return new cLayoutPostFillDalsarex_HL7_NACRS();
                case 11: return new cLayoutPostFillEldaLor_BI();
                case 12: return new cLayoutPostFillElmenia_HL7();
                case 13: return new cLayoutPostFillElnoMex_HL7();
                case 14: return new cLayoutPostFillELRINO_HL7();
                case 15: return new cLayoutPostFillEvbeVo_HL7();
                case 16: return new cLayoutPostFillLanralix_DAD_HL7();
                case 17: return new cLayoutPostFillLanvifen();
                case 18: return new cLayoutPostFillLanvivex_BI();
                case 19: return new cLayoutPostFillLanvivex_HL7();
                case 20: return new cLayoutPostFillLORLANIX_IRRS_BI();
                case 21: return new cLayoutPostFillLORLANIX_IRRS_HL7();
                case 22: return new cLayoutPostFillLorsanix_BI();
                case 23: return new cLayoutPostFillLorsanix_HL7();
                case 24: return new cLayoutPostFillMitator_BI();
                case 25: return new cLayoutPostFillMitator_HL7();
                case 26: return new cLayoutPostFillMivaVel_CCRS_HL7();
                case 27: return new cLayoutPostFillMivaVel_IRRS_HL7();
                case 28: return new cLayoutPostFillMivaVel_MHRS_HL7();
                case 29: return new cLayoutPostFillMivaVel_NACRS_BI();
                case 30: return new cLayoutPostFillMivaVel_VALREFEN_HL7();
                case 31: return new cLayoutPostFillNACRSLite_BI();
                case 32: return new cLayoutPostFillNorberen_HL7();
                case 33: return new cLayoutPostFillNorviLix_HL7();
                case 34: return new cLayoutPostFillObraRia_BI();
                case 35: return new cLayoutPostFillObvenex_HL7();
                case 36: return new cLayoutPostFillObvoVik_HL7();
                case 37: return new cLayoutPostFillPatientService_HL7_DAD();
                case 38: return new cLayoutPostFillPrivoLix_BI();
                case 39: return new cLayoutPostFillQualarex();
                case 40: return new cLayoutPostFillQuameRix_BI();
                case 41: return new cLayoutPostFillQuameRix_HL7();
                case 42: return new cLayoutPostFillQuasavel_HL7();
                case 43: return new cLayoutPostFillQuasavel_ZENVAFEN();
                case 44: return new cLayoutPostFillSydaNo_HL7();
                case 45: return new cLayoutPostFillSydavik_BI();
                case 46: return new cLayoutPostFillSydavik_HL7();
                case 47: return new cLayoutPostFillTalverix_BI();
                case 48: return new cLayoutPostFillTalverix_HL7();
                case 49: return new cLayoutPostFillTorbeRo_HL7();
                case 50: return new cLayoutPostFillTrillium_HL7();
                case 51: return new cLayoutPostFillTrillium_ZENVAFEN();
                case 52: return new cLayoutPostFillValreLio_CCRS_HL7();
                case 53: return new cLayoutPostFillValreLio_VALREFEN_HL7();
                case 54: return new cLayoutPostFillWelvaVio_BI();
                case 55: return new cLayoutPostFillZALRILIX();
                case 56: return new cLayoutPostFillZenmeria_BI();
                case 57: return new cLayoutPostFillZenmeria_HL7();
                case 58: return new cLayoutPostQuaviTia_HL7();
                case 59: return new GALNEVIK.EVRINEX_DAD_HL7();
                case 60: return new GALNEVIK.EVRINEX_NACRS_HL7();
                case 61: return new GALNEVIK.EVRINEX_SDS_HL7();
                case 62: return new GALNEVIK.GALNEVIK_DAD_BI();
                case 63: return new GALNEVIK.GALNEVIK_DAD_HL7();
                case 64: return new GALNEVIK.GALNEVIK_NACRS_BI();
                case 65: return new GALNEVIK.GALNEVIK_NACRS_HL7();
                case 66: return new GALNEVIK.GALNEVIK_SDS_BI();
                case 67: return new GALNEVIK.GALNEVIK_SDS_HL7();
                case 68: return new GALNEVIK.RepeaterPostfill();
                default: return LayoutPostFill.Empty;
            }
        }
    }
}
