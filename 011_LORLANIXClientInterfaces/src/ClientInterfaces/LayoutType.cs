/*
 * Enumerates layout kinds in gapped ranges: 1 to 6 and 11 to 13 for batch import, 21 to 23 for
 * batch-out visits, 31 to 32 for CPI selects, 101 to 105 for named custom imports, and one
 * batch-job value. NotFound is zero and the default, and the values are not contiguous.
 */
namespace LORLANIX.ClientInterfaces
{
    public enum LayoutType
    {
        NotFound = 0,

        // BI Layouts
        FixedChartBI = 1,
        FixedAutoVisitBI = 2,
        FixedSelectVisitBI = 3,
        DelimitChartBI = 4,
        DelimitAutoVisitBI = 5,
        DelimitSelectVisitBI = 6,
        HL7ChartLinkBI = 11,
        HL7VisitBI = 12,
        HL7ChartOnlyBI = 13,

        FixedVisitBO = 21,
        DelimitVisitBO = 22,
        HL7BatchVisitBO = 23,

        FixedSelectCPIBI = 31,
        DelimitSelectCPIBI = 32,

        // SYSTEM layouts
        CustomBI_GALNEVIK_Surg = 101,
        CustomBI_GALNEVIK_Ward = 102,
        CustomBI_ZALVORO_MergeRecords = 103,
        CustomBI_ZALVORO_PurgeAbstracts = 104,
        CustomBI_WC_Pulllist = 105,

        MIS_Batch_Job = 1000001,
    }
}
