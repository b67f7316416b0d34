using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces
{
    /*  Layout-Element association
      LAYOUT_ELEMENT
        LAYOUTID [PK]
        LAYOUT_TYPE [PK] (1=formatted, 2=HL7)
        RECORDID [PK]
        SEGMENT_FIELD (PID.10 or 3 for example for HL7; 3/5/10 for example for formatted) )
        IS_REQUIRED (1=yes, 0=no) -- applies to all types
        IS_UPDATABLE - for example, always (1), never (0), when blank (2) -- pertains only to formatted/non-HL7
        RECODE_RETVAL - optional; applies only to formatted/non-HL7
        COMMENTS - optional; applies only to formatted/non-HL7
        NEW_ELEMENT CHAR(1) DEFAULT (N)-- set this to 'Y' (in MED.INI) to enforce the use of a version of the Layout-Element without Recode (e.g. MED1110) until fully tested

      LAYOUT_ELEMENT_ENHANCED (associated with a LAYOUT_ELEMENT)
        LAYOUTID [PK]
        LAYOUT_TYPE [PK] (1=formatted, 2=HL7)
        RECORDID [PK]
        ALLOWMULT [PK]
        FIELD_KEY
        SESSION_OPTION - relates mostly to Plato currently and BI layouts in general
        TAG - optional; for internal use by Macs-Ex/Apps to selectively use JavaScipt
        YELLOW_NOTE - optional; displayed in LA when MED.INI is set to use yellow-notes
        JUSTIFICATION (0=undefined -- probably not always needed, 1=left, 2=right) - useful for formatted sources
        FORMAT (0=undefined -- probably not always needed, 1=space-padded, 2=zero-padded, 3=quote-padded, 4=zero-and-quote-padded) - useful for formatted sources
     */
    public interface ILayoutElement : ILayoutMapping
    {
        ILayout Layout { get; }
        void SetLayout(ILayout layout);

        /// <summary>
        /// Skipped elements are neither read nor written.
        /// </summary>
        bool Skip { get; }
        eIsUpdatable IsUpdatable { get; }

        bool IsUpdatableNever { get; }

        bool IsUpdatableWhenBlank { get; }

        bool IsUpdatableOnlyOnce { get; }

        /// <summary>
        /// These mirror eIsUpdatable values 4 and 5.
        /// </summary>
        bool DisallowUpdateIfSavedByHL7 { get; }
        bool DisallowUpdateIfSavedByBI { get; }

        bool IsRepeaterSupported { get; }

        bool BatchRepeat { get; }

        /// <summary>
        /// This holds an HL7 path such as PID.10 or a fixed or delimited position, depending on the
        /// layout type.
        /// </summary>
        string SegmentField { get; }
        string Comments { get; }

        ILayoutRuntimeElement RuntimeElement { get; }

        /// <summary>
        /// This is applied only to formatted, non-HL7 layouts, per RECODE_RETVAL above.
        /// </summary>
        IRecode ElementRecode { get; }

        /// <summary>
        /// 获取加工后的值
        /// </summary>
        string GetValue(ITransmission transmission);

        string Read(IWinRecsRecord record, ITransmission transmission);

        /// <summary>
        /// This returns an element adjusted for this record, via RuntimeElement.
        /// </summary>
        ILayoutElement RuntimeLayoutElement(IWinRecsRecord record, ILayout layout, ITransmission transmission);
    }
}
