/*
 * Retargets the element at the record's primary address occurrence. PrimaryAddressGetter finds or
 * creates that occurrence, then FK1503 is set to "251" there, and a copy of the element is
 * returned with that occurrence number.
 */
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces
{
    public class LayoutRuntimeElementPrimaryAddress : ILayoutRuntimeElement
    {
        public LayoutRuntimeElementPrimaryAddress( int runtimeElementId )
        {
            RuntimeElementId = runtimeElementId;
        }

        public int RuntimeElementId { get; }

        public ILayoutElement Execute(IWinRecsRecord record, ILayout layout, ITransmission transmission, ILayoutElement element)
        {
            var occurrenceNumber = 
        PrimaryAddressGetter.Execute( record );
            // The record is changed before the copy is returned, so the marker is stored even if
            // the copy is later skipped.
            record.SetSystemValue("FK1503", occurrenceNumber, "251");

            var newRuntimeElement = new LayoutRuntimeElement( element );
            newRuntimeElement.ChangeOccurrenceNumber( occurrenceNumber );
            return newRuntimeElement;
        }
    }
}
