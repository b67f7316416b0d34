/*
 * Maps a field key to the group of state checks that is rerun when that field changes, building a
 * new group per call and returning null for any other key. FK2050102 brings back the large module
 * type group, whose members all read FK2050102 when they validate. The other three keys each bring
 * back only their own field's state.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VHST_StatesFactory : IStatesFactory
    {
        public VHST_StatesFactory(IModule module)
        {
            Module = module;
        }

        private IModule Module { get; set; }

        public IStates Create(string fieldKey)
        {
            IStates states = null;

            switch (fieldKey)
            {
                case "FK2050102":
                    states = new VH_ModuleType_States(Module);
                    break;
                case "FK2050104":
                    states = new VH_RegionID_States(Module);
                    break;
                case "FK2050105":
                    states = new VH_HospitalID_States(Module);
                    break;
                case "FK2050106":
                    states = new VH_ChartNumber_States(Module);
                    break;
            }
            return states;
        }
    }
}
