using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	/// <summary>
	/// These rules run when the health card version changes. Both version rules are listed.
	/// </summary>
	public class NACRS_HCNVersion_Edits : cEdits
	{
		public NACRS_HCNVersion_Edits(IModule module)
		{
		  Include(new NACRS_HCNVersion_ZENNEVIK(module, false));                    
		  Include(new NACRS_HCNVersion_ZENNEVIK_0_1(module, false));
		}
	}
}
