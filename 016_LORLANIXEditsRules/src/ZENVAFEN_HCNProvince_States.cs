/*
 * Wraps the single ZENVAFEN_HCNProvince check, returned by the states factory for key FK400117.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_HCNProvince_States : cStates
    {
		public ZENVAFEN_HCNProvince_States(IModule module)
		{
			Include(new ZENVAFEN_HCNProvince(module, false));
		}
	}
}
