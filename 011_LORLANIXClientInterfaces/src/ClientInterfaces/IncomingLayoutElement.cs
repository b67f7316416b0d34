/*
 * Two concrete layout elements, one for each direction of the interface. Each passes every
 * constructor argument unchanged to LayoutElement and adds one typed view of its WinRecs side.
 * Incoming elements write into a WinRecs target. Outgoing elements read from a WinRecs source.
 * LayoutElementExtensions turns a general ILayoutElement back into one of these interfaces.
 */
using LORLANIX.Common;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces
{
    public class IncomingLayoutElement : LayoutElement, IIncomingLayoutElement
    {
        /// <summary>
        /// No state is added here; the mapping, update rule, recode and runtime element are all
        /// held by the base class.
        /// </summary>
        public IncomingLayoutElement(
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
            : base(
                skip,
                isUpdatable,
                batchRepeat,
                comments,
                runtimeElement,
                elementRecode,
                source,
                target,
                transform,
                repeatSupported
                )
        {

        }

        /// <summary>
        /// Gives null when Target is not a WinRecs target, so callers must check for null before
        /// reading FieldKey or the occurrence data.
        /// </summary>
        public MappingTarget.WinRecsMappingTarget WinRecsTarget => Target as MappingTarget.WinRecsMappingTarget;
    }

    public class OutgoingLayoutElement : LayoutElement, IOutgoingLayoutElement
    {
        public OutgoingLayoutElement(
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
            : base(
                skip,
                isUpdatable,
                batchRepeat,
                comments,
                runtimeElement,
                elementRecode,
                source,
                target,
                transform,
                repeatSupported
                )
        {
        }

        public MappingSource.WinRecsMappingSource WinRecsSource { get; }
    }
}
