/*
 * Wraps the region, hospital and chart number states each in a group of its own.
 * VHST_StatesFactory returns these groups for their own keys FK2050104, FK2050105 and FK2050106,
 * so a change to one re-validates only that field.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VH_RegionID_States : cStates
    {
        public VH_RegionID_States(IModule module)
        {
            Include(new VH_RegionID(module, false));
        }
    }

    public class VH_HospitalID_States : cStates
    {
        public VH_HospitalID_States(IModule module)
        {
            Include(new VH_HospitalID(module, false));
        }
    }

    public class VH_ChartNumber_States : cStates
    {
        public VH_ChartNumber_States(IModule module)
        {
            Include(new VH_ChartNumber(module, false));
        }
    }
}
