/*
 * Sticker code state collection for cement detail, with no states added.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_CementDetailStickerCode_States : cStates
    {
        public CJRRH_CementDetailStickerCode_States()
        {
        }
    }
}
