using System.Linq;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	#region Signatures...

	/// <summary>
	/// A single edit delegate representing a Method which takes a messages object and module reference
	/// and returns no data.
	/// </summary>
	/// <param name="messages">The messages object.</param>
	/// <param name="module">The current module.</param>
	public delegate void MhrsEditMethodDelegate(IMessages messages, IModule module);

	/// <summary>
	/// Returns a MhrsEditMethodDelegate from the specified fiscal edits object.
	/// </summary>
	/// <param name="fiscalEdits">The object containing all single edits.</param>
	public delegate MhrsEditMethodDelegate MhrsEditMethodGetterDelegate(MHRS_EditMethodsBase fiscalEdits);

	#endregion
}
