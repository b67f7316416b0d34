/*
 * Sticker code state collection for the femoral component, with no states added.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_FemoralComponentStickerCode_States : cStates
    {
        public CJRRH_FemoralComponentStickerCode_States()
        {
        }
    }
}
