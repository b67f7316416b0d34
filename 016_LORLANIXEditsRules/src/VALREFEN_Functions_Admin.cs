/*
 * Builds per-field rule groups. Each cFunctions subclass constructor creates rule objects bound to
 * the module it receives and adds them with Include. Several rules recur across groups:
 * VALREFEN_SetFiscalYear, VALREFEN_SetSearchDate, VALREFEN_SetVisitDateTime and
 * VALREFEN_Default_NextAssessmentDate appear in the admit, discharge, interim and follow-up
 * groups. VALREFEN_SetModuleLink appears in the discharge, module-link and module-id groups.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_InstitutionNumber_Functions : cFunctions
    {
        /// <summary>
        /// Every Include receives a newly constructed rule, so no rule object is shared between
        /// groups even where the same rule class appears in several.
        /// </summary>
        public VALREFEN_InstitutionNumber_Functions(IModule module)
        {
            Include(new VALREFEN_SetBasicOptionHeader(module));
            Include(new VALREFEN_SetInstitutionCareType(module));
            Include(new VALREFEN_GetInstitutionNumberHospitalType(module));
            Include(new VALREFEN_GetInstitutionNumberType(module));
            Include(new VALREFEN_SetDefaultEncounterNumber(module));
        }
    }

    public class VALREFEN_DischargeDate_Functions : cFunctions
    {
        /// <summary>
        /// Includes SetModuleLink first and adds SetSearchDate before SetFiscalYear, the reverse of
        /// the admit, interim and follow-up groups. Moving a rule between groups should respect
        /// each group's own Include order.
        /// </summary>
        public VALREFEN_DischargeDate_Functions(IModule module)
        {
            Include(new VALREFEN_SetModuleLink(module));
            Include(new VALREFEN_SetSearchDate(module));
            Include(new VALREFEN_SetFiscalYear(module));
            Include(new VALREFEN_SetVisitDateTime(module));
            Include(new VALREFEN_CalculateLOS(module));
            Include(new VALREFEN_DefaultDateTimeDisch(module));
            Include(new VALREFEN_Default_NextAssessmentDate(module));
        }
    }

    public class VALREFEN_AdmitDate_Functions : cFunctions
    {
        /// <summary>
        /// Shares VALREFEN_CalculateAdmissionAge with the birth-date group and
        /// VALREFEN_CalculateLOS with the discharge group. It differs from discharge in using
        /// DefaultDateTimeAdmit and having no SetModuleLink.
        /// </summary>
        public VALREFEN_AdmitDate_Functions(IModule module)
        {
            Include(new VALREFEN_SetFiscalYear(module));
            Include(new VALREFEN_SetSearchDate(module));
            Include(new VALREFEN_SetVisitDateTime(module));
            Include(new VALREFEN_CalculateLOS(module));
            Include(new VALREFEN_DefaultDateTimeAdmit(module));
            Include(new VALREFEN_CalculateAdmissionAge(module));
            Include(new VALREFEN_Default_NextAssessmentDate(module));
        }
    }

    public class VALREFEN_InterimDate_Functions : cFunctions
    {
        /// <summary>
        /// The interim and follow-up groups include the same four rules in the same order.
        /// </summary>
        public VALREFEN_InterimDate_Functions(IModule module)
        {
            Include(new VALREFEN_SetFiscalYear(module));
            Include(new VALREFEN_SetSearchDate(module));
            Include(new VALREFEN_SetVisitDateTime(module));
            Include(new VALREFEN_Default_NextAssessmentDate(module));
        }
    }

    public class VALREFEN_FollowUpDate_Functions : cFunctions
    {
        public VALREFEN_FollowUpDate_Functions(IModule module)
        {
            Include(new VALREFEN_SetFiscalYear(module));
            Include(new VALREFEN_SetSearchDate(module));
            Include(new VALREFEN_SetVisitDateTime(module));
            Include(new VALREFEN_Default_NextAssessmentDate(module));
        }
    }

    public class VALREFEN_UserDescription_Functions : cFunctions
    {
        public VALREFEN_UserDescription_Functions(IModule module)
        {
            Include(new VALREFEN_SetLookUpValues(module));
        }
    }

    public class VALREFEN_Gender_Functions : cFunctions
    {
        public VALREFEN_Gender_Functions(IModule module)
        {
            Include(new VALREFEN_GenderSet(module));
        }
    }

    public class VALREFEN_ChartNumber_Functions : cFunctions
    {
        /// <summary>
        /// Chart-number changes get three rules, with the format rule included between the two
        /// hidden chart-number rules.
        /// </summary>
        public VALREFEN_ChartNumber_Functions(IModule module)
        {
            Include(new VALREFEN_SetHiddenChartNumber(module));
            Include(new VALREFEN_FormatFixChartNumber(module));
            Include(new VALREFEN_SetHiddenOtherSystemChartNumber(module));
        }
    }

    public class VALREFEN_ModuleLink_Functions : cFunctions
    {
        public VALREFEN_ModuleLink_Functions(IModule module)
        {
            Include(new VALREFEN_SetModuleLink(module));
            Include(new VALREFEN_SetProvinceCode(module));
        }
    }

    public class VALREFEN_BirthDate_Functions : cFunctions
    {
        public VALREFEN_BirthDate_Functions(IModule module)
        {
            Include(new VALREFEN_CalculateAdmissionAge(module));
        }
    }

    public class VALREFEN_ModuleID_Functions : cFunctions
    {
        /// <summary>
        /// Pairs SetModuleLink with SetRecordType, while the module-link group pairs it with
        /// SetProvinceCode instead.
        /// </summary>
        public VALREFEN_ModuleID_Functions(IModule module)
        {
            Include(new VALREFEN_SetModuleLink(module));
            Include(new VALREFEN_SetRecordType(module));
        }
    }

    public class VALREFEN_Weight_Functions : cFunctions
    {
        public VALREFEN_Weight_Functions(IModule module)
        {
            Include(new VALREFEN_FormatWeight(module));
        }
    }

    public class VALREFEN_Height_Functions : cFunctions
    {
        public VALREFEN_Height_Functions(IModule module)
        {
            Include(new VALREFEN_FormatHeight(module));
        }
    }

    public class VALREFEN_PostalCode_Functions : cFunctions
    {
        public VALREFEN_PostalCode_Functions(IModule module)
        {
            Include(new VALREFEN_DefaultResidenceCode(module));
        }
    }


}
