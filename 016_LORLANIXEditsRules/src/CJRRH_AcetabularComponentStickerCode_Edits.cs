/*
 * Acetabular component sticker code group; the constructor adds no rules, so it stays empty.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_AcetabularComponentStickerCode_Edits : cEdits
  {
    public CJRRH_AcetabularComponentStickerCode_Edits(IModule module) : base()
    {
    }
  }
}
