/*
 * Base class for one mapped element of a layout. It combines a source, a transform and a target
 * with an update rule, a recode and an optional runtime element. Read takes the raw value out of
 * the transmission through Source, recodes it through ElementRecode, then formats it with a
 * formatter built lazily from the target's format spec. GetValue instead hands the whole job to
 * Transform. RuntimeLayoutElement lets an attached runtime element swap in a changed copy for one
 * record. Layout stays null until SetLayout is called through the interface.
 */
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces
{
    public abstract class LayoutElement : ILayoutElement
    {
        /// <summary>
        /// A null-object element. Every update flag is false except IsUpdatableNever, values are
        /// empty strings, mapping parts are null, SetLayout does nothing and RuntimeLayoutElement
        /// returns the element itself.
        /// </summary>
        private class EmptyLayoutElement : ILayoutElement
        {
            public bool IsRepeaterSupported => false;

            ILayout ILayoutElement.Layout => LORLANIX.ClientInterfaces.Layout.Empty;
            bool ILayoutElement.Skip => false;
            eIsUpdatable ILayoutElement.IsUpdatable => eIsUpdatable.No;
            bool ILayoutElement.IsUpdatableNever => true;
            bool ILayoutElement.IsUpdatableWhenBlank => false;
            bool ILayoutElement.IsUpdatableOnlyOnce => false;
            bool ILayoutElement.DisallowUpdateIfSavedByHL7 => false;
            bool ILayoutElement.DisallowUpdateIfSavedByBI => false;
            bool ILayoutElement.BatchRepeat => false;
            string ILayoutElement.SegmentField => string.Empty;
            string ILayoutElement.Comments => string.Empty;
            ILayoutRuntimeElement ILayoutElement.RuntimeElement => null;
            IRecode ILayoutElement.ElementRecode => null;

            MappingSource ILayoutMapping.Source => null;
            MappingTransform ILayoutMapping.Transform => null;
            MappingTarget ILayoutMapping.Target => null;

            string ILayoutElement.GetValue(ITransmission transmission)
            {
                return string.Empty;
            }

            string ILayoutElement.Read(IWinRecsRecord record, ITransmission transmission)
            {
                return string.Empty;
            }

            ILayoutElement ILayoutElement.RuntimeLayoutElement(IWinRecsRecord record, ILayout layout, ITransmission transmission)
            {
                return this;
            }

            void ILayoutElement.SetLayout(ILayout layout)
            {
            }
        }

        /// <summary>
        /// One shared instance; it holds no state, so it can be reused anywhere an element is
        /// required.
        /// </summary>
        public static readonly ILayoutElement Empty = new EmptyLayoutElement();

        /// <summary>
        /// A public mutable field; IsRepeaterSupported reads it on each call, so changing it after
        /// construction changes that answer.
        /// </summary>
        public RepeatSupportedType RepeaterSupported;
        /// <summary>
        /// The formatter is built on the first Read and cached; thisLock guards its creation.
        /// </summary>
        private FieldFormatter _formatter;
        private object thisLock = new object();

        protected LayoutElement(
            bool skip,
            eIsUpdatable isUpdatable,
            bool batchRepeat,
            string comments,
            ILayoutRuntimeElement runtimeElement,
            IRecode elementRecode,
            MappingSource source,
            MappingTarget target,
            MappingTransform transform,
            RepeatSupportedType repeatSupported)
        {
            Source = source;
            Target = target;
            Transform = transform;
            Skip = skip;
            IsUpdatable = isUpdatable;
            BatchRepeat = batchRepeat;
            Comments = comments;
            RuntimeElement = runtimeElement;
            ElementRecode = elementRecode;
            RepeaterSupported = repeatSupported;
        }

        public ILayout Layout { get; private set; }
        public MappingSource Source { get; }
        public MappingTransform Transform { get; }
        public MappingTarget Target { get; }
        /// <summary>
        /// All five flags compare the single IsUpdatable value, so at most one of them is true for
        /// any element.
        /// </summary>
        public bool IsUpdatableNever => IsUpdatable == eIsUpdatable.No;
        public bool IsUpdatableWhenBlank => IsUpdatable == eIsUpdatable.OnlyBlank;
        public bool IsUpdatableOnlyOnce => IsUpdatable == eIsUpdatable.WriteOnce;
        public bool DisallowUpdateIfSavedByHL7 => IsUpdatable == eIsUpdatable.DisallowIfSavedByHL7;
        public bool DisallowUpdateIfSavedByBI => IsUpdatable == eIsUpdatable.DisallowIfSavedByBI;
        public bool IsRepeaterSupported => RepeaterSupported == RepeatSupportedType.Yes;
        /// <summary>
        /// This is an explicit implementation, so it can only be reached through ILayoutElement.
        /// Layout is null until the owning layout calls it.
        /// </summary>
        void ILayoutElement.SetLayout(ILayout layout)
        {
            Layout = layout;
        }

        public IRecode ElementRecode { get; }
        public bool Skip { get; }

        public string GetFieldKey()
        {
            // Target is checked before Source, so an element with WinRecs on both sides reports
            // the target's key. The result is null when neither side is WinRecs.
            if (Target is MappingTarget.WinRecsMappingTarget winRecsMappingTarget)
            {
                return winRecsMappingTarget.FieldKey;
            }

            if (Source is MappingSource.WinRecsMappingSource winRecsMappingSource)
            {
                return winRecsMappingSource.FieldKey;
            }

            return null;
        }

        private IMappingTargetFormatted GetFormatSpec()
        {
            // The result is null when the target carries no format spec. CreateFieldFormatter then
            // receives null together with FieldFormatter.Empty.
            return Target as IMappingTargetFormatted;
        }

        public eIsUpdatable IsUpdatable { get; }
        public bool BatchRepeat { get; }

        public string SegmentField
        {
            get
            {
                var mappingHL7Source = HL7Source;
                if (mappingHL7Source == null)
                {
                    return "";
                }

                // A non-HL7 source or a blank segment gives an empty string. Otherwise, for
                // example, segment "PV1" and field id 3 give "PV1.3". Note that the untrimmed
                // segment is used in the output.
                if (mappingHL7Source.Segment.Trim().Length == 0)
                {
                    return "";
                }
                return $"{mappingHL7Source.Segment}.{mappingHL7Source.HL7FieldID}";
            }
        }

        public string Comments { get; }
        public ILayoutRuntimeElement RuntimeElement { get; }

        public string GetValue(ITransmission transmission)
        {
            // Transform must be set. It receives this element so it can reach the element's own
            // source and target.
            return Transform.GetValue(transmission, this);
        }

        private string RecodeValue(IWinRecsRecord record, ITransmission transmission, string value)
        {
            // The parameters are built for the outgoing direction from the record, this element
            // and the raw value. The recode result's Value is returned as it is.
            var recodeParameters = 
                RecodeParameters.CreateOutgoingParameters(record, this, value);
            var optionalRecodeResult = recodeParameters.Recode( ElementRecode );
            return optionalRecodeResult.Value;
        }

        /// <summary>
        ///     Get the value of an Outgoing Element from a WinRecs Record based on recode
        ///     Apply formatting from the incoming Mapping
        /// </summary>
        /// <param name="record"></param>
        /// <param name="transmission"></param>
        /// <returns></returns>
        public string Read(IWinRecsRecord record, ITransmission transmission)
        {
            // The steps run in a fixed order: read the raw value, recode it, then format it.
            // Formatting therefore applies to the recoded text, not to the transmission's text.
            var now = GetFieldValue(record, transmission);
            var fieldFormatter = GetFieldFormatter();
            return fieldFormatter.ApplyFormat(now);
        }

        public ILayoutElement RuntimeLayoutElement(
            IWinRecsRecord record,
            ILayout layout,
            ITransmission transmission)
        {
            // The attached runtime element may return a changed copy. With no runtime element, or
            // when it returns null, the element itself is used.
            return RuntimeElement?.Execute(record, layout, transmission, this) ?? this;
        }

        private string GetFieldValue(IWinRecsRecord record, ITransmission transmission)
        {
            // A null from the transmission becomes an empty string, so the recode step never
            // receives null.
            var tmpFieldValue = transmission.GetValue(Source) ?? "";
            return RecodeValue(record, transmission, tmpFieldValue);
        }

        private FieldFormatter GetFieldFormatter()
        {
            //double confirm
            if (_formatter == null)
            {
                lock (thisLock)
                {
                    if (_formatter == null)
                    {
                        _formatter = CreateFieldFormatter();
                    }
                }
            }

            return _formatter;
        }

        private FieldFormatter CreateFieldFormatter()
        {
            return FieldFormatter.CreateFieldFormatter(GetFormatSpec(), FieldFormatter.Empty);
        }

        private MappingSource.HL7MappingSource HL7Source => Source as MappingSource.HL7MappingSource;

        public override string ToString()
        {
            // Target.Key is read unconditionally, so this needs a non-null Target.
            return $"{Target.Key}: {GetFieldKey()} - {Comments}";
        }
    }
}
