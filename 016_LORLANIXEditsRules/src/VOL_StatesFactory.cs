/*
 * Maps a field key to its state-rule set, each built with the module given at construction, in the
 * same way VOL_FunctionsFactory does for functions.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class VOL_StatesFactory : IStatesFactory
    {
        public VOL_StatesFactory(IModule module)
        {
            Module = module;
        }

        private IModule Module { get; set; }

        public IStates Create(string fieldKey)
        {
            IStates states = null;
            // Six keys are recognised; any other key, such as FK2040114, returns null.
            switch (fieldKey)
            {
                case "FK2040104":
                    states = new VOL_ChartNumber_States(Module);
                    break;

                case "FK2040108":
                    states = new VOL_VolumeNumber_States(Module);
                    break;

                case "FK2040303":
                    states = new VOL_PermanentLocation_States(Module);
                    break;

                case "FK2040305":
                    states = new VOL_CurrentLocation_States(Module);
                    break;

                case "FK2040306":
                    states = new VOL_CurrentTransactionType_States(Module);
                    break;

                // The key that picks a set need not be the key its result targets: FK2040203 maps
                // to the rule that decides whether FK2040204 is enabled.
                case "FK2040203":
                    states = new VOL_ContainsMicrofilm_States(Module);
                    break;

                default:
                    break;
            }

            return states;
        }

    }
}
