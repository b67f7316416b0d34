using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This functions combined were set as the Change Edit depended on the Database mView List and could not have more than one Edit per field.
    /// So these functions have been combined to one Controller.
    /// </summary>
    public class IRRS_LTC_ChartNumber_Functions : cFunctions
    {
        /// <summary>
        /// These edits run when the chart number changes. The hidden copy is set before the format
        /// fix.
        /// </summary>
        public IRRS_LTC_ChartNumber_Functions(IModule module)
        {
            Include(new IRRS_LTC_SetHiddenChartNumber(module));
            Include(new IRRS_LTC_FormatFixChartNumber(module));
        }
    }
}
