/*
 * Builds one SDS_ProjectDataField065 rule on the given module and passes it to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_ProjectDataField1_Functions : cFunctions
    {
        public SDS_ProjectDataField1_Functions(IModule module)
        {
            Include(new SDS_ProjectDataField065(module));

        }
    }

}
