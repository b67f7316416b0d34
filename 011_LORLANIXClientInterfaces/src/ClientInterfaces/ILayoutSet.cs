/*
 * Describes a layout set: its identifying and configuration values, the chart and visit layouts it
 * groups, a match test against a transmission, and read methods that produce body, header and
 * footer text from a record and transmission. Its flags classify the set by format (fixed,
 * delimited, HL7), by direction (batch in or out), by how it is chosen (auto-detected or
 * user-selected), and by several named custom batch imports. Discovery conditions sit alongside
 * these for callers that need them.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces
{
    /*
      LAYOUTID [PK]
      LAYOUT_TYPE (e.g. 1=Chart Fixed Import, 2=Auto-Visit Fixed Import, 3=Select-Visit Fixed Import, 4=Chart Delimited Import, 5=Auto-Visit Delimited Import,  6=Select-Visit Delimited Import, 7=Chart-HL7, 8=Visit-HL7, 9=Visit-Fixed, 10=Visit-Delimited, 11=CPS-Select-Fixed, 12=CPS-Select-Delimited)
     */
    public interface ILayoutSet
    {
        int LayoutId { get; }
        LayoutType LayoutType { get; }
        string LayoutName { get; }
        ILayout ChartLayout { get; }
        ILayout VisitLayout { get; }
        /// <summary>
        /// ModuleId and RecountCount are the only settable members; callers can only read
        /// everything else.
        /// </summary>
        eModuleID ModuleId { get; set; }
        int InstitutionPosition { get; }
        int LayoutCheckId { get; }
        int ChartLayoutId { get; }
        int PostFillId { get; }
        string DelimitCharacter { get; }
        bool ValidationEnabled { get; }
        string BatchOutScript { get; }
        int HeaderId { get; }
        int FooterId { get; }
        StoreExportHistoryType StoreExportHistory { get; }
        ICollection<ILayoutCondition> DiscoveryConditions { get; }

        bool IsMatch(ITransmission transmission);

        string Read(IWinRecsRecord record, ITransmission transmission);

        string ReadHeader(IWinRecsRecord record, ITransmission transmission);

        string ReadFooter(IWinRecsRecord record, ITransmission transmission);

        bool IsLayoutNotFound { get; }

        bool IsHL7 { get; }

        bool IsBatchIn { get; }

        bool IsBatchOut { get; }

        bool IsAutoDetected { get; }

        bool RequiresUserSelection { get; }

        bool IsFixedWidthLayout { get; }
        bool IsDelimitedLayout { get; }
        bool IsCustomBI_GALNEVIK_Surg { get; }
        bool IsCustomBI_GALNEVIK_Ward { get; }
        bool IsCustomBI_ZALVORO_Merge { get; }
        bool IsCustomBI_ZALVORO_Purge { get; }
        bool IsCustomBI_WC_Pulllist { get; }
        int RecountCount { get; set; }
    }
}
