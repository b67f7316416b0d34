/*
 * Wraps a layout element so that one run can override its occurrence number and its Skip flag
 * without changing the wrapped element; every other member passes straight through. Both overrides
 * are nullable and stay unset until the Change methods are called, so until then the wrapper
 * behaves exactly like the element it wraps. The occurrence override only rebuilds WinRecs
 * targets; any other target kind comes back unchanged, and a new target is built on each read.
 */
using CSharpFunctionalExtensions;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces
{
    public sealed class LayoutRuntimeElement : ILayoutElement, ILayoutMapping
    {
        private readonly ILayoutElement layoutElement;
        /// <summary>
        /// Null means no override; ChangeOccurrenceNumber sets it and only Target reads it.
        /// </summary>
        private int? changedOccurrenceNumber;
        /// <summary>
        /// Null means no override; once set, Skip returns this value instead of the wrapped one.
        /// </summary>
        private bool? changedSkip;

        public LayoutRuntimeElement(ILayoutElement layoutElement)
        {
            this.layoutElement = layoutElement;
        }

        public void ChangeOccurrenceNumber(int occurrence)
        {
            changedOccurrenceNumber = occurrence;
        }

        public void ChangeSkip(bool value)
        {
            changedSkip = value;
        }

        public ILayout Layout => layoutElement.Layout;

        void ILayoutElement.SetLayout(ILayout layout)
        {
            layoutElement.SetLayout(layout);
        }

        /// <summary>
        /// After ChangeSkip(false), an element whose own Skip is true reports false.
        /// </summary>
        public bool Skip => changedSkip ?? layoutElement.Skip;

        public eIsUpdatable IsUpdatable => layoutElement.IsUpdatable;
        public bool IsUpdatableNever => layoutElement.IsUpdatableNever;
        public bool IsUpdatableWhenBlank => layoutElement.IsUpdatableWhenBlank;
        public bool IsUpdatableOnlyOnce => layoutElement.IsUpdatableOnlyOnce;
        /// <summary>
        /// Both checks use this wrapper's IsUpdatable, which passes through, so they match the
        /// wrapped element's setting.
        /// </summary>
        public bool DisallowUpdateIfSavedByHL7 => IsUpdatable == eIsUpdatable.DisallowIfSavedByHL7;
        public bool DisallowUpdateIfSavedByBI => IsUpdatable == eIsUpdatable.DisallowIfSavedByBI;
        public bool BatchRepeat => layoutElement.BatchRepeat;

        public string SegmentField => layoutElement.SegmentField;
        public string Comments => layoutElement.Comments;

        public ILayoutRuntimeElement RuntimeElement => layoutElement.RuntimeElement;

        public IRecode ElementRecode => layoutElement.ElementRecode;

        public string GetValue(ITransmission transmission) => layoutElement.GetValue(transmission);

        public MappingSource Source => layoutElement.Source;
        public MappingTransform Transform => layoutElement.Transform;
        /// <summary>
        /// An occurrence override sends the value to that occurrence of the target field.
        /// </summary>
        public MappingTarget Target => changedOccurrenceNumber.HasValue && layoutElement.Target is MappingTarget.WinRecsMappingTarget target
            ? MappingTarget.WinRecs(target.Key, target.FieldKey, changedOccurrenceNumber.Value, target.OccurrenceKey, target.Comments)
            : layoutElement.Target;

        /// <summary>
        /// Always false for the wrapper, whatever the wrapped element reports.
        /// </summary>
        public bool IsRepeaterSupported => false;

        /// <summary>
        /// Reading always goes to the wrapped element; the occurrence override applies to Target.
        /// </summary>
        public string Read(IWinRecsRecord record, ITransmission transmission)
        {
            return layoutElement.Read(record, transmission);
        }

        public ILayoutElement RuntimeLayoutElement(IWinRecsRecord record, ILayout layout, ITransmission transmission)
        {
            return layoutElement.RuntimeLayoutElement(record, layout, transmission);
        }
    }
}
