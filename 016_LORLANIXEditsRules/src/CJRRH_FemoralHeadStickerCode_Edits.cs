using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_FemoralHeadStickerCode_Edits : cEdits
  {
    /// <summary>
    /// Femoral head sticker code group whose constructor includes no rules.
    /// </summary>
    public CJRRH_FemoralHeadStickerCode_Edits(IModule module) : base()
    {
    }
  }
}
