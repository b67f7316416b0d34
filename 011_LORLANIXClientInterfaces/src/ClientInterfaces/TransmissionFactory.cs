/*
 * Picks the transmission variant for raw input. WinRecs records become WinRecs transmissions, and
 * text becomes delimited or fixed width according to the layout set. HL7 layouts are refused with
 * an ArgumentException.
 */
using System;

namespace LORLANIX.ClientInterfaces;

public class TransmissionFactory
{
    public ITransmission Create(WinRecsRecordRawInputData rawInputData)
    {
        return Transmission.WinRecs(rawInputData);
    }

    public ITransmission Create(ILayoutSet layout, TextBasedRawInputData rawInputData)
    {
        if (layout.IsHL7)
            throw new ArgumentException("Cannot process HL7 via TransmissionFactory.Create()");
        if (layout.IsDelimitedLayout)
            return Transmission.Delimitted(rawInputData, layout.DelimitCharacter);

        return Transmission.FixedWidth(rawInputData);
    }
}
