/*
 * Maps a field key to a new bundle of functions built with the module given at construction. Keys
 * without a case return null. FK2070405 and FK2070406 share one case, so either key yields a
 * DEF_CalculateDetailDays_Functions bundle.
 */
namespace LORLANIX.EditsRules
{
    public class DEF_FunctionsFactory : IFunctionsFactory
    {
        public DEF_FunctionsFactory(LORLANIX.ClassInterfaces.IModule module)
        {
            Module = module;
        }

        private LORLANIX.ClassInterfaces.IModule Module { get; set; }

        public LORLANIX.ClassInterfaces.IFunctions Create(string fieldKey)
        {
            // Typed as cFunctions, so every case must build a cFunctions subclass; it stays null
            // for an unlisted key.
            cFunctions rtn = null;

            switch (fieldKey)
            {
                case "FK2070202":
                    rtn = new DEF_ChartNumber_Functions(Module);
                    break;
                case "FK2070206":
                    rtn = new DEF_VisitInformation_Functions(Module);
                    break;
                case "FK2070408":
                    rtn = new DEF_DeficiencyType_Functions(Module);
                    break;
                case "FK2070302":
                    rtn = new DEF_ProviderStatus_Functions(Module);
                    break;
                case "FK2070406":
                case "FK2070405":
                    rtn = new DEF_CalculateDetailDays_Functions(Module);
                    break;
                case "FK2070403":
                    rtn = new DEF_SetDetailNumber_Functions(Module);
                    break;
            }
            return rtn;
        }
    }
}
