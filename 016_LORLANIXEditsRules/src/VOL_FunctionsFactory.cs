/*
 * Maps a field key to the set of functions to run for that field, each set built with the module
 * given at construction.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class VOL_FunctionsFactory : IFunctionsFactory
    {
        public VOL_FunctionsFactory(IModule module)
        {
            Module = module;
        }

        private IModule Module { get; set; }

        public IFunctions Create(string fieldKey)
        {
            // Keys other than FK2040104, FK2040108 and FK2040114 leave this null, so callers get
            // null and must handle a field that has no functions.
            cFunctions functions = null;
            switch (fieldKey)
            {
                case "FK2040104":
                    functions = new VOL_ChartNumber_Functions(Module);
                    break;

                case "FK2040108":
                    functions = new VOL_FormatVolume_Functions(Module);
                    break;

                case "FK2040114":
                    functions = new VOL_UserDescription_Functions(Module);
                    break;

                default:
                    break;
            }

            return functions;
        }

    }
}
