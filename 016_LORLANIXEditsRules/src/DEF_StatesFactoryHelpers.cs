/*
 * Defines the state bundles that DEF_StatesFactory returns, each constructor including one or more
 * cState checks built with the given module. The second constructor argument is false for the
 * deficiency number, header status, chart number, institution number, provider number and provider
 * status states. It is true for the start date, deficiency code, detail message and resident
 * states.
 */
namespace LORLANIX.EditsRules
{
    public class DEF_DeficiencyNumber_States : cStates
    {
        public DEF_DeficiencyNumber_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new DEF_DeficiencyNumber(module, false));
        }
    }

    public class DEF_DeficienyHeadStatus_States : cStates
    {
        public DEF_DeficienyHeadStatus_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new DEF_DeficienyHeadStatus(module, false));
        }
    }

    public class DEF_ChartNumberStatus_States : cStates
    {
        public DEF_ChartNumberStatus_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new DEF_ChartNumberStatus(module, false));
        }
    }

    public class DEF_InstitutionNumber_States : cStates
    {
        public DEF_InstitutionNumber_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new DEF_InstitutionNumber(module, false));
        }
    }

    public class DEF_ProviderNumber_States : cStates
    {
        public DEF_ProviderNumber_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new DEF_ProviderNumber(module, false));
            // This bundle includes a second check, the resident state, which also appears alone in
            // DEF_DeficiencyDetailResident_States.
            Include(new DEF_DeficiencyDetailResident(module, true));
        }
    }

    public class DEF_ProviderStatus_States : cStates
    {
        public DEF_ProviderStatus_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new DEF_ProviderStatus(module, false));
        }
    }

    public class DEF_DetailStartDate_States : cStates
    {
        public DEF_DetailStartDate_States(LORLANIX.ClassInterfaces.IModule module)
        {
            // Included with the flag set to true, like every check in the bundles below it.
            Include(new DEF_DetailStartDateState(module, true));
        }
    }

    public class DEF_DeficiencyCodeStatus_States : cStates
    {
        public DEF_DeficiencyCodeStatus_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new DEF_DeficiencyCodeStatus(module, true));
        }
    }

    public class DEF_DeficiencyDetailMessage_States : cStates
    {
        public DEF_DeficiencyDetailMessage_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new DEF_DeficiencyDetailMessage(module, true));
        }
    }

    public class DEF_DeficiencyDetailResident_States : cStates
    {
        public DEF_DeficiencyDetailResident_States(LORLANIX.ClassInterfaces.IModule module)
        {
            // The same resident check as in the FK2070302 bundle, reached here through the
            // FK2070412 key.
            Include(new DEF_DeficiencyDetailResident(module, true));
        }
    }
}
