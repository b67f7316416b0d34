/*
 * Provides null-object layout sets for the cases where no real layout exists or applies.
 * LayoutEmpty fills every setting with a zero, empty or disabled value, matches no transmission
 * and reads only empty text. Callers can therefore treat it like any layout; LayoutSetNotFound
 * only supplies a type and a display name.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces
{
    public abstract class LayoutEmpty : ILayoutSet
    {
        public LayoutEmpty(LayoutType layoutType, string layoutName)
        {
            // Header and footer ids of zero fall to the default branches of the header and footer
            // factories, which return null.
            LayoutId = 0;
            LayoutType = layoutType;
            LayoutName = layoutName;
            ModuleId = 0;
            InstitutionPosition = 0;
            LayoutCheckId = 0;
            ChartLayoutId = 0;
            PostFillId = 0;
            DelimitCharacter = "";
            AllowCreate = false;
            AllowUpdate = AllowUpdateType.Disallow;
            ValidationEnabled = false;
            BatchOutScript = "";
            HeaderId = 0;
            FooterId = 0;
            // Unlike the strings, these references are null, so dereferencing them throws.
            Module = null;
            ChartLayout = null;
            VisitLayout = null;
            StoreExportHistory = StoreExportHistoryType.Disabled;
        }

        public int LayoutId { get; }

        public LayoutType LayoutType { get; }

        public string LayoutName { get; }

        /// <summary>
        /// ModuleId is the one setting here with a public setter, so it can change after
        /// construction.
        /// </summary>
        public eModuleID ModuleId { get; set; }

        public int InstitutionPosition { get; }

        public int LayoutCheckId { get; }

        public int ChartLayoutId { get; }

        public int PostFillId { get; }

        public string DelimitCharacter { get; }

        public bool AllowCreate { get; }

        public AllowUpdateType AllowUpdate { get; }

        public bool ValidationEnabled { get; }

        public string BatchOutScript { get; }

        public int HeaderId { get; }

        public int FooterId { get; }

        public StoreExportHistoryType StoreExportHistory { get; }

        public IModule Module { get; }
        /// <summary>
        /// Record and DiscoveryConditions have no setter and are not assigned in the constructor,
        /// so they stay null.
        /// </summary>
        public IWinRecsRecord Record { get; }

        public ILayout ChartLayout { get; }

        public ILayout VisitLayout { get; }

        public ICollection<ILayoutCondition> DiscoveryConditions { get; }

        /// <summary>
        /// IsHL7 and IsBatchOut are also false, so at the match check in Layouts.GetTransaction
        /// this layout is replaced by LayoutSet.NotApplicable.
        /// </summary>
        public bool IsMatch(ITransmission transmission)
        {
            return false;
        }

        public string Read(IWinRecsRecord record, ITransmission transmission)
        {
            return "";
        }

        public string ReadHeader(IWinRecsRecord record, ITransmission transmission)
        {
            return "";
        }

        public string ReadFooter(IWinRecsRecord record, ITransmission transmission)
        {
            return "";
        }

        public override string ToString()
        {
            // A null LayoutName falls back to >UNDEFINED<; for LayoutSetNotFound the text starts
            // ">Layout-Not-Found< (LayoutID: 0".
            return $"{LayoutName ?? ">UNDEFINED<"} (LayoutID: {LayoutId}; LayoutType: {LayoutType})";
        }

        public bool IsLayoutNotFound => true;
        
        public bool IsHL7 => false;

        public bool IsBatchIn => false;

        public bool IsBatchOut => false;

        public bool IsAutoDetected => false;

        public bool RequiresUserSelection => false;

        public bool IsFixedWidthLayout => false;

        public bool IsDelimitedLayout => false;

        public bool IsCustomBI_GALNEVIK_Surg => false;

        public bool IsCustomBI_GALNEVIK_Ward => false;

        public bool IsCustomBI_ZALVORO_Merge => false;

        public bool IsCustomBI_ZALVORO_Purge => false;

        public bool IsCustomBI_WC_Pulllist => false;

        /// <summary>
        /// RecountCount is settable and starts at zero.
        /// </summary>
        public int RecountCount { get; set; }
    }

    public class LayoutSetNotFound : LayoutEmpty
    {
        /// <summary>
        /// Passes a fixed type and display name; every other setting comes from LayoutEmpty.
        /// </summary>
        public LayoutSetNotFound() : base(LayoutType.NotFound, ">Layout-Not-Found<")
        {
        }
    }
}
