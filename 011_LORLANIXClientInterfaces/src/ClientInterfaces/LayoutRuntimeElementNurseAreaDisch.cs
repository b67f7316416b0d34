/*
 * Gives a copy of the element, wrapped in LayoutRuntimeElement, that is skipped unless the
 * layout's "EVN" element reads "A03" from the transmission. The original element is left
 * unchanged.
 */
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces
{
    public class LayoutRuntimeElementNurseAreaDisch : ILayoutRuntimeElement
    {
        public LayoutRuntimeElementNurseAreaDisch( int runtimeElementId )
        {
            RuntimeElementId = runtimeElementId;
        }

        public int RuntimeElementId { get; }

        public ILayoutElement Execute(IWinRecsRecord record, ILayout layout, ITransmission transmission, ILayoutElement element)
        {
            var shouldSkip = true;

            // The layout must contain an element keyed "EVN". Its value is compared exactly, so
            // any other text means the copy is skipped.
            var eventType = layout.LayoutElements["EVN"].GetValue( transmission );
            if( eventType == "A03" )
            {
              shouldSkip = false;
            }

            var newRuntimeElement = new LayoutRuntimeElement( element );
            newRuntimeElement.ChangeSkip( shouldSkip );
            return newRuntimeElement;
        }
    }
}
