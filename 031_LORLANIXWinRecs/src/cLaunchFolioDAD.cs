/*
 * Specializes the folio launcher for DAD by pairing the DAD folio builder with the DAD importer.
 */
using System.Reflection;

using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;

namespace LORLANIX.WinRecs
{
	internal class cLaunchFolioDAD : cLaunchFolio, ILaunchFolio
	{
		/// <summary>
		/// Both overrides use the module passed here, through the inherited Module.
		/// </summary>
		internal cLaunchFolioDAD(IModule module, string folioPath) : base(module, folioPath) {}

		protected override string BuildFolioFileContents()
		{
			return cBuildFolioDAD.Execute(Module);
		}

		protected override IImportFolio CreateImporter()
		{
			return new cImportFolioDAD(Module);
		}
	}
}
