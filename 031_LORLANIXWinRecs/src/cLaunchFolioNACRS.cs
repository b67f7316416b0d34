/*
 * Specializes the folio launcher for NACRS by pairing the NACRS folio builder with the NACRS
 * importer.
 */
using System.Reflection;

using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;

namespace LORLANIX.WinRecs
{
	internal class cLaunchFolioNACRS : cLaunchFolio, ILaunchFolio
	{
		internal cLaunchFolioNACRS(IModule module, string folioPath) : base(module, folioPath) {}

		protected override string BuildFolioFileContents()
		{
			return cBuildFolioNACRS.Execute(Module);
		}

		/// <summary>
		/// Each call creates a new importer bound to the same inherited Module.
		/// </summary>
		protected override IImportFolio CreateImporter()
		{
			return new cImportFolioNACRS(Module);
		}
	}
}
