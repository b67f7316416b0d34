using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    //  Used as a group function to functions that are called for the Module Link that need to be executed concurrently
    public class VHST_ModuleLink_Functions : cFunctions
    {
        /// <summary>
        /// Both functions run whenever the FK2050103 field changes, because the functions factory
        /// maps that key to this group.
        /// </summary>
        public VHST_ModuleLink_Functions(IModule module)
        {
            Include(new VHST_SetModuleLink(module));
            Include(new VHST_SetProvinceCode(module));
        }
    }

    //  Used as a group function to functions that are called for the Chart Number that need to be executed concurrently
    public class VHST_ChartNumber_Functions : cFunctions
    {
        /// <summary>
        /// Built for the FK2050106 field. The hidden copy is set before the format fix runs, so it
        /// receives the value as the user entered it.
        /// </summary>
        public VHST_ChartNumber_Functions(IModule module)
        {
            Include(new VHST_SetHiddenChartNumber(module));
            Include(new VHST_FormatFixChartNumber(module));
        }
    }

    //  Used as a group function to functions that are called for the Description that need to be executed concurrently
    public class VHST_UserDescription_Functions : cFunctions
    {
        /// <summary>
        /// Built for the FK2050111 field. The single member fills in the visit date and the
        /// description text from other fields.
        /// </summary>
        public VHST_UserDescription_Functions(IModule module)
        {
            Include(new VHST_SetLookUpValues(module));
        }
    }

    //  Used as a group function to functions that are called for the Institution Number that need to be executed concurrently
    public class VHST_InstitutionNumber_Functions : cFunctions
    {
        /// <summary>
        /// Built for the FK2050202 field. The discharge date and time defaulting runs again here,
        /// so a new institution gets fresh defaults.
        /// </summary>
        public VHST_InstitutionNumber_Functions(IModule module)
        {
            Include(new VHST_SetInstitutionCareType(module));
            Include(new VHST_DefaultDateTimeDisch(module));
        }
    }

    //  Used as a group function to functions that are called for the Discharge Date that need to be executed concurrently
    public class VHST_DischargeDate_Functions : cFunctions
    {
        /// <summary>
        /// The fiscal year is set first. The states pick their rule methods by fiscal year, and the
        /// later steps read the dates this one touches.
        /// </summary>
        public VHST_DischargeDate_Functions(IModule module)
        {
            // This must stay ahead of the derived values, so that anything keyed on the fiscal
            // year sees the new discharge date.
            Include(new VHST_SetFiscalYear(module));
            Include(new VHST_SetSearchDate(module));
            Include(new VHST_DefaultDateTimeDisch(module));
            // Length of stay is computed only after the defaults are applied, so a blank discharge
            // time has been filled in by then.
            Include(new VHST_CalculateLOS(module));
            Include(new VHST_CalculateDischargeAge(module));
        }
    }

    //  Used as a group function to functions that are called for the Discharge Time that need to be executed concurrently
    public class VHST_DischargeTime_Functions : cFunctions
    {
        /// <summary>
        /// A time change cannot move the fiscal year or the discharge age, so only the default and
        /// the length of stay are rerun.
        /// </summary>
        public VHST_DischargeTime_Functions(IModule module)
        {
            Include(new VHST_DefaultDateTimeDisch(module));
            Include(new VHST_CalculateLOS(module));
        }
    }


    //  Used as a group function to functions that are called for the Admit Date that need to be executed concurrently
    public class VHST_AdmitDate_Functions : cFunctions
    {
        /// <summary>
        /// This mirrors the discharge-date group for the admit side. The visit date is set first so
        /// the search date and the fiscal year see it.
        /// </summary>
        public VHST_AdmitDate_Functions(IModule module)
        {
            Include(new VHST_SetVisitDate(module));
            Include(new VHST_SetFiscalYear(module));
            Include(new VHST_SetSearchDate(module));
            Include(new VHST_DefaultDateTimeAdmit(module));
            Include(new VHST_CalculateLOS(module));
            Include(new VHST_CalculateAdmissionAge(module));
        }
    }

    //  Used as a group function to functions that are called for the Admit Time that need to be executed concurrently
    public class VHST_AdmitTime_Functions : cFunctions
    {
        /// <summary>
        /// The visit time follows the admit time, and the length of stay is recomputed once the
        /// defaults are filled in.
        /// </summary>
        public VHST_AdmitTime_Functions(IModule module)
        {
            Include(new VHST_SetVisitTime(module));
            Include(new VHST_DefaultDateTimeAdmit(module));
            Include(new VHST_CalculateLOS(module));
        }
    }

    //  Used as a group function to functions that are called for the Gender that need to be executed concurrently
    public class VHST_Gender_Functions : cFunctions
    {
        /// <summary>
        /// Built for the FK2050305 field. It pushes the gender into the record-level filter.
        /// </summary>
        public VHST_Gender_Functions(IModule module)
        {
            Include(new VHST_GenderSet(module));
        }

    }

    //  Used as a group function to functions that are called for the Birth Date that need to be executed concurrently
    public class VHST_BirthDate_Functions : cFunctions
    {
        /// <summary>
        /// A birth date change affects both ages, so both are recomputed. Each one does nothing
        /// until both of its dates parse.
        /// </summary>
        public VHST_BirthDate_Functions(IModule module)
        {
            Include(new VHST_CalculateAdmissionAge(module));
            Include(new VHST_CalculateDischargeAge(module));
        }
    }
}
