/*
 * State set for the tibial component sticker code, which includes no states.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRK_TibialComponentStickerCode_States : cStates
    {
        public CJRRK_TibialComponentStickerCode_States()
        {
        }
    }
}
