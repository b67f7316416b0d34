/*
 * Sticker code state collection for the acetabular insert, with no states added.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_AcetabularInsertStickerCode_States : cStates
    {
        public CJRRH_AcetabularInsertStickerCode_States()
        {
        }
    }
}
