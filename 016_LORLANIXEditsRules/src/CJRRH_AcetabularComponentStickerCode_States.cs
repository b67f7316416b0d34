/*
 * Sticker code state collection for the acetabular component, with no states added here.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_AcetabularComponentStickerCode_States : cStates
    {
        public CJRRH_AcetabularComponentStickerCode_States()
        {
        }
    }
}
