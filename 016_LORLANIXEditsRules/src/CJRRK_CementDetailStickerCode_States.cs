/*
 * State set for the cement sticker code, which includes no states.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRK_CementDetailStickerCode_States : cStates
    {
        public CJRRK_CementDetailStickerCode_States()
        {
        }
    }
}
