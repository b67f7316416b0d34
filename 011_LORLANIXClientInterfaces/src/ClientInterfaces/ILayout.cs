using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces
{
    /*
  Layout (table)
    LAYOUTID [PK]
    LAYOUT_NAME	NVARCHAR(50)
    LAYOUT_CHECK_ID
    MODULE_ID
    CHART_LAYOUT_ID
    ALLOW_CREATE
    ALLOW_UPDATE
    ATTRIB_DELIMITCHAR
    INSTITUTION_POSITION
    POSTFILL_ID
    RECOUNT_COUNT
    BATCH_OUT_SCRIPT

  Layout-Formats associated with each LAYOUTID
    LAYOUTID [PK]
    FORMAT_TYPE (e.g. 1=fixed, 2=delimited, 3=HL7, 4=WinRecs)
      -- defines the underlying input or output of the layout

  Layout-Applications associated with each LAYOUTID
    LAYOUTID [PK]
    APPLICATION_TYPE (e.g. 1=BI, 2=BO, HL7/3 where not explicit by format, 3=CustomIS, 4=HL7)
      -- defines how the layout is to be used (used mostly for filtering/convenience)

     */
    public interface ILayout
    {
        /// <summary>
        /// A layout that is not found or not configured reports IsEmpty instead of being null.
        /// </summary>
        bool IsEmpty { get; }
        ILayoutSet LayoutSet { get; }
        int LayoutId { get; }
        LayoutType LayoutType { get; }
        string Name { get; }

        eModuleID ModuleId { get; set; }
        bool IsHL7 { get; }

        /// <summary>
        /// This links a visit layout to its chart layout.
        /// </summary>
        int ChartLayoutId { get; }

        int LayoutCheckId { get; }

        bool AllowCreate { get; }
        /// <summary>
        /// This applies to the whole layout; each element's IsUpdatable narrows it further.
        /// </summary>
        AllowUpdateType AllowUpdate { get; }

        ILayoutElements LayoutElements { get; }
        LayoutKeyFields LayoutKeyElements { get; }
        ILayoutCriterias LayoutCriteriaElements { get; }
        /// <summary>
        /// These are used only when IsValidationEnabled is set.
        /// </summary>
        ICollection<ILayoutCondition> LayoutRecordValidators { get; }
        bool IsValidationEnabled { get; }

        /// <summary>
        /// The id selects which ILayoutPostFill runs after mapping.
        /// </summary>
        int PostFillId { get; }

        void SetLayoutSet(ILayoutSet layoutSet);
    }
}
