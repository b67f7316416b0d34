/*
 * Specializes the folio launcher for MHRS by pairing the MHRS folio builder with the MHRS
 * importer.
 */
using System.Reflection;

using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;

namespace LORLANIX.WinRecs
{
	internal class cLaunchFolioMHRS : cLaunchFolio, ILaunchFolio
	{
		internal cLaunchFolioMHRS(IModule module, string folioPath) : base(module, folioPath) {}

		/// <summary>
		/// Returns the builder's text unchanged, so the folio file's contents come entirely from
		/// cBuildFolioMHRS.
		/// </summary>
		protected override string BuildFolioFileContents()
		{
			return cBuildFolioMHRS.Execute(Module);
		}

		protected override IImportFolio CreateImporter()
		{
			return new cImportFolioMHRS(Module);
		}
	}
}
