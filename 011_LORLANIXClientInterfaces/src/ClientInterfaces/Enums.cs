using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using static LORLANIX.ClientInterfaces.Transmission;
using LORLANIX.HL7;

namespace LORLANIX.ClientInterfaces
{
    public enum AllowUpdateType
    {
        /// <summary>
        /// The values are stored as integers, so existing numbers must not be renumbered.
        /// </summary>
        Allow = 0,                    // May write during batch import, or HL7 processing/“review” (after HL7), or manual layout-based edit.  Also applicable where AllowCreate = Yes for a chart- or visit-based element if a new chart or occurrence, respectively, is created via an associated layout.  
        Disallow = 1,                 // No, always disallow (during all phases) except when creating a new chart or occurrence (regardless of AllowCreate) via this specific layout (key element).
        DisallowAfterBISave = 2,      // No, não update after Batch Import (BI) save, but do allow HL7.  
        DisallowAfterHL7Save = 3,     // No, não update after HL7 web save, but do allow BI.
        AllowAfterSubmit = 4,         // Allow during “review”/before submitting to SAP (chart-based)
    }

    // 当前处理消息的状态
    public interface IHL7ProcessingState
    {
        HMessage Message { get; }

        // 消息是否存在事件类型 (例如 “A01”, “A08“)
        bool HasMessageEvent { get; }

        // 当前处理事件类型 (例如 “A01”, “A08“) 如果指定了 Recode(重制），使用重制前或后的消息事件类型进行判断，例如重制消息类型为A04，是否使用重制后的类型进行判断对应的重制处理
        bool HasProcessEvent { get; }

        // 表示消息原本的消息事件类型 (例如 A01, A04)
        HL7EventType MessageEvent { get; }

        eModuleType ModuleType { get; set; }

        // 表示重制后的消息事件类型 (例如 A08, A18)
        HL7EventType ProcessEvent { get; }

        HL7EventRecodeType EventRecode { get; }

        IInterchangeResult InterchangeResult { get; set; }
    }
}
