/*
 * Sorts LayoutType values into overlapping groups: direction, HL7, visit, chart, batch,
 * fixed-width, delimited and single custom types. Callers test group membership instead of listing
 * enum members. Nearly every predicate passes a fixed list to IsOneOf, while IsCustomLayout and
 * IsBatchJob compare the underlying integer against thresholds. The groups overlap, so one value
 * can satisfy several predicates at once.
 */
using System.Linq;

namespace LORLANIX.ClientInterfaces
{
    /// <summary>
    /// Commonly used functions that require a LayoutType.
    /// </summary>
    public static class LayoutTypeExtensions
    {
        /// <summary>
        /// The complement of IsOutgoing: every value outside the three batch-out types counts as
        /// incoming, including the default value that IsLayoutNotFound reports.
        /// </summary>
        public static bool IsIncoming(this LayoutType value)
        {
            return !value.IsOutgoing();
        }

        /// <summary>
        /// Same three types as IsBatchOut.
        /// </summary>
        public static bool IsOutgoing(this LayoutType value)
        {
            return value.IsOneOf(LayoutType.FixedVisitBO, LayoutType.DelimitVisitBO, LayoutType.HL7BatchVisitBO);
        }

        /// <summary>
        /// True only for default(LayoutType), whose underlying integer is 0.
        /// </summary>
        public static bool IsLayoutNotFound(this LayoutType value)
        {
            return value.IsOneOf(default(LayoutType));
        }

        public static bool IsHL7(this LayoutType value)
        {
            return value.IsOneOf(LayoutType.HL7ChartLinkBI, LayoutType.HL7ChartOnlyBI, LayoutType.HL7VisitBI);
        }

        public static bool IsVisit(this LayoutType value)
        {
            return value.IsOneOf(LayoutType.DelimitAutoVisitBI, LayoutType.DelimitSelectVisitBI, LayoutType.FixedAutoVisitBI, LayoutType.FixedSelectVisitBI, LayoutType.HL7VisitBI);
        }

        public static bool IsChart(this LayoutType value)
        {
            return value.IsOneOf(LayoutType.DelimitChartBI, LayoutType.FixedChartBI, LayoutType.HL7ChartLinkBI, LayoutType.HL7ChartOnlyBI);
        }

        /// <summary>
        /// Unlike IsChart, this includes the two select-CPI types and leaves out the chart-link
        /// types; HL7ChartOnlyBI is the only value in both.
        /// </summary>
        public static bool IsChartOnly(this LayoutType value)
        {
            return value.IsOneOf(LayoutType.HL7ChartOnlyBI, LayoutType.FixedSelectCPIBI, LayoutType.DelimitSelectCPIBI);
        }

        public static bool IsChartLink(this LayoutType value)
        {
            return value.IsOneOf(LayoutType.DelimitChartBI, LayoutType.FixedChartBI, LayoutType.HL7ChartLinkBI);
        }

        /// <summary>
        /// Covers the fixed and delimited chart, visit and select-CPI types plus three custom
        /// types. It has no HL7 types and leaves out the merge and purge custom types that
        /// IsDelimitedLayout accepts.
        /// </summary>
        public static bool IsBatchIn(this LayoutType value)
        {
            return value.IsOneOf(LayoutType.FixedChartBI, LayoutType.FixedAutoVisitBI, LayoutType.FixedSelectVisitBI, LayoutType.DelimitChartBI, LayoutType.DelimitAutoVisitBI, LayoutType.DelimitSelectVisitBI,
                LayoutType.FixedSelectCPIBI, LayoutType.DelimitSelectCPIBI, LayoutType.CustomBI_GALNEVIK_Surg, LayoutType.CustomBI_GALNEVIK_Ward, LayoutType.CustomBI_WC_Pulllist);
        }

        public static bool IsBatchOut(this LayoutType value)
        {
            return value.IsOneOf(LayoutType.FixedVisitBO, LayoutType.DelimitVisitBO, LayoutType.HL7BatchVisitBO);
        }

        /// <summary>
        /// Compares the integer value, so any value above 100 counts, including values not named in
        /// this class; 100 itself does not.
        /// </summary>
        public static bool IsCustomLayout(this LayoutType value)
        {
            return (int)value > 100;
        }

        /// <summary>
        /// The thresholds nest, so every value that passes here also passes IsCustomLayout.
        /// </summary>
        public static bool IsBatchJob(this LayoutType value)
        {
            return (int)value > 1000000;
        }

        public static bool IsAutoDetected(this LayoutType value)
        {
            return value.IsOneOf(LayoutType.FixedAutoVisitBI, LayoutType.DelimitAutoVisitBI);
        }

        /// <summary>
        /// The auto-visit types and all HL7 types are not in this list.
        /// </summary>
        public static bool RequiresUserSelection(this LayoutType value)
        {
            return value.IsOneOf(LayoutType.FixedChartBI, LayoutType.DelimitChartBI, LayoutType.FixedSelectVisitBI, LayoutType.DelimitSelectVisitBI, LayoutType.FixedSelectCPIBI, LayoutType.DelimitSelectCPIBI, LayoutType.CustomBI_GALNEVIK_Surg, LayoutType.CustomBI_GALNEVIK_Ward);
        }

        /// <summary>
        /// MappingSource.Factory.Create checks this only after IsHL7, to build fixed-width sources.
        /// </summary>
        public static bool IsFixedWidthLayout(this LayoutType value)
        {
            return value.IsOneOf(LayoutType.FixedChartBI, LayoutType.FixedAutoVisitBI, LayoutType.FixedSelectVisitBI, LayoutType.FixedSelectCPIBI);
        }

        public static bool IsDelimitedLayout(this LayoutType value)
        {
            // Custom GALNEVIK, THP and WC layouts are read as delimited feeds, so MappingSource.Factory
            // builds delimited sources for them.
            return value.IsOneOf(LayoutType.DelimitChartBI, LayoutType.DelimitAutoVisitBI, LayoutType.DelimitSelectVisitBI, LayoutType.DelimitSelectCPIBI,
                LayoutType.CustomBI_GALNEVIK_Surg, LayoutType.CustomBI_GALNEVIK_Ward, LayoutType.CustomBI_ZALVORO_MergeRecords, 
                LayoutType.CustomBI_ZALVORO_PurgeAbstracts, LayoutType.CustomBI_WC_Pulllist);
        }
        
        public static bool IsCustomBI_GALNEVIK_Surg(this LayoutType value)
        {
            return value.IsOneOf(LayoutType.CustomBI_GALNEVIK_Surg);
        }

        public static bool IsCustomBI_GALNEVIK_Ward(this LayoutType value)
        {
            return value.IsOneOf(LayoutType.CustomBI_GALNEVIK_Ward);
        }

        /// <summary>
        /// Tests the merge-records custom value, under the enum name shown.
        /// </summary>
        public static bool IsCustomBI_THP_Merge(this LayoutType value)
        {
            return value.IsOneOf(LayoutType.CustomBI_ZALVORO_MergeRecords);
        }

        /// <summary>
        /// Tests the purge-abstracts custom value, under the enum name shown.
        /// </summary>
        public static bool IsCustomBI_THP_Purge(this LayoutType value)
        {
            return value.IsOneOf(LayoutType.CustomBI_ZALVORO_PurgeAbstracts);
        }

        public static bool IsCustomBI_WC_Pulllist(this LayoutType value)
        {
            return value.IsOneOf(LayoutType.CustomBI_WC_Pulllist);
        }

        /// <summary>
        /// Linear scan of the params array; an empty list returns false.
        /// </summary>
        public static bool IsOneOf(this LayoutType value, params LayoutType[] types)
        {
            return types.Any(t => t == value);
        }

        /// <summary>
        /// Plain equality, in the same extension style as the other predicates.
        /// </summary>
        public static bool Is(this LayoutType value, LayoutType other)
        {
            return value == other;
        }
    }
}
