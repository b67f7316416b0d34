/*
 * Specializes the folio launcher for SDS by pairing the SDS folio builder with the SDS importer.
 */
using System.Reflection;

using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;

namespace LORLANIX.WinRecs
{
	internal class cLaunchFolioSDS : cLaunchFolio, ILaunchFolio
	{
		internal cLaunchFolioSDS(IModule module, string folioPath) : base(module, folioPath) {}

		protected override string BuildFolioFileContents()
		{
			return cBuildFolioSDS.Execute(Module);
		}

		/// <summary>
		/// The importer shares the module that the builder above uses, so both act on the same
		/// data.
		/// </summary>
		protected override IImportFolio CreateImporter()
		{
			return new cImportFolioSDS(Module);
		}
	}
}
