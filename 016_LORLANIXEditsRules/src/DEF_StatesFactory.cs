/*
 * Maps a field key to a new bundle of state checks built with the module given at construction;
 * keys without a case get null. A bundle's key need not match the key its state passes to its
 * base: FK2070206 yields the institution-number state registered under FK2070202, and FK2070410
 * yields the detail-message state registered under FK2070411.
 */
namespace LORLANIX.EditsRules
{
    public class DEF_StatesFactory : IStatesFactory
    {
        public DEF_StatesFactory(LORLANIX.ClassInterfaces.IModule module)
        {
            Module = module;
        }

        private LORLANIX.ClassInterfaces.IModule Module { get; set; }

        /// <summary>
        /// Only forwards to DoCreate, which holds the key-to-bundle mapping.
        /// </summary>
        public LORLANIX.ClassInterfaces.IStates Create(string fieldKey)
        {
            return DoCreate(fieldKey);
        }

        private LORLANIX.ClassInterfaces.IStates DoCreate(string fieldKey)
        {
            LORLANIX.ClassInterfaces.IStates rtn = null;

            switch (fieldKey)
            {
                case "FK2070105":
                    rtn = new DEF_DeficiencyNumber_States(Module);
                    break;
                case "FK2070503":
                    rtn = new DEF_DeficienyHeadStatus_States(Module);
                    break;
                case "FK2070202":
                    rtn = new DEF_ChartNumberStatus_States(Module);
                    break;
                case "FK2070206":
                    rtn = new DEF_InstitutionNumber_States(Module);
                    break;
                // The FK2070302 bundle holds two states, the provider number and the
                // deficiency-detail resident check, as built in DEF_ProviderNumber_States.
                case "FK2070302":
                    rtn = new DEF_ProviderNumber_States(Module);
                    break;
                case "FK2070304":
                    rtn = new DEF_ProviderStatus_States(Module);
                    break;
                case "FK2070412":
                    rtn = new DEF_DeficiencyDetailResident_States(Module);
                    break;
                case "FK2070408":
                    rtn = new DEF_DeficiencyCodeStatus_States(Module);
                    break;
                case "FK2070410":
                    rtn = new DEF_DeficiencyDetailMessage_States(Module);
                    break;
                case "FK2070405":
                    rtn = new DEF_DetailStartDate_States(Module);
                    break;
            }
            return rtn;
        }
    }
}
