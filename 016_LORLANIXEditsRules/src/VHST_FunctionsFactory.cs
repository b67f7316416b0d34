/*
 * Maps a field key to the group of field functions that runs when that field changes. Each call
 * builds a new group bound to the module given at construction. A key outside the ten cases
 * returns null, so that field gets no functions.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VHST_FunctionsFactory : IFunctionsFactory
    {
        public VHST_FunctionsFactory(IModule module)
        {
            Module = module;
        }

        private IModule Module { get; set; }

        public IFunctions Create(string fieldKey)
        {
            cFunctions functionGroup = null;

            switch (fieldKey)
            {
                // Groups overlap: the FK2050205, FK2050206, FK2050207 and FK2050208 groups all
                // include VHST_CalculateLOS. The FK2050207 and FK2050306 groups both include the
                // discharge age calculation.
                case "FK2050103":
                    functionGroup = new VHST_ModuleLink_Functions(Module);
                    break;
                case "FK2050106":
                    functionGroup = new VHST_ChartNumber_Functions(Module);
                    break;
                case "FK2050111":
                    functionGroup = new VHST_UserDescription_Functions(Module);
                    break;
                case "FK2050202":
                    functionGroup = new VHST_InstitutionNumber_Functions(Module);
                    break;
                case "FK2050305":
                    functionGroup = new VHST_Gender_Functions(Module);
                    break;
                case "FK2050306":
                    functionGroup = new VHST_BirthDate_Functions(Module);
                    break;
                case "FK2050205":
                    functionGroup = new VHST_AdmitDate_Functions(Module);
                    break;
                case "FK2050206":
                    functionGroup = new VHST_AdmitTime_Functions(Module);
                    break;
                case "FK2050207":
                    functionGroup = new VHST_DischargeDate_Functions(Module);
                    break;
                case "FK2050208":
                    functionGroup = new VHST_DischargeTime_Functions(Module);
                    break;
            }
            return functionGroup;
        }
    }
}
