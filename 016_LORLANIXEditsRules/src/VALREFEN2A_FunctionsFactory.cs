using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN2A_FunctionsFactory : IFunctionsFactory
    {
        private IModule Module { get; set; }

        public VALREFEN2A_FunctionsFactory(IModule module)
        {
            Module = module;
        }

        /// <summary>
        /// The module ID's set (module link and record type, which the living-arrangement and vocation rules read), the date
        /// sets (VALREFEN_Functions_Admin.cs, each of which sets the visit date) and the chart's (the hidden chart number); every
        /// other field key, including null or empty, gets null back.
        /// </summary>
        public IFunctions Create(string fieldKey)
        {
            IFunctions res = null;
            if (fieldKey == FieldKeysVALREFEN.ModuleID)
            {
                res = new VALREFEN_ModuleID_Functions(Module);
            }
            else if (fieldKey == FieldKeysVALREFEN.AdmitDate)
            {
                res = new VALREFEN_AdmitDate_Functions(Module);
            }
            else if (fieldKey == FieldKeysVALREFEN.DischargeDate)
            {
                res = new VALREFEN_DischargeDate_Functions(Module);
            }
            else if (fieldKey == FieldKeysVALREFEN.InterimDate)
            {
                res = new VALREFEN_InterimDate_Functions(Module);
            }
            else if (fieldKey == FieldKeysVALREFEN.FollowUpDate)
            {
                res = new VALREFEN_FollowUpDate_Functions(Module);
            }
            else if (fieldKey == FieldKeysVALREFEN.ChartNumber)
            {
                res = new VALREFEN_ChartNumber_Functions(Module);
            }

            return res;
        }
    }
}
