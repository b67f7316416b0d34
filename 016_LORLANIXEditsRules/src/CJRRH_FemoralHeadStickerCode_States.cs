/*
 * Sticker code state collection for the femoral head, with no states added.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_FemoralHeadStickerCode_States : cStates
    {
        public CJRRH_FemoralHeadStickerCode_States()
        {
        }
    }
}
