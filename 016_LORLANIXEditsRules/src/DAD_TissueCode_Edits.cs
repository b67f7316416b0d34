using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Inherits cEdits class for runtime edit execution
    /// </summary>
	public class DAD_TissueCode_Edits : cEdits
    {
        /// <summary>
        ///  Constructor method declared to initialize edit run variables
        /// </summary>
		/// <param name="module">cModule, application module object corresponding to DAD</param>
        public DAD_TissueCode_Edits(IModule module)
        {
            // Add all edits for autocoding and append with validation edits
            Include(new DAD_TissueCode_11_08_06(module, false));
            // Only two tissue code edits belong to this group, and both are registered with the
            // false flag.
            Include(new DAD_TissueCode_11_08_57(module, false));
        }
    }
}
