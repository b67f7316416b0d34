/*
 * Declares the interchange message kinds and the delegate signatures for field, record, module and
 * message events. The first nine delegates carry the names of eFieldEventKey's members. Most field
 * delegates pass the field together with the element involved, while the Record-prefixed delegates
 * pass only the module.
 */
using System;

namespace LORLANIX.ClassInterfaces
{
    /// <summary>
    /// None is -1 and no member is 0, so the default value of this type is unnamed. Success and
    /// Fail sit at 11 and 12, apart from the message kinds at 1–3.
    /// </summary>
    public enum InterchangeMessageType
    {
        None = -1,
        Error = 1,
        Warning = 2,
        InterfaceIn = 3,
        Success = 11,
        Fail = 12
    }

    public delegate void UpdateHeaderEventHandler(IField field);
    public delegate void UpdateValueEventHandler(IField field, IFieldElement fieldElement, bool valueChanged);
    public delegate void UpdateValuePreEditEventHandler(IField field, IFieldElement fieldElement);
    public delegate void UpdateInputEventHandler(IField field, IFieldElement fieldElement);
    public delegate void UpdateInterfaceEventHandler(IField field, IFieldElement fieldElement);
    public delegate void UpdateStatusEventHander(IField field, IFieldElement fieldElement);
    public delegate void UpdateEnabledEventHandler(IField field, IFieldElement fieldElement);
    /// <summary>
    /// The only delegate here that carries two flags, next and cancel, after the field and the
    /// element.
    /// </summary>
    public delegate void UpdateSelectedEventHandler(IField field, IFieldElement fieldElement, bool next, bool cancel);
    public delegate void UpdateEditsEventHandler(IModule module, IMessages messages);
    public delegate void UpdateRecordStateEventHandler(eRecordState recordState);
    /// <summary>
    /// Same shape as OccurrenceCountChangedEvent: the field and an int count.
    /// </summary>
    public delegate void UpdateGroupCountEventHandler(IField field, int count);
    /// <summary>
    /// The two optimize delegates differ only in what their single int carries, progress or count.
    /// </summary>
    public delegate void UpdateOptimizeProgressEvent(int progress);
    public delegate void UpdateOptimizeProgressCountEvent(int count);
    public delegate void RecordFilledEventHandler(IModule module);
    public delegate void OccurrenceCountChangedEvent(IField field, int count);
    public delegate void RecordRemoveMenuItemEventHandler(IModule module);
    public delegate void RecordAddedEventHandler(IModule module);
    public delegate void RecordDeletedEventHandler(IModule module);
    public delegate void RecordGrouperEventHandler(IModule module);
    public delegate void RecordSavedEventHandler(IModule module);
    public delegate void RecordInfoChangedEventHandler(IModule module);
    public delegate void ModuleTitleChangedEventHandler(IModule module, String title);
    public delegate void NeedUserResponseEventHandler(IModule module, eNeedUserResponseType needUserResponseType, Int32 occurrenceNumber);
    public delegate void MessageAddedEventHandler(IMessage message);
    public delegate void MessageRemovedEventHandler(IMessage message);
    public delegate void MessagesClosedEventHandler();
}
